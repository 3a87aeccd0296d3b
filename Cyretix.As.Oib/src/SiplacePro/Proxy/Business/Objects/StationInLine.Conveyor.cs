/*
 * Exposes the conveyor, conveyor-shuttle, neighbour-station and SMEMA attributes of one
 * StationInLine as properties whose accessors forward each read or write to the server through the
 * IStationInLine channel from GetChannel. Each remote call runs under LockObject inside a retry
 * loop bounded by SessionInstance.MaxNumberOfRetryAttempts. That loop forces a liveness check when
 * the session is neither alive nor initializing, hands communication and socket errors to
 * ReliableChannelHelper, and logs and rethrows any other exception. Setters wrap the loop in a
 * TransactionScope that is committed after the loop ends. Only EndOfSMEMASynchronization keeps a
 * local copy, recorded with RollbackManager before it changes; the other getters ask the server on
 * every read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using T = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using T1 = Cyretix.As.Oib.SiplacePro.Proxy.Types;

// this file contains the business object
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
    /// Proxy class to access the server side implementation of the StationInLine.
    /// <para>The line consists of a sequence of several stations which are passed by a PCB. This class applies to each of these stations.
    /// </para>
    /// <img src="line.png" />
    /// </summary>    
    public sealed partial class StationInLine : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

/// <summary>
        /// Read/write access to the attribute StationInLineAttributes_IsOutputConveyorConfigured
        /// </summary>
        /// <value>Type bool</value>
        /// <remarks>The documentation from the server side is the following:
        /// <para>
        /// Indicates whether an output conveyor is configured for this StationInLine instance.
        /// </para>
        /// </remarks>
        [Model(false)]
        public bool IsOutputConveyorConfigured
        {
            // Reads the flag from the server on every access, with no local cache, so two reads in
            // a row can differ if the server-side configuration changed in between.
            get 
            {
                // The named logging context is opened with using, so it is disposed when the
                // getter returns or throws.
                using (new Log4NetRuntimeContextScope("get_bool IsOutputConveyorConfigured")) 
                {
                    // Stays false when there is no session, or when the loop ends without a
                    // successful call and no helper throws. A false result therefore does not by
                    // itself prove that the server reported false.
                    bool result = false;  
                // Attempt counter for the retry loop. It is passed by ref to the
                // ReliableChannelHelper methods, which are what can move it towards the limit.
                int itrytoconnect = 0;
                // Without a session the server is never contacted and the default false is
                // returned.
                if (SessionInstance != null)
                {
                    // Serialises all remote calls made through this object, retries and liveness
                    // checks included, so concurrent callers on other threads wait for the whole
                    // loop to finish.
                    lock (LockObject)
                    {
                        // The loop ends in one of three ways: a successful call breaks out, a
                        // non-communication exception is rethrown, or the counter reaches
                        // MaxNumberOfRetryAttempts. With a limit of zero the body never runs and
                        // the default is returned.
                        while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is initializing, the call is tried even if the
                                // service is not marked alive. Outside initialization, a session
                                // marked dead is checked before any call goes out.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The counter goes in by ref so the check can count as an
                                    // attempt.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                    // Re-tests the loop condition with the possibly changed
                                    // counter, then re-checks liveness before making the call.
                                    continue;
                                }

                                // The object is identified to the server by three values together:
                                // OID_Long, ParentId_Long and ServerObjectId. A fresh channel is
                                // fetched on every attempt, so a retry uses whatever channel the
                                // session manager currently returns.
                                result = GetChannel().@get_IsOutputConveyorConfigured_Long(OID_Long, ParentId_Long, ServerObjectId);
						        
						        // A successful call marks the shared session alive, so later calls
						        // on any object of this session skip the forced liveness check.
						        SessionInstance.IsServiceAlive = true;
						        // Leaves the loop after the first success, so the server is
						        // queried only once per read.
						        break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication faults do not escape. The helper receives the
                                // counter and the session and decides how the next iteration
                                // proceeds.
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket errors get the same handling as communication faults.
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Any other exception is logged and rethrown with throw;, which
                                // keeps the original stack trace. It is not retried and does not
                                // consume an attempt.
                                Logger.DoLog("StationInLine:bool IsOutputConveyorConfigured: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // The value comes from the last successful call, or is false when no call
                // succeeded.
                return result; 
                }
            }
            // Writes the new value straight to the server. Nothing is kept locally, and the value
            // is sent even when it equals the current server value.
            set 
            {   
                // The logging context gets a name distinct from the getter's, so setter failures
                // can be told apart in the logs.
                using (new Log4NetRuntimeContextScope("set_bool IsOutputConveyorConfigured"))
                {   
                    // The transaction scope is tied to this session. If an exception leaves the
                    // loop, Commit is skipped and the using block disposes the scope without
                    // committing.
                    using (var transaction = new TransactionScope(this.SessionInstance))
                    {    
                        // The counter is separate from the getter's, so each assignment starts
                        // with the full attempt budget.
                        int itrytoconnect = 0;      
                        // Unlike the getter, the setter dereferences SessionInstance without a
                        // null test, so a session must be attached before the property is
                        // assigned.
                        lock (LockObject)
                        {
                            while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Uses the same liveness gate as the getter: the check is
                                    // forced only when the session is neither alive nor
                                    // initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Checking liveness before the write means a dead session
                                        // is probed instead of failing straight away on the
                                        // channel call.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                        continue;
                                    }

                                    // Sends the assigned value, together with the same three
                                    // identifiers the getter uses, to the server-side setter.
                                    GetChannel().@set_IsOutputConveyorConfigured_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            
						            // Marks the session alive only after the server accepted the
						            // write.
						            SessionInstance.IsServiceAlive = true;
						            // Exits after one successful write, so the value is sent
						            // exactly once.
						            break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    // Handled communication faults let the loop try the write
                                    // again within the remaining attempts.
                                    ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    // A socket failure during the write is handled like a
                                    // communication fault and may lead to a resend.
                                    ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // A non-transport error aborts the setter before Commit runs.
                                    Logger.DoLog("StationInLine:bool IsOutputConveyorConfigured: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }   
                        }
                        // Runs once the loop has ended without an exception, whether it ended by a
                        // successful write or by using up the attempts.
                        transaction.Commit();
                    }
                }                
            }
        }
                /// <summary>
        /// Read only access to the attribute StationInLineAttributes_SupportsInputConveyorShuttle
        /// </summary>
        /// <value>Type bool</value>
        /// <remarks>The documentation from the server side is the following:
        /// <para>
        /// Indicates whether an input conveyor shuttle is supported for this StationInLine instance.
        /// </para>
        /// </remarks>
        [Model(false)]
        public bool SupportsInputConveyorShuttle
        {
            // Read-only: the getter follows the same pattern as IsOutputConveyorConfigured, but
            // calls get_SupportsInputConveyorShuttle_Long. There is no setter, because whether a
            // shuttle is supported is reported by the server, not chosen by the client.
            get 
            {
                using (new Log4NetRuntimeContextScope("get_bool SupportsInputConveyorShuttle")) 
                {
                    // The default false applies when there is no session or no attempt succeeded.
                    bool result = false;  
                int itrytoconnect = 0;
                // With a null session the server is not contacted.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Calls go out during initialization even before the service is
                                // confirmed alive.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                    continue;
                                }

                                // Each read is a round trip; callers that test this flag
                                // repeatedly should read it once and store the result.
                                result = GetChannel().@get_SupportsInputConveyorShuttle_Long(OID_Long, ParentId_Long, ServerObjectId);
						        
						        SessionInstance.IsServiceAlive = true;
						        break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The log text names this property, so failures can be traced to
                                // the exact accessor.
                                Logger.DoLog("StationInLine:bool SupportsInputConveyorShuttle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result; 
                }
            }
        }
                /// <summary>
        /// Read only access to the attribute StationInLineAttributes_SupportsOutputConveyorShuttle
        /// </summary>
        /// <value>Type bool</value>
        /// <remarks>The documentation from the server side is the following:
        /// <para>
        /// Indicates whether an output conveyor shuttle is supported for this StationInLine instance.
        /// </para>
        /// </remarks>
        [Model(false)]
        public bool SupportsOutputConveyorShuttle
        {
            // Read-only counterpart for the output side. Its retry, locking and default-false
            // behaviour match the input-shuttle getter.
            get 
            {
                using (new Log4NetRuntimeContextScope("get_bool SupportsOutputConveyorShuttle")) 
                {
                    // Stays false without a session, or when no attempt returned a value.
                    bool result = false;  
                int itrytoconnect = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                    continue;
                                }

                                // Queries the server for the output-side shuttle support of the
                                // object identified by the three ids.
                                result = GetChannel().@get_SupportsOutputConveyorShuttle_Long(OID_Long, ParentId_Long, ServerObjectId);
						        
						        // A success here also clears the dead state for every other
						        // accessor of this session.
						        SessionInstance.IsServiceAlive = true;
						        break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Only exceptions other than communication and socket errors reach
                                // this handler; they are logged and rethrown.
                                Logger.DoLog("StationInLine:bool SupportsOutputConveyorShuttle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result; 
                }
            }
        }
                /// <summary>
        /// Read/write access to the attribute StationInLineAttributes_IsInputConveyorShuttleConfigured
        /// </summary>
        /// <value>Type bool</value>
        /// <remarks>The documentation from the server side is the following:
        /// <para>
        /// Indicates whether an input conveyor shuttle is configured for this StationInLine instance. This requires
        /// that the head can support a mechanical conveyor shuttle.
        /// </para>
        /// </remarks>
        [Model(false)]
        public bool IsInputConveyorShuttleConfigured
        {
            // Reads whether the input shuttle is configured. The server defines this as requiring
            // shuttle support, which SupportsInputConveyorShuttle reports.
            get 
            {
                using (new Log4NetRuntimeContextScope("get_bool IsInputConveyorShuttleConfigured")) 
                {
                    bool result = false;  
                // The attempt budget is fresh for every read.
                int itrytoconnect = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                    continue;
                                }

                                // Each read round-trips to the server; the value is not cached
                                // here.
                                result = GetChannel().@get_IsInputConveyorShuttleConfigured_Long(OID_Long, ParentId_Long, ServerObjectId);
						        
						        SessionInstance.IsServiceAlive = true;
						        break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("StationInLine:bool IsInputConveyorShuttleConfigured: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result; 
                }
            }
            // Writes the input-shuttle configuration. Any check against shuttle support happens on
            // the server side, since the setter sends the value without testing
            // SupportsInputConveyorShuttle first.
            set 
            {   
                using (new Log4NetRuntimeContextScope("set_bool IsInputConveyorShuttleConfigured"))
                {   
                    // The write is enclosed in a transaction on the current session and committed
                    // only if the loop exits without an exception.
                    using (var transaction = new TransactionScope(this.SessionInstance))
                    {    
                        int itrytoconnect = 0;      
                        lock (LockObject)
                        {
                            while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                        continue;
                                    }

                                    // The flag is sent unchanged; the proxy does not read the
                                    // current value first.
                                    GetChannel().@set_IsInputConveyorShuttleConfigured_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            
						            SessionInstance.IsServiceAlive = true;
						            break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.DoLog("StationInLine:bool IsInputConveyorShuttleConfigured: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }   
                        }
                        // Commit follows the loop directly, so a run that used up every attempt
                        // without throwing still reaches it.
                        transaction.Commit();
                    }
                }                
            }
        }
                /// <summary>
        /// Read/write access to the attribute StationInLineAttributes_IsOutputConveyorShuttleConfigured
        /// </summary>
        /// <value>Type bool</value>
        /// <remarks>The documentation from the server side is the following:
        /// <para>
        /// Indicates whether an output conveyor shuttle is configured for this StationInLine instance. This requires
        /// that the head can support a mechanical conveyor shuttle.
        /// </para>
        /// </remarks>
        [Model(false)]
        public bool IsOutputConveyorShuttleConfigured
        {
            // Output-side counterpart of IsInputConveyorShuttleConfigured, with the same server
            // round trip on every read.
            get 
            {
                using (new Log4NetRuntimeContextScope("get_bool IsOutputConveyorShuttleConfigured")) 
                {
                    bool result = false;  
                int itrytoconnect = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                    continue;
                                }

                                // Fetches the configured output-shuttle flag for this station.
                                result = GetChannel().@get_IsOutputConveyorShuttleConfigured_Long(OID_Long, ParentId_Long, ServerObjectId);
						        
						        SessionInstance.IsServiceAlive = true;
						        break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("StationInLine:bool IsOutputConveyorShuttleConfigured: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result; 
                }
            }
            // Writes the output-shuttle configuration through the same transaction-and-retry path
            // as the other configurable flags.
            set 
            {   
                using (new Log4NetRuntimeContextScope("set_bool IsOutputConveyorShuttleConfigured"))
                {   
                    using (var transaction = new TransactionScope(this.SessionInstance))
                    {    
                        int itrytoconnect = 0;      
                        lock (LockObject)
                        {
                            while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                        continue;
                                    }

                                    // The server receives the value with the three identifiers; a
                                    // rejection that surfaces as a non-communication exception is
                                    // logged and rethrown.
                                    GetChannel().@set_IsOutputConveyorShuttleConfigured_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            
						            SessionInstance.IsServiceAlive = true;
						            break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.DoLog("StationInLine:bool IsOutputConveyorShuttleConfigured: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }   
                        }
                        // Reached only when the loop ends without an exception.
                        transaction.Commit();
                    }
                }                
            }
        }
                /// <summary>
        /// Read only access to the attribute StationInLineAttributes_IsPredecessorSiplaceStation
        /// </summary>
        /// <value>Type bool</value>
        /// <remarks>The documentation from the server side is the following:
        /// <para>
        /// Indicates whether a station in this StationInLine has the purpose to synchronize with the previous station.
        /// </para>
        /// </remarks>
        [Model(false)]
        public bool IsPredecessorSiplaceStation
        {
            // Read-only server query. A null session yields false without any remote call.
            get 
            {
                using (new Log4NetRuntimeContextScope("get_bool IsPredecessorSiplaceStation")) 
                {
                    bool result = false;  
                int itrytoconnect = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                    continue;
                                }

                                // Asks the server whether this station synchronises with the
                                // previous station.
                                result = GetChannel().@get_IsPredecessorSiplaceStation_Long(OID_Long, ParentId_Long, ServerObjectId);
						        
						        SessionInstance.IsServiceAlive = true;
						        break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("StationInLine:bool IsPredecessorSiplaceStation: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result; 
                }
            }
        }
                /// <summary>
        /// Read only access to the attribute StationInLineAttributes_IsSuccessorSiplaceStation
        /// </summary>
        /// <value>Type bool</value>
        /// <remarks>The documentation from the server side is the following:
        /// <para>
        /// Indicates whether a station in this StationInLine has the purpose to synchronize with the next station.
        /// </para>
        /// </remarks>
        [Model(false)]
        public bool IsSuccessorSiplaceStation
        {
            // Read-only server query mirroring IsPredecessorSiplaceStation, for the next station
            // in the line.
            get 
            {
                using (new Log4NetRuntimeContextScope("get_bool IsSuccessorSiplaceStation")) 
                {
                    bool result = false;  
                int itrytoconnect = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                    continue;
                                }

                                // Asks the server whether this station synchronises with the
                                // following station.
                                result = GetChannel().@get_IsSuccessorSiplaceStation_Long(OID_Long, ParentId_Long, ServerObjectId);
						        
						        SessionInstance.IsServiceAlive = true;
						        break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("StationInLine:bool IsSuccessorSiplaceStation: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result; 
                }
            }
        }
        
        /// <summary>
        /// Read/write access to the attribute StationInLineAttributes_EndOfSMEMASynchronization
        /// </summary>
        /// <value>Type bool</value>
        /// <remarks>The documentation from the server side is the following:
        /// <para>
        /// Defines that the SMEMA synchronization is broken after this station in the line. That means board individual data (whisper data) is not received by the subsequent station in the line via the SMEMA interface.
        /// </para>
        /// </remarks>
        [Documentation("Defines that the SMEMA synchronization is broken after this station in the line. That means board individual data (whisper data) is not received by the subsequent station in the line via the SMEMA interface.")]
        [Model(true)]
        public bool EndOfSMEMASynchronization
        {
            // Returns the cached field without contacting the server. It reflects the last value
            // this proxy wrote successfully or that was set locally, not a fresh server read.
            get {
                return _fieldEndOfSMEMASynchronization;
            }
            // Unlike the other setters, this one updates the local field and registers an undo
            // entry after the server accepts the value.
            set {    
                using (new Log4NetRuntimeContextScope("set_bool EndOfSMEMASynchronization"))
                {   
                    // An assignment equal to the cached value does nothing: no server call, no
                    // transaction and no undo entry. For example, with the field true, assigning
                    // true returns immediately, while assigning false runs the whole path.
                    if (!_fieldEndOfSMEMASynchronization.Equals( value ))
                    {
                        // The transaction is opened only when a change is actually sent.
                        using (var transaction = new TransactionScope(this.SessionInstance))
                        {    
                            // The attempt counter starts at zero for each real change.
                            int itrytoconnect = 0;      
                            lock (LockObject)
                            {
                            // Retries are bounded by the session's attempt limit. The lock is held
                            // for the whole loop, so the comparison already made above is not
                            // repeated inside it.
                            while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // The same liveness gate as the other accessors runs
                                        // before the write.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                            continue;
                                        }

                                        // The server is updated first. If this call throws, the
                                        // field and the rollback record below stay untouched, so
                                        // the cache cannot get ahead of the server.
                                        GetChannel().@set_EndOfSMEMASynchronization_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						        
						                // The old value must be handed to RollbackManager before
						                // the field is overwritten on the next line. Swapping the
						                // two lines would record the new value and make undo a
						                // no-op. Example: field false, assign true, and false is
						                // recorded, then the field becomes true.
						                RollbackManager.Set(this._fieldEndOfSMEMASynchronization, PropertyId.StationInLine_EndOfSMEMASynchronization, this);
						                // The cache changes only after the server write and the
						                // rollback record both succeeded.
						                this._fieldEndOfSMEMASynchronization = value; 
						        
						                // Marks the session alive after the server accepted the
						                // change.
						                SessionInstance.IsServiceAlive = true;
						                break;
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                                    }
                                    catch (System.Exception ex)
                                    {
                                        // Other exceptions are logged under this property's name
                                        // and rethrown, leaving the field at its old value.
                                        Logger.DoLog("StationInLine:bool EndOfSMEMASynchronization: Got exception!", Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }   
                            }
                            // Committed after the loop, but only on this changed-value path.
                            transaction.Commit();
                        }
                    }
                }
            }
        }
                /// <summary>
        /// Read only access to the attribute StationInLineAttributes_ConfigurationOfEndOfSMEMASynchronizationIsAllowed
        /// </summary>
        /// <value>Type bool</value>
        /// <remarks>The documentation from the server side is the following:
        /// <para>
        /// Indicates whether a configuration of the attribute EndOfSMEMASynchronization is allowed.
        /// </para>
        /// </remarks>
        [Model(false)]
        public bool ConfigurationOfEndOfSMEMASynchronizationIsAllowed
        {
            // Read-only server query that tells whether EndOfSMEMASynchronization may be
            // configured. The EndOfSMEMASynchronization setter does not consult it, so callers
            // check it themselves when needed.
            get 
            {
                using (new Log4NetRuntimeContextScope("get_bool ConfigurationOfEndOfSMEMASynchronizationIsAllowed")) 
                {
                    // Returns false without a session, so a missing session looks the same as
                    // configuration not being allowed.
                    bool result = false;  
                int itrytoconnect = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                    continue;
                                }

                                // Fetched on every read; nothing is cached.
                                result = GetChannel().@get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
						        
						        SessionInstance.IsServiceAlive = true;
						        break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("StationInLine:bool ConfigurationOfEndOfSMEMASynchronizationIsAllowed: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result; 
                }
            }
        }
                /// <summary>
        /// Read only access to the attribute StationInLineAttributes_AllowedConveyorLaneCountList <see cref="List&lt;int&gt;">Type List&lt;int></see>
        /// </summary>
        /// <value>Type List&lt;int></value>
        /// <remarks>The documentation from the server side is the following:
        /// <para>
        /// Returns information about the conveyor lane count options in the current configuration.
        /// Example: If the machine allows 1 lane on the top conveyor and 2 lanes on the bottom
        /// conveyor, the AllowedConveyorLaneCount would have a list with content [NONE, 1, 2]
        /// </para>
        /// </remarks>
        [Model(false)]
        public List<int> AllowedConveyorLaneCountList
        {
            // Returns the list the channel call produced, not a copy made here. Each read performs
            // a new server call.
            get 
            {
                using (new Log4NetRuntimeContextScope("get_List<int> AllowedConveyorLaneCountList")) 
                {
                    // Starts as null, so callers get null, not an empty list, when there is no
                    // session or no attempt succeeded.
                    List<int> result = null;  
                    int itrytoconnect = 0;
                    // A null session skips the server and returns null.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                        continue;
                                    }

                                    // Replaces the null default with the server's list for this
                                    // station.
                                    result = GetChannel().@get_AllowedConveyorLaneCountList_Long(OID_Long, ParentId_Long, ServerObjectId);
						        
						            SessionInstance.IsServiceAlive = true;
						            break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.DoLog("StationInLine:List<int> AllowedConveyorLaneCountList: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    // Callers must be prepared for null.
                    return result; 
                }
            }
        }


	    // Method for Callback Updating Association:                       
       /// <summary>
       /// Method for Callback Updating.
       /// </summary>
       protected override void OnUpdatedAssociation() 
        {
            // Tells the server that this object's association changed. The method runs under the
            // same lock and retry loop as the property accessors.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            { 
                // The debug text is logged only when debug logging is enabled.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting StationInLine.OnUpdatedAssociation()");
                }
                int itrytoconnect = 0;       
                // Holding the lock keeps the notification from interleaving with property calls on
                // this object.
                lock (LockObject)
                {
                    // SessionInstance is used without a null test, so the callback needs an
                    // attached session.
                    while (itrytoconnect < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref itrytoconnect);
                                continue;
                            }

                            // The argument order differs from the property calls: ServerObjectId
                            // is passed first and again third, and ParentId_Long second. The
                            // association id _aid is cast to Int32 before it is sent.
                            GetChannel().@AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)this._aid);

						    // A delivered notification marks the session alive.
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref itrytoconnect, ex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Failures other than communication errors are logged and rethrown to
                            // the code that raised the callback.
                            Logger.DoLog("StationInLine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        // End of Method.

           // Channel access methods: 
            
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationInLine GetChannel()
        {
            // Resolves the typed service channel by the contract name "IStationInLine" and this
            // object's session. Every accessor calls it per attempt and keeps no reference of its
            // own.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationInLine>("IStationInLine", this.SessionInstance);
        }
        // End of channel access method.


        #region IProxy Members

        object IProxy.GetProxy()
        {
            // The IProxy view of this object is the server channel for the current session,
            // fetched on each call.
            return GetChannel();
        }

        #endregion
    }
}
