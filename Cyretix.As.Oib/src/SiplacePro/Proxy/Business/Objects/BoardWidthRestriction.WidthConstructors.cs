/*
 * Creates a new BoardWidthRestriction on the server, optionally seeded with minimum and maximum
 * widths, and loads the server's reply into this proxy. Both constructors build a contract data
 * object, send it through the channel's CreateWithInitialData inside a retry loop, and pass the
 * result to LoadData, all under LockObject and inside a TransactionScope. Communication and socket
 * errors use up retries through ReliableChannelHelper, while any other exception is logged and
 * rethrown. The scope is committed only after the loop ends without a throw.
 */
using System;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;


using Cyretix.As.Oib.Common.Proxy.Logging;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

using ContractTypes = Cyretix.As.Oib.SiplacePro.Contracts;
using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class BoardWidthRestriction
    {
        #region Constructors

        /// <summary>
        /// Takes no session, so SessionInstance is whatever the parameterless base constructor
        /// leaves in place.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardWidthRestriction(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardWidthRestriction(double? dMinimumWidth,double? dMaximumWidth)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction(dMinimumWidth,dMaximumWidth)");
            }

            // Set number of loop cycles for Channel Reliability Checking.
            var retryCount = 0;
            
            // The scope is opened before the lock and committed after it is released. A rethrown
            // exception disposes the scope without reaching Commit.
            using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    // Each failed attempt advances retryCount by ref. If every attempt fails with
                    // a communication or socket error, the loop ends without throwing and without
                    // LoadData, and Commit still runs.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Reliable Channel loop.
                        try
                        {
                            // Force a check if connected.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                // ForceCheckAlive advances retryCount, so repeated dead-service
                                // checks use up attempts rather than spinning. The continue skips
                                // the create call until the service counts as alive or the session
                                // is initializing.
                                SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            var constructorData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction();
                            // A null width is not copied, so the data object keeps its own value
                            // for that property. For example, (null, 300) sends only MaximumWidth
                            // = 300.
                            if (dMinimumWidth.HasValue)
                            {
                                constructorData.MinimumWidth = dMinimumWidth.Value;
                            }

                            if (dMaximumWidth.HasValue)
                            {
                                constructorData.MaximumWidth = dMaximumWidth.Value;
                            }

                            // LoadData fills the OID, widths and cache entries from the server's
                            // reply. IsServiceAlive is set to true only after the call has
                            // succeeded.
                            this.LoadData(GetChannel().CreateWithInitialData(constructorData));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            // Connection-level failures are handed to the helper, which updates
                            // retryCount and the session state before the next pass.
                            SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is not retried. It propagates out of the
                            // constructor, so no object is produced and the transaction is not
                            // committed.
                            Logger.DoLog("BoardWidthRestriction(double? dMinimumWidth,double? dMaximumWidth): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Reached after a successful create or after the retries run out.
                transactionScope.Commit();
            }

        }

        /// <summary>
        /// Passes the caller's session to the base, so the channel, lock and retry limit below all
        /// belong to that session rather than a default one.
        /// </summary>
        public BoardWidthRestriction(double? dMinimumWidth, double? dMaximumWidth, ProxyArch.Objects.Session session) : 
            base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction(dMinimumWidth,dMaximumWidth)");
            }

            // Set number of loop cycles for Channel Reliability Checking.
            var retryCount = 0;
            
            // The flow is the same as the sessionless overload, but bound to the given session.
            using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Reliable Channel loop.
                        try
                        {
                            // Force a check if connected.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                // Advances retryCount by ref, like the other overload, so a
                                // service that stays down ends the loop.
                                SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            var constructorData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction();
                            if (dMinimumWidth.HasValue)
                            {
                                constructorData.MinimumWidth = dMinimumWidth.Value;
                            }

                            if (dMaximumWidth.HasValue)
                            {
                                constructorData.MaximumWidth = dMaximumWidth.Value;
                            }

                            // The server's reply is loaded into this proxy, and only after that is
                            // the service marked alive.
                            this.LoadData(GetChannel().CreateWithInitialData(constructorData));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Non-communication errors are logged with this overload's signature
                            // and rethrown, which skips Commit.
                            Logger.DoLog("BoardWidthRestriction(double? dMinimumWidth,double? dMaximumWidth, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Commit runs once the loop has finished without an exception escaping.
                transactionScope.Commit();
            }
        }

        #endregion
    }

}
