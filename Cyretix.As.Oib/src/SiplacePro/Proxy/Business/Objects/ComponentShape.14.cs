/*
 * Forwards component shape operations to a remote IComponentShape service channel, wrapping every
 * call in the same retry loop. The static factory methods ask the service for a new shape. Inside
 * a TransactionScope they turn the returned data contract into a proxy ComponentShape through
 * ObjectInstanceHelper and commit, then pass the result through a per-method business rule hook.
 * The instance methods send this object's OID_Long plus plain arguments, holding LockObject for
 * the whole retry loop. In every loop a session marked not alive and not initializing is probed
 * instead of called, and a successful call marks it alive. Communication and socket failures go to
 * ReliableChannelHelper with the shared tryCount, while any other exception is logged and
 * rethrown.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Configuration;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Extensions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Security;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Constants;
using SortOrderData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Constants.SortOrder;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	//--- Class --------------------------------------------------------------------------------------------------------------

	public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase, IProxy
	{
		//--- Method -------------------------------------------------------------------------------------------------------------
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateLcc2( Session session)' if you are connecting to more than one adapter.")]
		public static ComponentShape CreateLcc2()
		{
			// The session is read once, so every retry, the transaction scope and the object
			// mapping use the same instance even if Session.CurrentSession changes during the
			// call; the overload taking a Session does identical work with a session supplied by
			// the caller.
			Session localSessionInstance = Session.CurrentSession;
			
			// The outer catch only logs and rethrows with a bare throw, so the caller receives the
			// original exception and stack trace; it also covers exceptions raised by the business
			// rule hook after the scope has closed.
			try
			{
				// Stays null when no contract comes back, and that null is what the business rule
				// hook receives.
				ComponentShape objectToFill = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractComponentShape = null;
				// Commit is reached only when the retry loop and the mapping finish without an
				// exception leaving the block; an exception thrown inside skips Commit and the
				// using block disposes the scope uncommitted.
				using (TransactionScope transactionScope = new TransactionScope(localSessionInstance))
				{
					// tryCount is passed by reference to ReliableChannelHelper, so the helper
					// controls how fast the loop runs out; once it reaches
					// MaxNumberOfRetryAttempts the loop ends with the contract still null. For
					// example, with a limit of 3 and each failure adding one, three communication
					// errors end the loop and the hook is handed null.
					int tryCount = 0;
					while (tryCount < localSessionInstance.MaxNumberOfRetryAttempts)
					{	
						try
						{
							// A probing pass does not call the service; the loop simply goes round
							// again and makes the real call on a later pass once the session
							// counts as alive or initializing.
							if (!localSessionInstance.IsServiceAlive && !localSessionInstance.IsInitializing) 
							{							
								//Be able to recover in time after an error before the next method call.
								ReliableChannelHelper.ForceCheckAlive(localSessionInstance, ref tryCount);			
							}
							else
							{
								// The channel is fetched from SessionManager on each attempt
								// rather than kept from an earlier pass.
								contractComponentShape = SessionManager.GetChannel<IComponentShape>("IComponentShape", localSessionInstance).CreateLcc2();
								// Marking the session alive before leaving the loop lets later
								// calls on the same session skip the probe branch.
								localSessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							// Only CommunicationException and SocketException keep the loop going;
							// any other exception type leaves the loop and the using block at
							// once.
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, localSessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, localSessionInstance);
						}
					}
					
					// A null contract skips the mapping, so the transaction is still committed
					// with nothing created on the proxy side.
					if (contractComponentShape != null)
					{
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contract = contractComponentShape;
						// Converts the returned contract into the proxy-side ComponentShape bound
						// to this session.
						objectToFill = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>(localSessionInstance, contract);
					}
					
					transactionScope.Commit();
				}
				
				// The hook runs after the scope has been committed and disposed, so it is outside
				// the transaction, and its return value replaces the object, so it decides what
				// the caller finally gets, null included.
				objectToFill = OnCreateLcc2BusinessRuleCheck(objectToFill);
				
				return objectToFill;
				
			}
			catch (Exception ex)
			{
				// Logged at error level before rethrowing; the method name in the text is the only
				// way to tell which factory failed.
				Logger.DoLog("ComponentShape.CreateLcc2(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Same flow as the parameterless CreateLcc2 but driven by the caller's session; a null
		/// session fails no later than the first read of its properties and is logged and rethrown
		/// like any other error.
		/// </summary>
		public static ComponentShape CreateLcc2(Session session)
		{
			
			try
			{
				ComponentShape objectToFill = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractComponentShape = null;	
				using (TransactionScope transactionScope = new TransactionScope(session))
				{
					int tryCount = 0;
					// The retry limit is read from the session on each pass, so the limit in force
					// is whatever the session reports at that moment.
					while (tryCount < session.MaxNumberOfRetryAttempts) 
					{
						try
						{
							if (!session.IsServiceAlive && !session.IsInitializing) 
							{					
								//Be able to recover in time after an error before the next method call.
								ReliableChannelHelper.ForceCheckAlive(session, ref tryCount);
							}
							else
							{
								// The retry and mapping steps match the parameterless overload;
								// only the session source differs.
								contractComponentShape = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreateLcc2();
								session.IsServiceAlive = true;
								break;
							}
						}							
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, session);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, session);
						}
					}
					
					if (contractComponentShape != null)
					{
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contract = contractComponentShape;
						objectToFill = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>(session, contract);
					}
						
				    transactionScope.Commit();
				}
				
 				// As in the other overload, the hook sees null when every attempt failed or the
 				// service returned nothing.
 				objectToFill = OnCreateLcc2BusinessRuleCheck(objectToFill);
				
				return objectToFill;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentShape.CreateLcc2(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreatePlcc4( Session session)' if you are connecting to more than one adapter.")]
		public static ComponentShape CreatePlcc4()
		{
			// Same shape as CreateLcc2 without a session argument; only the remote call
			// CreatePlcc4 and the hook OnCreatePlcc4BusinessRuleCheck differ.
			Session localSessionInstance = Session.CurrentSession;
			
			try
			{
				ComponentShape objectToFill = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractComponentShape = null;
				using (TransactionScope transactionScope = new TransactionScope(localSessionInstance))
				{
					int tryCount = 0;
					while (tryCount < localSessionInstance.MaxNumberOfRetryAttempts)
					{	
						try
						{
							if (!localSessionInstance.IsServiceAlive && !localSessionInstance.IsInitializing) 
							{							
								//Be able to recover in time after an error before the next method call.
								ReliableChannelHelper.ForceCheckAlive(localSessionInstance, ref tryCount);			
							}
							else
							{
								// A successful call stores the contract and leaves the loop; a
								// thrown communication error leaves the contract untouched for the
								// next pass.
								contractComponentShape = SessionManager.GetChannel<IComponentShape>("IComponentShape", localSessionInstance).CreatePlcc4();
								localSessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, localSessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, localSessionInstance);
						}
					}
					
					if (contractComponentShape != null)
					{
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contract = contractComponentShape;
						objectToFill = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>(localSessionInstance, contract);
					}
					
					transactionScope.Commit();
				}
				
				// Runs outside the committed transaction and may replace or pass through the
				// created object.
				objectToFill = OnCreatePlcc4BusinessRuleCheck(objectToFill);
				
				return objectToFill;
				
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentShape.CreatePlcc4(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Session-taking counterpart of CreatePlcc4; retries, mapping, commit and hook follow the
		/// CreateLcc2 pattern.
		/// </summary>
		public static ComponentShape CreatePlcc4(Session session)
		{
			
			try
			{
				ComponentShape objectToFill = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractComponentShape = null;	
				using (TransactionScope transactionScope = new TransactionScope(session))
				{
					int tryCount = 0;
					while (tryCount < session.MaxNumberOfRetryAttempts) 
					{
						try
						{
							if (!session.IsServiceAlive && !session.IsInitializing) 
							{					
								//Be able to recover in time after an error before the next method call.
								ReliableChannelHelper.ForceCheckAlive(session, ref tryCount);
							}
							else
							{
								// The remote factory call; its result is mapped below only when it
								// is not null.
								contractComponentShape = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreatePlcc4();
								session.IsServiceAlive = true;
								break;
							}
						}							
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, session);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, session);
						}
					}
					
					if (contractComponentShape != null)
					{
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contract = contractComponentShape;
						objectToFill = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>(session, contract);
					}
						
				    transactionScope.Commit();
				}
				
 				// The returned object, possibly null, comes from the hook and not directly from
 				// the service.
 				objectToFill = OnCreatePlcc4BusinessRuleCheck(objectToFill);
				
				return objectToFill;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentShape.CreatePlcc4(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateLcc4( Session session)' if you are connecting to more than one adapter.")]
		public static ComponentShape CreateLcc4()
		{
			// Parameterless factory for CreateLcc4, bound to the current session captured here for
			// the whole call.
			Session localSessionInstance = Session.CurrentSession;
			
			try
			{
				ComponentShape objectToFill = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractComponentShape = null;
				using (TransactionScope transactionScope = new TransactionScope(localSessionInstance))
				{
					int tryCount = 0;
					while (tryCount < localSessionInstance.MaxNumberOfRetryAttempts)
					{	
						try
						{
							if (!localSessionInstance.IsServiceAlive && !localSessionInstance.IsInitializing) 
							{							
								//Be able to recover in time after an error before the next method call.
								ReliableChannelHelper.ForceCheckAlive(localSessionInstance, ref tryCount);			
							}
							else
							{
								// Only this remote call and the hook below distinguish this method
								// from the other factories.
								contractComponentShape = SessionManager.GetChannel<IComponentShape>("IComponentShape", localSessionInstance).CreateLcc4();
								localSessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, localSessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, localSessionInstance);
						}
					}
					
					if (contractComponentShape != null)
					{
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contract = contractComponentShape;
						objectToFill = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>(localSessionInstance, contract);
					}
					
					transactionScope.Commit();
				}
				
				// Hook result replaces the mapped object after the scope has closed.
				objectToFill = OnCreateLcc4BusinessRuleCheck(objectToFill);
				
				return objectToFill;
				
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentShape.CreateLcc4(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Caller-supplied session variant of CreateLcc4 with the same retry and commit order.
		/// </summary>
		public static ComponentShape CreateLcc4(Session session)
		{
			
			try
			{
				ComponentShape objectToFill = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractComponentShape = null;	
				using (TransactionScope transactionScope = new TransactionScope(session))
				{
					int tryCount = 0;
					while (tryCount < session.MaxNumberOfRetryAttempts) 
					{
						try
						{
							if (!session.IsServiceAlive && !session.IsInitializing) 
							{					
								//Be able to recover in time after an error before the next method call.
								ReliableChannelHelper.ForceCheckAlive(session, ref tryCount);
							}
							else
							{
								// Each pass asks SessionManager for the channel again before
								// calling CreateLcc4.
								contractComponentShape = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreateLcc4();
								session.IsServiceAlive = true;
								break;
							}
						}							
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, session);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, session);
						}
					}
					
					if (contractComponentShape != null)
					{
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contract = contractComponentShape;
						objectToFill = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>(session, contract);
					}
						
				    transactionScope.Commit();
				}
				
 				// Null reaches the hook when retries ran out or the service returned no contract.
 				objectToFill = OnCreateLcc4BusinessRuleCheck(objectToFill);
				
				return objectToFill;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentShape.CreateLcc4(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateBGA( Session session)' if you are connecting to more than one adapter.")]
		public static ComponentShape CreateBGA()
		{
			// Parameterless factory for CreateBGA; Session.CurrentSession is captured once, as in
			// the other factories.
			Session localSessionInstance = Session.CurrentSession;
			
			try
			{
				ComponentShape objectToFill = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractComponentShape = null;
				using (TransactionScope transactionScope = new TransactionScope(localSessionInstance))
				{
					int tryCount = 0;
					while (tryCount < localSessionInstance.MaxNumberOfRetryAttempts)
					{	
						try
						{
							if (!localSessionInstance.IsServiceAlive && !localSessionInstance.IsInitializing) 
							{							
								//Be able to recover in time after an error before the next method call.
								ReliableChannelHelper.ForceCheckAlive(localSessionInstance, ref tryCount);			
							}
							else
							{
								// The remote call that creates the shape on the service side;
								// failures here are the ones the catch blocks retry.
								contractComponentShape = SessionManager.GetChannel<IComponentShape>("IComponentShape", localSessionInstance).CreateBGA();
								localSessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, localSessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, localSessionInstance);
						}
					}
					
					if (contractComponentShape != null)
					{
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contract = contractComponentShape;
						objectToFill = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>(localSessionInstance, contract);
					}
					
					transactionScope.Commit();
				}
				
				// Post-commit hook whose result is what the caller gets.
				objectToFill = OnCreateBGABusinessRuleCheck(objectToFill);
				
				return objectToFill;
				
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentShape.CreateBGA(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Session-taking CreateBGA; the caller's session drives the retry limit, the liveness
		/// flags and the object mapping.
		/// </summary>
		public static ComponentShape CreateBGA(Session session)
		{
			
			try
			{
				ComponentShape objectToFill = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractComponentShape = null;	
				using (TransactionScope transactionScope = new TransactionScope(session))
				{
					int tryCount = 0;
					while (tryCount < session.MaxNumberOfRetryAttempts) 
					{
						try
						{
							if (!session.IsServiceAlive && !session.IsInitializing) 
							{					
								//Be able to recover in time after an error before the next method call.
								ReliableChannelHelper.ForceCheckAlive(session, ref tryCount);
							}
							else
							{
								// Setting IsServiceAlive after the call, not before, keeps a
								// session that just failed in the probe branch.
								contractComponentShape = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreateBGA();
								session.IsServiceAlive = true;
								break;
							}
						}							
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, session);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, session);
						}
					}
					
					if (contractComponentShape != null)
					{
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contract = contractComponentShape;
						objectToFill = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>(session, contract);
					}
						
				    transactionScope.Commit();
				}
				
 				// Outside the transaction, like every other factory hook in this class.
 				objectToFill = OnCreateBGABusinessRuleCheck(objectToFill);
				
				return objectToFill;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentShape.CreateBGA(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Sends this shape's OID_Long with the three values to GetMaxLeadCount_Long and returns
		/// the service's count; unlike the create and remove paths it opens no TransactionScope and
		/// has no business rule hook.
		/// </summary>
		public int GetMaxLeadCount(double val, double dPitch, double leadWidth)
		{
			try
			{
				// The casts only copy values that are already double; the copies are what the
				// remote call receives.
				double dval = (double)val;
				double ddPitch = (double)dPitch;
				double dleadWidth = (double)leadWidth;
				// result keeps 0 when attempts run out without a successful call, so a caller
				// cannot tell a service answer of 0 from retry exhaustion by the value alone.
				int result = 0;
				int tryCount = 0;
 				// The lock is held across every retry and probe, so another caller waiting on the
 				// same LockObject waits for the whole retry sequence, not just one attempt.
 				lock (LockObject)
				{
					while (tryCount < SessionInstance.MaxNumberOfRetryAttempts) 
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{					
								//Be able to recover in time after an error before the next method call.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
							}
							else
							{
								// OID_Long identifies this proxy's server object; the service
								// receives the arguments unchanged.
								result = GetChannel().GetMaxLeadCount_Long(OID_Long, dval, ddPitch, dleadWidth);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, SessionInstance);
						}
					}
				}
				
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentShape.GetMaxLeadCount(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Removes the given reserve type's package from this shape on the service inside a
		/// transaction, then runs the removal hook with the same argument.
		/// </summary>
		public void RemovePackage(IReserveType reserveType)
		{
			try
			{
				// The argument must be an ObjectBase to read its OID: another IReserveType
				// implementation throws InvalidCastException and null throws
				// NullReferenceException, both before any scope or lock is taken, and both are
				// logged and rethrown.
				long local_reserveTypeOID_Long = ((ObjectBase)reserveType).OID_Long;
				// Here the scope is opened before the lock, so the lock is released before Commit
				// runs.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCount = 0;
					
 					lock (LockObject)
					{
						// The loop has no result to capture; success is only signalled by reaching
						// the break.
						while (tryCount < SessionInstance.MaxNumberOfRetryAttempts) 
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								{					
									//Be able to recover in time after an error before the next method call.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
								}
								else
								{
									// Only the two OIDs are sent, never the reserve type object
									// itself.
									GetChannel().RemovePackage_Long(OID_Long ,local_reserveTypeOID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, SessionInstance);
							}
						}
					}
						
				    // Committed even when every attempt failed without an escaping exception,
				    // since exhaustion just ends the loop.
				    transactionScope.Commit();
				}
				
				// The hook gets the original reserveType argument, not its OID, and runs after the
				// scope is disposed.
				OnRemovePackageBusinessRuleCheck(reserveType);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentShape.RemovePackage(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Asks the service for the tape feeder pitch this shape takes with the given tape reserve
		/// type; no transaction is opened.
		/// </summary>
		public int RetrieveEffectiveTapeFeederPitch(TapeFixedReserveType pTapeFixedReserveType)
		{
			try
			{
				// A null argument is allowed and sent as a null OID instead of throwing, leaving
				// the service to decide what a missing reserve type means.
				long? local_pTapeFixedReserveTypeOID_Long = pTapeFixedReserveType != null ? (long?)pTapeFixedReserveType.OID_Long : null;
				// Returned as 0 if no attempt succeeded.
				int result = 0;
				int tryCount = 0;
 				// Same locking as GetMaxLeadCount: one retry sequence at a time per LockObject.
 				lock (LockObject)
				{
					while (tryCount < SessionInstance.MaxNumberOfRetryAttempts) 
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
							{					
								//Be able to recover in time after an error before the next method call.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
							}
							else
							{
								// The call passes this shape's OID and the optional reserve type
								// OID.
								result = GetChannel().RetrieveEffectiveTapeFeederPitch_Long(OID_Long ,local_pTapeFixedReserveTypeOID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCount, socketException, SessionInstance);
						}
					}
				}
				
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentShape.RetrieveEffectiveTapeFeederPitch(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#region IProxy interface implementations
		/// <summary>
		/// Looks up the channel by interface name for this instance's SessionInstance on every
		/// call, so the instance methods use whatever channel the session manager holds at that
		/// moment.
		/// </summary>
		IComponentShape GetChannel()
		{
			return SessionManager.GetChannel<IComponentShape>("IComponentShape", SessionInstance);
		}
		
		/// <summary>
		/// Explicit IProxy member that returns the same channel GetChannel returns, so callers
		/// holding only an IProxy can reach the service contract.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion
	}
}
