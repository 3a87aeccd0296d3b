using System;
using System.Collections;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Dto.MachineStatus;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Properties

		/// <summary>
		/// Every property in this class follows the same pattern: each get or set is a remote call
		/// with alive check and retry, and each set runs inside its own transaction scope.
		/// </summary>
		[Model(false)]
		public System.Boolean LBOUseOpt21
		{

			get
			{

				System.Boolean lRet = false;

				// reliable session, retry to call method, while it is successful
				int tryCount = 0;
				// The loop has three exits: a break after a successful call, a rethrow from the
				// catch-all, or tryCount reaching MaxNumberOfRetryAttempts. tryCount changes only
				// inside ForceCheckAlive and HandleCommunicationError, which take it by reference.
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                         
                        // handle method invoked when server is unreachable or not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // While the session is initializing, this check is skipped and the
                            // call goes straight to the channel even if the service is not marked
                            // alive.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            // continue re-tests the loop bound with whatever tryCount the helper
                            // left, then repeats the alive check before any channel call is made.
                            continue;
                        } 

						// OID, ParentId and ServerObjectId go with every call so the server can
						// find this setup. The value is read remotely on each access, with nothing
						// cached here.
						lRet = GetChannel().get_LBOUseOpt21( OID, ParentId, ServerObjectId);
                        // Set only after the remote call returns normally, so the next call on
                        // this session skips the forced alive check.
                        SessionInstance.IsServiceAlive = true;
						break;
					}

					// exception due to network exception
					catch (CommunicationException comException)
					{
                        // Network faults are not logged here. They are handed to the helper
                        // together with tryCount, and the loop then tries again unless the bound
                        // is reached.
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
					}
					// exception due to network exception
					catch (SocketException sockEx)
					{
						// A raw socket fault is treated the same as a communication fault and can
						// be retried.
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}
					// due to any other reason..exit the retry cycle
					catch (Exception ex)
					{
						// Any other exception ends the retries at once. It is logged with the
						// member name and rethrown with a bare throw so the original stack trace
						// is kept. This handler must stay after the two network handlers, because
						// C# rejects a general catch placed before more specific ones.
						Logger.DoLog("StationSetup:bool LBOUseOpt21: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// If no attempt succeeds, the getter returns false, its starting value, and throws
				// nothing of its own. A caller cannot tell this from a false reported by the
				// server.
				return lRet;
			}
			set
			{ 

				// The scope is opened before the first attempt and wraps every retry, so one
				// property write is one transaction on this session, however many attempts it
				// takes.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// reliable session, retry to call method, while it is successful
					int tryCount = 0;
					while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // handle method invoked when server is unreachable or not alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

							// value is forwarded as given, with no local check before the write.
							GetChannel().set_LBOUseOpt21( OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}

						// exception due to network exception
						catch (CommunicationException comException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
						}
						// exception due to network exception
						catch (SocketException sockEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
						}
						// due to any other reason..exit the retry cycle
						catch (Exception ex)
						{
							// The setter logs the same text as the getter, so the log line alone
							// does not show whether a read or a write failed.
							Logger.DoLog("StationSetup:bool LBOUseOpt21: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Commit is reached whenever the loop ends without an exception. That happens
					// after the break following a successful write, and also when the attempt
					// count hits its limit. A rethrow from the catch-all skips Commit, and the
					// using block disposes the scope uncommitted.
					scope.Commit();
				}
 			}
		}

		/// <summary>
		/// Same retry, alive check and transaction pattern as LBOUseOpt21; only the channel member
		/// and log text differ.
		/// </summary>
		[Model(false)]
		public System.Boolean LBOUseOpt22
		{

			get
			{

				System.Boolean lRet = false;

				// reliable session, retry to call method, while it is successful
				int tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        
                        // handle method invoked when server is unreachable or not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            continue;
                        } 

						lRet = GetChannel().get_LBOUseOpt22( OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}

					// exception due to network exception
					catch (CommunicationException comException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
					}
					// exception due to network exception
					catch (SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}
					// due to any other reason..exit the retry cycle
					catch (Exception ex)
					{
						Logger.DoLog("StationSetup:bool LBOUseOpt22: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Returns false when the attempts run out, the same as a false from the server.
				return lRet;
			}
			set
			{ 

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// reliable session, retry to call method, while it is successful
					int tryCount = 0;
					while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // handle method invoked when server is unreachable or not alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

							GetChannel().set_LBOUseOpt22( OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}

						// exception due to network exception
						catch (CommunicationException comException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
						}
						// exception due to network exception
						catch (SocketException sockEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
						}
						// due to any other reason..exit the retry cycle
						catch (Exception ex)
						{
							Logger.DoLog("StationSetup:bool LBOUseOpt22: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached after a successful write or after the attempts run out; skipped only
					// when the catch-all rethrows.
					scope.Commit();
				}
 			}
		}

		/// <summary>
		/// Same pattern as LBOUseOpt21, for the reverse-area option of area 1.
		/// </summary>
		[Model(false)]
		public System.Boolean LBOUseOptReverseArea1
		{

			get
			{

				System.Boolean lRet = false;

				// reliable session, retry to call method, while it is successful
				int tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        
                        // handle method invoked when server is unreachable or not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            continue;
                        } 

						lRet = GetChannel().get_LBOUseOptReverseArea1( OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}

					// exception due to network exception
					catch (CommunicationException comException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
					}
					// exception due to network exception
					catch (SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}
					// due to any other reason..exit the retry cycle
					catch (Exception ex)
					{
						Logger.DoLog("StationSetup:bool LBOUseOptReverseArea1: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Returns false when the attempts run out.
				return lRet;
			}
			set
			{ 

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// reliable session, retry to call method, while it is successful
					int tryCount = 0;
					while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // handle method invoked when server is unreachable or not alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

							GetChannel().set_LBOUseOptReverseArea1( OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}

						// exception due to network exception
						catch (CommunicationException comException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
						}
						// exception due to network exception
						catch (SocketException sockEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
						}
						// due to any other reason..exit the retry cycle
						catch (Exception ex)
						{
							Logger.DoLog("StationSetup:bool LBOUseOptReverseArea1: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached after a successful write or after the attempts run out; skipped only
					// on a rethrow.
					scope.Commit();
				}
 			}
		}

		/// <summary>
		/// Same pattern as LBOUseOpt21, for the reverse-area option of area 2.
		/// </summary>
		[Model(false)]
		public System.Boolean LBOUseOptReverseArea2
		{

			get
			{

				System.Boolean lRet = false;

				// reliable session, retry to call method, while it is successful
				int tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        
                        // handle method invoked when server is unreachable or not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            continue;
                        } 

						lRet = GetChannel().get_LBOUseOptReverseArea2( OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}

					// exception due to network exception
					catch (CommunicationException comException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
					}
					// exception due to network exception
					catch (SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}
					// due to any other reason..exit the retry cycle
					catch (Exception ex)
					{
						Logger.DoLog("StationSetup:bool LBOUseOptReverseArea2: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Returns false when the attempts run out.
				return lRet;
			}
			set
			{ 

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// reliable session, retry to call method, while it is successful
					int tryCount = 0;
					while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // handle method invoked when server is unreachable or not alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

							GetChannel().set_LBOUseOptReverseArea2( OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}

						// exception due to network exception
						catch (CommunicationException comException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
						}
						// exception due to network exception
						catch (SocketException sockEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
						}
						// due to any other reason..exit the retry cycle
						catch (Exception ex)
						{
							Logger.DoLog("StationSetup:bool LBOUseOptReverseArea2: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached after a successful write or after the attempts run out; skipped only
					// on a rethrow.
					scope.Commit();
				}
 			}
		}

		/// <summary>
		/// Same remote pattern as the LBOUseOpt properties; each access is a round trip to the
		/// server.
		/// </summary>
		[Model(false)]
		public System.Boolean StopperInfo12
		{

			get
			{

				System.Boolean lRet = false;

				// reliable session, retry to call method, while it is successful
				int tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        
                        // handle method invoked when server is unreachable or not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            continue;
                        } 

						lRet = GetChannel().get_StopperInfo12( OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}

					// exception due to network exception
					catch (CommunicationException comException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
					}
					// exception due to network exception
					catch (SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}
					// due to any other reason..exit the retry cycle
					catch (Exception ex)
					{
						Logger.DoLog("StationSetup:bool StopperInfo12: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Returns false when the attempts run out.
				return lRet;
			}
			set
			{ 

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// reliable session, retry to call method, while it is successful
					int tryCount = 0;
					while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // handle method invoked when server is unreachable or not alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

							GetChannel().set_StopperInfo12( OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}

						// exception due to network exception
						catch (CommunicationException comException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
						}
						// exception due to network exception
						catch (SocketException sockEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
						}
						// due to any other reason..exit the retry cycle
						catch (Exception ex)
						{
							Logger.DoLog("StationSetup:bool StopperInfo12: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached after a successful write or after the attempts run out; skipped only
					// on a rethrow.
					scope.Commit();
				}
 			}
		}

		/// <summary>
		/// Same remote pattern as StopperInfo12.
		/// </summary>
		[Model(false)]
		public System.Boolean StopperInfo22
		{

			get
			{

				System.Boolean lRet = false;

				// reliable session, retry to call method, while it is successful
				int tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        
                        // handle method invoked when server is unreachable or not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            continue;
                        } 

						lRet = GetChannel().get_StopperInfo22( OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}

					// exception due to network exception
					catch (CommunicationException comException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
					}
					// exception due to network exception
					catch (SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}
					// due to any other reason..exit the retry cycle
					catch (Exception ex)
					{
						Logger.DoLog("StationSetup:bool StopperInfo22: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Returns false when the attempts run out.
				return lRet;
			}
			set
			{ 

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// reliable session, retry to call method, while it is successful
					int tryCount = 0;
					while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // handle method invoked when server is unreachable or not alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

							GetChannel().set_StopperInfo22( OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}

						// exception due to network exception
						catch (CommunicationException comException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
						}
						// exception due to network exception
						catch (SocketException sockEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
						}
						// due to any other reason..exit the retry cycle
						catch (Exception ex)
						{
							Logger.DoLog("StationSetup:bool StopperInfo22: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached after a successful write or after the attempts run out; skipped only
					// on a rethrow.
					scope.Commit();
				}
 			}
		}

		/// <summary>
		/// Same remote pattern as StopperInfo12, for the area 1 reverse stopper setting.
		/// </summary>
		[Model(false)]
		public System.Boolean StopperInfoArea1Reverse
		{

			get
			{

				System.Boolean lRet = false;

				// reliable session, retry to call method, while it is successful
				int tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        
                        // handle method invoked when server is unreachable or not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            continue;
                        } 

						lRet = GetChannel().get_StopperInfoArea1Reverse( OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}

					// exception due to network exception
					catch (CommunicationException comException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
					}
					// exception due to network exception
					catch (SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}
					// due to any other reason..exit the retry cycle
					catch (Exception ex)
					{
						Logger.DoLog("StationSetup:bool StopperInfoArea1Reverse: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Returns false when the attempts run out.
				return lRet;
			}
			set
			{ 

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// reliable session, retry to call method, while it is successful
					int tryCount = 0;
					while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // handle method invoked when server is unreachable or not alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

							GetChannel().set_StopperInfoArea1Reverse( OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}

						// exception due to network exception
						catch (CommunicationException comException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
						}
						// exception due to network exception
						catch (SocketException sockEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
						}
						// due to any other reason..exit the retry cycle
						catch (Exception ex)
						{
							Logger.DoLog("StationSetup:bool StopperInfoArea1Reverse: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached after a successful write or after the attempts run out; skipped only
					// on a rethrow.
					scope.Commit();
				}
 			}
		}

		/// <summary>
		/// Same remote pattern as StopperInfo12, for the area 2 reverse stopper setting.
		/// </summary>
		[Model(false)]
		public System.Boolean StopperInfoArea2Reverse
		{

			get
			{

				System.Boolean lRet = false;

				// reliable session, retry to call method, while it is successful
				int tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        
                        // handle method invoked when server is unreachable or not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            continue;
                        } 

						lRet = GetChannel().get_StopperInfoArea2Reverse( OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}

					// exception due to network exception
					catch (CommunicationException comException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
					}
					// exception due to network exception
					catch (SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}
					// due to any other reason..exit the retry cycle
					catch (Exception ex)
					{
						Logger.DoLog("StationSetup:bool StopperInfoArea2Reverse: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Returns false when the attempts run out.
				return lRet;
			}
			set
			{ 

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// reliable session, retry to call method, while it is successful
					int tryCount = 0;
					while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // handle method invoked when server is unreachable or not alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

							GetChannel().set_StopperInfoArea2Reverse( OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}

						// exception due to network exception
						catch (CommunicationException comException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
						}
						// exception due to network exception
						catch (SocketException sockEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
						}
						// due to any other reason..exit the retry cycle
						catch (Exception ex)
						{
							Logger.DoLog("StationSetup:bool StopperInfoArea2Reverse: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached after a successful write or after the attempts run out; skipped only
					// on a rethrow.
					scope.Commit();
				}
 			}
		}

		/// <summary>
		/// Returns a static string Array of the Location Names in this Setup
		/// </summary>
		[Documentation("Returns a static string Array of the Location Names in this Setup")]
		[Model(false)]
		public ArrayList LocationNameList
		{

			get
			{

				// Starts as null, so an exhausted retry loop returns null. Callers must handle
				// null as well as an empty list.
				ArrayList lRet = null;

				// reliable session, retry to call method, while it is successful
				int tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        
                        // handle method invoked when server is unreachable or not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            continue;
                        } 

						// The list is whatever the channel returns for this setup. The property
						// has no setter, so names cannot be changed through it.
						lRet = GetChannel().get_LocationNameList( OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}

					// exception due to network exception
					catch (CommunicationException comException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
					}
					// exception due to network exception
					catch (SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}
					// due to any other reason..exit the retry cycle
					catch (Exception ex)
					{
						Logger.DoLog("StationSetup:System.Collections.ArrayList LocationNameList: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Null here means no attempt succeeded, unless the server itself returned null.
				return lRet;
			}
		}

		/// <summary>
		/// Get the rail distance of the conveyor
		/// </summary>
		[Model(false)]
		public System.Double FixedConveyorRailDistance
		{

			// Read only; there is no setter for the rail distance in this class.
			get
			{

				// Starts at 0, so an exhausted retry loop returns 0 rather than a distance read
				// from the server.
				System.Double lRet = 0;

				// reliable session, retry to call method, while it is successful
				int tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        
                        // handle method invoked when server is unreachable or not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            continue;
                        } 

						lRet = GetChannel().get_FixedConveyorRailDistance( OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}

					// exception due to network exception
					catch (CommunicationException comException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, comException, SessionInstance);
					}
					// exception due to network exception
					catch (SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}
					// due to any other reason..exit the retry cycle
					catch (Exception ex)
					{
						Logger.DoLog("StationSetup:double FixedConveyorRailDistance: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return lRet;
			}
		}
		#endregion
	}
}
