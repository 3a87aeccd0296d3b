/*
 * Creates a new conveyor lane assignment on the server, with optional initial device and section
 * lane ids, and loads the server's reply into this proxy through LoadData. Both constructors run
 * the same retry loop under LockObject inside a TransactionScope. When the session reports the
 * service down and not initializing, ForceCheckAlive is called; otherwise the create call runs and
 * the loop exits. Communication and socket errors go to HandleCommunicationError, other exceptions
 * are logged and rethrown. The second constructor takes its session explicitly through
 * base(session), while the first relies on the parameterless base constructor.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using ArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    
    
    public sealed partial class ConveyorLaneAssignment
    {
        #region Constructor/Destructor
        
        /// <summary>
        /// Constructs a ConveyorLaneAssignment. Sets up associations to the parents.
        /// </summary>
        /// <exception cref="CommunicationException">Exception occurred trying to communicate with server.</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorLaneAssignment" +
        "(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorLaneAssignment( Int32? nDeviceLaneId, Int32? nSectionLaneId)
        {
            // Log Information added here by code generator";
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorLaneAssignment(nDeviceLaneId,nSectionLaneId)");
            }
            
            // Commit is reached whether the loop ended by a successful create or by the counter
            // reaching MaxNumberOfRetryAttempts; an exception rethrown from the loop skips Commit
            // and leaves the scope to be disposed.
            using (var transaction = new TransactionScope(SessionInstance))
            {
				// Shown here, the counter only advances inside ForceCheckAlive and
				// HandleCommunicationError, which receive it by reference; the loop itself never
				// increments it.
				int nRetryCounter = 0;
				lock (LockObject)
				{
					// If MaxNumberOfRetryAttempts is zero or less, the body never runs, no data is
					// loaded, and the constructor still returns.
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked dead outside initialization, the create
							// call is not attempted in this pass; the next iteration checks the
							// flag again.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
							else
							{
                                //Create data object
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment data = 
                                       new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment();

                                //Set properties.
                                if(nDeviceLaneId.HasValue) data.DeviceLaneId = nDeviceLaneId.Value;
                                // A null argument leaves that field as the data object's own
                                // default, so the server receives that value rather than an
                                // explicit one.
                                if(nSectionLaneId.HasValue) data.SectionLaneId = nSectionLaneId.Value;

								
								//Use generated createwithInitialData method.
								LoadData(GetChannel().CreateWithInitialData(data));
								// Set only after CreateWithInitialData and LoadData both succeed,
								// so a failed call never marks the service alive.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						//Catch exceptions due to Ethernet disconnection.
						catch (System.ServiceModel.CommunicationException exception)
						{
							// Network failures do not escape here; the loop continues until the
							// helper's counter reaches the limit.
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                        }					
                        catch (Exception ex)
                        {
                            // Anything other than a communication or socket error ends
                            // construction at once, after logging, without another attempt.
                            Logger.DoLog("ConveyorLaneAssignment(int? nDeviceLaneId,int? nSectionLaneId): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
					}
				}
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructs a ConveyorLaneAssignment. Sets up associations to the parents.
        /// </summary>
        /// <param name="session">The session object is required.</param>
        /// <exception cref="ArgumentException">Session instance is not specified.</exception>
        /// <exception cref="TimeoutException">Exception occurred trying to communicate with server.</exception>
        public ConveyorLaneAssignment( Int32? nDeviceLaneId, Int32? nSectionLaneId, ArchObjects.Session session) : base(session)
        {
            // Log Information added here by code generator";
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorLaneAssignment(nDeviceLaneId,nSectionLaneId)");
            }
            // SessionInstance here comes from the session passed to base(session), so the
            // transaction and channel use that session rather than a default one.
            using (var transaction = new TransactionScope(SessionInstance))
            {
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
							else
							{
                                //Create data object
                                var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment();

                                //Set properties.
                                if(nDeviceLaneId.HasValue) data.DeviceLaneId = nDeviceLaneId.Value;
                                // As in the other constructor, a null id leaves the data object's
                                // default in place.
                                if(nSectionLaneId.HasValue) data.SectionLaneId = nSectionLaneId.Value;

								
								//Use generated createwithInitialData method.
								LoadData(GetChannel().CreateWithInitialData(data));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						//Catch exceptions due to Ethernet disconnection.
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Socket errors are handled the same way as communication errors and
                            // also consume a retry through the shared counter.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                        }					
						catch (Exception ex)
						{
                            Logger.DoLog("ConveyorLaneAssignment(int? nDeviceLaneId,int? nSectionLaneId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
						}
					}
				}
                // Reached after a successful create or after retries run out, as in the first
                // constructor.
                transaction.Commit();
            }
        }
        
        #endregion
    }
}
