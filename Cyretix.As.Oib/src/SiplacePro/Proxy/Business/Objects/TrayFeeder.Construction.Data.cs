/*
 * Creates a tray feeder on the service and loads the returned data into this proxy, either as a
 * new object or from the OID of a TrayFeederType passed as initObj. Each constructor opens a
 * TransactionScope, takes LockObject and loops: while the session is marked not alive and not
 * initializing, it asks ReliableChannelHelper to check the connection; otherwise it calls the
 * channel, passes the result to LoadData, marks the service alive and leaves the loop.
 * Communication and socket errors go to HandleCommunicationError with the shared retry count, and
 * any other exception is logged and rethrown, so Commit is skipped.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{    
    using System;
    using System.ServiceModel;
    using System.Net.Sockets;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    public sealed partial class TrayFeeder
    {
        ///<summary>
        /// Constructor.
        ///</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayFeeder()
        {
            // No session argument is given here, so SessionInstance is whatever the base type
            // supplies when no session is passed.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // numRetry is changed only through the ref arguments of the helper calls below, so
                // those helpers decide when the count reaches MaxNumberOfRetryAttempts and the
                // loop ends. If it ends that way, LoadData has not been called.
                var numRetry = 0;
                lock (LockObject)
                {
                    while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The IsInitializing exception lets creation go ahead while the
                            // session is still starting up, even though the alive flag is not yet
                            // set.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The retry count is passed by reference, so this liveness check
                                // can advance the count that bounds the loop.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                // Create takes no initial values, unlike CreateWithInitialData in
                                // the other constructors. LoadData copies the returned data
                                // contract into this proxy and sets its OID, fields, carrier list
                                // and type reference.
                                LoadData(GetChannel().Create());
                                // A completed round trip sets the alive flag, so later calls on
                                // this session skip the liveness check until something clears the
                                // flag again.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            // Connection faults are not thrown to the caller here. They are handed
                            // to the helper together with the retry count, and the loop tries
                            // again unless the helper ends it.
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            // Any other failure is not retried. It is logged at error level and
                            // rethrown, which leaves the using block before Commit.
                            Logger.DoLog("TrayFeeder(): Got exception!", Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                    // Commit is reached only after the loop has ended without an unhandled
                    // exception. In these overloads it runs while LockObject is still held.
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// Constructor for cloning.
        ///</summary>
        /// <param name="initObj">Instance of existing object to clone</param>
        public TrayFeeder(TrayFeederType initObj)
        {
            // This clone overload takes the session from initObj rather than from an argument, so
            // a null initObj throws NullReferenceException here, before any lock or service call.
            using (TransactionScope transactionScope = new TransactionScope(initObj.SessionInstance))
            {
                var numRetry = 0;
                lock (LockObject)
                {
                    while (numRetry < initObj.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref numRetry);
                            }
                            else
                            {
                                // Create_Long is given the OID of the TrayFeederType passed in, so
                                // the new feeder is created from that type's OID rather than with
                                // no input.
                                LoadData(GetChannel().Create_Long(initObj.OID_Long));
                                // The alive flag is set on initObj's session, the same session
                                // checked at the top of this loop.
                                initObj.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, initObj.SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, initObj.SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Logger.DoLog("TrayFeeder(ProxyBiz.TrayFeederType initObj): Got exception!", Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// Constructor.
        ///</summary>
        /// <param name="session">Instance of Session object (provided by client).</param>
        public TrayFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // The session comes from the argument through the base constructor. Apart from that,
            // the flow is the same as in the parameterless constructor.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                var numRetry = 0;
                lock (LockObject)
                {
                    while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Logger.DoLog("TrayFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// Constructor for cloning.
        ///</summary>
        /// <param name="initObj">Instance of existing object to clone</param>
        /// <param name="session">Instance of Session object (provided by client).</param>
        public TrayFeeder(TrayFeederType initObj, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // In this clone overload the session comes from the argument, not from initObj.
            // initObj only supplies the OID passed to Create_Long.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                var numRetry = 0;
                lock (LockObject)
                {
                    while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create_Long(initObj.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Logger.DoLog("TrayFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
    }
}
