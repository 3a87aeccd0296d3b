/*
 * Client-side proxy operations for ComponentShape objects, each of which forwards a request over a
 * service channel obtained from SessionManager under the key "IComponentShape". Every public call
 * follows the same pattern: it opens a TransactionScope on a session, runs a retry loop that calls
 * the channel, commits the scope, and then passes the outcome to a business-rule hook. The static
 * Create methods take a session, or read Session.CurrentSession in the parameterless overloads,
 * and turn the returned data object into a ComponentShape through ObjectInstanceHelper. The
 * instance methods use SessionInstance and send this object's OID with their arguments.
 * ProcessCreateNotification sends incoming create notifications to the field or collection that
 * holds the matching association.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#region Using Directives

using System;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Editor;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helper;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Mapping;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Manager;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Validator;
using Cyretix.As.Oib.SiplacePro.Proxy.Customization.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using DataAD = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Descriptions;
using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataNotification = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyAD = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Descriptions;
using ServiceAD = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Descriptions;
using ServiceBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ServiceType = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Types;

#endregion // Using Directives

#region ComponentShape

#region ComponentShape class declaration
public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
#endregion // ComponentShape class declaration
#region ComponentShape impl
{
    
    #region Create
    /// <summary>
    /// Creates the object of type ComponentShape.
    /// </summary>
 
    /// <param name="session">The session to use.</param>
    public  static ComponentShape CreateLcc2(Session session)
    {
        // The outer try wraps the whole creation, including the business-rule hook, so that any
        // failure is logged under this method's name before it is rethrown.
        try
        {
            
                // This stays null unless the service returns a data object. The hook below may
                // then receive null.
                ComponentShape serverObject = null;
                // call the service
                var dataObject = (DataBiz.ComponentShape)null;
                // The scope is bound to the given session. Commit is reached only when no
                // exception escapes the loop, so a failure that propagates disposes the scope
                // without committing it.
                using (TransactionScope transactionScope = new TransactionScope(session))
                {
                    // The loop header has no increment. The counter changes only through the ref
                    // argument passed to ForceCheckAlive and HandleCommunicationError, so those
                    // helpers decide how many attempts are made before the loop gives up.
                    for (int i = 0; i < session.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // The service is called directly if it is marked alive, or while the
                            // session is still initializing. It is probed first only when the
                            // session is fully set up but flagged as down.
                            if (session.IsServiceAlive == false &&
                                session.IsInitializing == false)
                            {
                                // force a check if the service and the session are still alive
                                ReliableChannelHelper.ForceCheckAlive(session, ref i);
                            }
                            else
                            {
                                
                                // The channel is looked up again on every attempt, so a channel
                                // that SessionManager replaced after an error is picked up on the
                                // next pass.
                                dataObject = 
                                    SessionManager.GetChannel<ServiceBiz.IComponentShape>("IComponentShape",session).CreateLcc2();
                                // Marking the service alive after a successful call lets later
                                // calls on this session skip the forced liveness check.
                                session.IsServiceAlive = true;
                                // Leaves the loop after the first successful call, so the service
                                // operation runs at most once per successful creation.
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            // Only communication and socket failures stay inside the loop. Any
                            // other exception type leaves the loop, skips the commit and reaches
                            // the outer handler.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, session);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, session);
                        }
                    }
                    
                    // The data object is still null when every attempt failed or when the service
                    // returned nothing. In both cases no proxy is built.
                    if (dataObject != null)
                    {
                        var dataObject2 = (DataBiz.ComponentShape)dataObject;
                        // The returned data object is wrapped as a ComponentShape proxy for this
                        // session, so callers work with the proxy type rather than the contract
                        // type.
                        serverObject = ObjectInstanceHelper.GetOrCreateServer<DataBiz.ComponentShape, ComponentShape>(session, dataObject2);
                    }
                                
                    // The scope is committed even when no object came back, because a run that
                    // used up its attempts throws nothing here.
                    transactionScope.Commit();
                }
                // The hook receives the proxy, or null, and its return value replaces the result,
                // so it can substitute or check the object before the caller sees it.
                serverObject = OnCreateLcc2BusinessRuleCheck(serverObject);

                return serverObject;
                
            
        }
        catch (Exception x)
        {
            Logger.DoLog("ComponentShape.CreateLcc2(): Got exception!", Logger.LogLevel.Error, x);
            // A bare throw rethrows the original exception with its stack trace after logging, so
            // callers still see the real cause.
            throw;
        }
    }
            
                
        
    /// <summary>
    /// The Obsolete attribute makes the compiler warn at every call site. The overload below that
    /// takes an explicit session does the same work.
    /// </summary>
    [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreatePlcc4( Session session)' if you are connecting to more than one adapter.")]
    public  static ComponentShape CreatePlcc4()
    {
        // The session comes from the static current session. If that is null, the first member
        // access inside the try fails, and the exception is logged and rethrown like any other.
        Session session = Session.CurrentSession;
        try
        {
            
                // As in the other creators, a null result here reaches the Plcc4 hook when the
                // service yields no data object.
                ComponentShape serverObject = null;
                // call the service
                var dataObject = (DataBiz.ComponentShape)null;
                using (TransactionScope transactionScope = new TransactionScope(session))
                {
                    // Attempts are bounded by the session's MaxNumberOfRetryAttempts. If that is
                    // zero or less the loop body never runs, and the method returns whatever the
                    // hook makes of null.
                    for (int i = 0; i < session.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (session.IsServiceAlive == false &&
                                session.IsInitializing == false)
                            {
                                // force a check if the service and the session are still alive
                                ReliableChannelHelper.ForceCheckAlive(session, ref i);
                            }
                            else
                            {
                                
                                // The parameterless and session overloads call the same
                                // CreatePlcc4 channel operation. They differ only in where the
                                // session comes from.
                                dataObject = 
                                    SessionManager.GetChannel<ServiceBiz.IComponentShape>("IComponentShape",session).CreatePlcc4();
                                session.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            // The helper receives the session so it can record the failure and
                            // advance the attempt counter through the ref argument.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, session);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, session);
                        }
                    }
                    
                    if (dataObject != null)
                    {
                        var dataObject2 = (DataBiz.ComponentShape)dataObject;
                        // Same mapping step as in the other creators, keyed by the current
                        // session.
                        serverObject = ObjectInstanceHelper.GetOrCreateServer<DataBiz.ComponentShape, ComponentShape>(session, dataObject2);
                    }
                                
                    transactionScope.Commit();
                }
                // The Plcc4 hook runs outside the transaction scope, after the commit.
                serverObject = OnCreatePlcc4BusinessRuleCheck(serverObject);

                return serverObject;
                
            
        }
        catch (Exception x)
        {
            // The log text has no session detail, so both CreatePlcc4 overloads write identical
            // messages.
            Logger.DoLog("ComponentShape.CreatePlcc4(): Got exception!", Logger.LogLevel.Error, x);
            throw;
        }
    }
            
                
        
    /// <summary>
    /// Creates the object of type ComponentShape.
    /// </summary>
 
    /// <param name="session">The session to use.</param>
    public  static ComponentShape CreatePlcc4(Session session)
    {
        // Session overload of CreatePlcc4. The caller chooses the session, so several sessions can
        // be used side by side, unlike the overload that reads the current session.
        try
        {
            
                ComponentShape serverObject = null;
                // call the service
                var dataObject = (DataBiz.ComponentShape)null;
                using (TransactionScope transactionScope = new TransactionScope(session))
                {
                    // A session value of 3, for example, allows at most three passes, counted by
                    // whatever the helpers add to the counter.
                    for (int i = 0; i < session.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (session.IsServiceAlive == false &&
                                session.IsInitializing == false)
                            {
                                // force a check if the service and the session are still alive
                                ReliableChannelHelper.ForceCheckAlive(session, ref i);
                            }
                            else
                            {
                                
                                // This is the only call that reaches the service in this method.
                                // The surrounding code handles retries, liveness and result
                                // mapping.
                                dataObject = 
                                    SessionManager.GetChannel<ServiceBiz.IComponentShape>("IComponentShape",session).CreatePlcc4();
                                session.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            // A CommunicationException on one pass is absorbed here, and the loop
                            // tries again while the counter stays below the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, session);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, session);
                        }
                    }
                    
                    if (dataObject != null)
                    {
                        var dataObject2 = (DataBiz.ComponentShape)dataObject;
                        // The proxy is tied to the explicitly passed session rather than the
                        // current one.
                        serverObject = ObjectInstanceHelper.GetOrCreateServer<DataBiz.ComponentShape, ComponentShape>(session, dataObject2);
                    }
                                
                    transactionScope.Commit();
                }
                // The rule check is shared with the parameterless overload, so both apply the same
                // post-creation rules.
                serverObject = OnCreatePlcc4BusinessRuleCheck(serverObject);

                return serverObject;
                
            
        }
        catch (Exception x)
        {
            Logger.DoLog("ComponentShape.CreatePlcc4(): Got exception!", Logger.LogLevel.Error, x);
            throw;
        }
    }
            
                
        
    /// <summary>
    /// Marked obsolete like the other parameterless creators, and it reads the current session
    /// instead of taking one.
    /// </summary>
    [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateLcc4( Session session)' if you are connecting to more than one adapter.")]
    public  static ComponentShape CreateLcc4()
    {
        // Captured once, so every step of this call uses the same session even if the current
        // session changes while the call runs.
        Session session = Session.CurrentSession;
        try
        {
            
                ComponentShape serverObject = null;
                // call the service
                var dataObject = (DataBiz.ComponentShape)null;
                using (TransactionScope transactionScope = new TransactionScope(session))
                {
                    // Same retry pattern: no increment in the header, and the counter is advanced
                    // by the ref calls.
                    for (int i = 0; i < session.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (session.IsServiceAlive == false &&
                                session.IsInitializing == false)
                            {
                                // force a check if the service and the session are still alive
                                ReliableChannelHelper.ForceCheckAlive(session, ref i);
                            }
                            else
                            {
                                
                                // Calls CreateLcc4 on the freshly fetched channel. An exception
                                // other than the two caught types leaves the loop at once.
                                dataObject = 
                                    SessionManager.GetChannel<ServiceBiz.IComponentShape>("IComponentShape",session).CreateLcc4();
                                session.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, session);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, session);
                        }
                    }
                    
                    if (dataObject != null)
                    {
                        var dataObject2 = (DataBiz.ComponentShape)dataObject;
                        serverObject = ObjectInstanceHelper.GetOrCreateServer<DataBiz.ComponentShape, ComponentShape>(session, dataObject2);
                    }
                                
                    // Committed after the mapping, so the new proxy exists before the transaction
                    // closes.
                    transactionScope.Commit();
                }
                // The Lcc4 hook receives the result, which may be null, after the scope is
                // disposed.
                serverObject = OnCreateLcc4BusinessRuleCheck(serverObject);

                return serverObject;
                
            
        }
        catch (Exception x)
        {
            Logger.DoLog("ComponentShape.CreateLcc4(): Got exception!", Logger.LogLevel.Error, x);
            throw;
        }
    }
            
                
        
    /// <summary>
    /// Creates the object of type ComponentShape.
    /// </summary>
 
    /// <param name="session">The session to use.</param>
    public  static ComponentShape CreateLcc4(Session session)
    {
        // The parameterless CreateLcc4 wrapper does the same as this overload but reads the
        // current session instead of taking one.
        try
        {
            
                ComponentShape serverObject = null;
                // call the service
                var dataObject = (DataBiz.ComponentShape)null;
                using (TransactionScope transactionScope = new TransactionScope(session))
                {
                    for (int i = 0; i < session.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // While the session is initializing, the liveness probe is bypassed
                            // even if the service is marked down, so calls made during startup go
                            // straight to the channel.
                            if (session.IsServiceAlive == false &&
                                session.IsInitializing == false)
                            {
                                // force a check if the service and the session are still alive
                                ReliableChannelHelper.ForceCheckAlive(session, ref i);
                            }
                            else
                            {
                                
                                // The data object that comes back is stored, and it is mapped
                                // below only when it is not null.
                                dataObject = 
                                    SessionManager.GetChannel<ServiceBiz.IComponentShape>("IComponentShape",session).CreateLcc4();
                                session.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, session);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            // Socket-level failures are treated the same as WCF communication
                            // failures. Both count as a retryable attempt.
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, session);
                        }
                    }
                    
                    if (dataObject != null)
                    {
                        var dataObject2 = (DataBiz.ComponentShape)dataObject;
                        // Same mapping as in the other creators, for the given session.
                        serverObject = ObjectInstanceHelper.GetOrCreateServer<DataBiz.ComponentShape, ComponentShape>(session, dataObject2);
                    }
                                
                    transactionScope.Commit();
                }
                // As in the other creators, the Lcc4 hook's return value is what the caller
                // receives.
                serverObject = OnCreateLcc4BusinessRuleCheck(serverObject);

                return serverObject;
                
            
        }
        catch (Exception x)
        {
            // Logged at error level and rethrown, so the caller still has to handle the failure.
            Logger.DoLog("ComponentShape.CreateLcc4(): Got exception!", Logger.LogLevel.Error, x);
            throw;
        }
    }
            
                
        
    /// <summary>
    /// Obsolete parameterless BGA creator. Callers holding an explicit session should use the
    /// overload below.
    /// </summary>
    [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateBGA( Session session)' if you are connecting to more than one adapter.")]
    public  static ComponentShape CreateBGA()
    {
        // Read before the try, but any exception caused by a missing session occurs inside it.
        Session session = Session.CurrentSession;
        try
        {
            
                ComponentShape serverObject = null;
                // call the service
                var dataObject = (DataBiz.ComponentShape)null;
                using (TransactionScope transactionScope = new TransactionScope(session))
                {
                    for (int i = 0; i < session.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (session.IsServiceAlive == false &&
                                session.IsInitializing == false)
                            {
                                // force a check if the service and the session are still alive
                                ReliableChannelHelper.ForceCheckAlive(session, ref i);
                            }
                            else
                            {
                                
                                // Requests a BGA-shaped object from the service. The proxy then
                                // only maps the result.
                                dataObject = 
                                    SessionManager.GetChannel<ServiceBiz.IComponentShape>("IComponentShape",session).CreateBGA();
                                session.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, session);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, session);
                        }
                    }
                    
                    // This guard keeps the mapping helper from being called with null after failed
                    // attempts.
                    if (dataObject != null)
                    {
                        var dataObject2 = (DataBiz.ComponentShape)dataObject;
                        serverObject = ObjectInstanceHelper.GetOrCreateServer<DataBiz.ComponentShape, ComponentShape>(session, dataObject2);
                    }
                                
                    transactionScope.Commit();
                }
                // The BGA hook may return a different instance from the one mapped above.
                serverObject = OnCreateBGABusinessRuleCheck(serverObject);

                return serverObject;
                
            
        }
        catch (Exception x)
        {
            Logger.DoLog("ComponentShape.CreateBGA(): Got exception!", Logger.LogLevel.Error, x);
            throw;
        }
    }
            
                
        
    /// <summary>
    /// Creates the object of type ComponentShape.
    /// </summary>
 
    /// <param name="session">The session to use.</param>
    public  static ComponentShape CreateBGA(Session session)
    {
        // The session overload mirrors the parameterless one step for step, except for where the
        // session comes from.
        try
        {
            
                ComponentShape serverObject = null;
                // call the service
                var dataObject = (DataBiz.ComponentShape)null;
                using (TransactionScope transactionScope = new TransactionScope(session))
                {
                    // The same session supplies the retry limit and the liveness flags, so a
                    // failure recorded here affects later calls on that session.
                    for (int i = 0; i < session.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (session.IsServiceAlive == false &&
                                session.IsInitializing == false)
                            {
                                // force a check if the service and the session are still alive
                                ReliableChannelHelper.ForceCheckAlive(session, ref i);
                            }
                            else
                            {
                                
                                // The BGA operation on the channel takes no arguments. All shape
                                // details come back in the data object.
                                dataObject = 
                                    SessionManager.GetChannel<ServiceBiz.IComponentShape>("IComponentShape",session).CreateBGA();
                                // Set only after a successful call, so the flag reflects the last
                                // call that reached the service.
                                session.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, session);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, session);
                        }
                    }
                    
                    if (dataObject != null)
                    {
                        var dataObject2 = (DataBiz.ComponentShape)dataObject;
                        // A returned data object is always turned into a proxy before the commit.
                        serverObject = ObjectInstanceHelper.GetOrCreateServer<DataBiz.ComponentShape, ComponentShape>(session, dataObject2);
                    }
                                
                    transactionScope.Commit();
                }
                // Runs after the transaction scope has been disposed, so work done by the hook is
                // outside that scope.
                serverObject = OnCreateBGABusinessRuleCheck(serverObject);

                return serverObject;
                
            
        }
        catch (Exception x)
        {
            Logger.DoLog("ComponentShape.CreateBGA(): Got exception!", Logger.LogLevel.Error, x);
            // The original exception is kept, so the caller sees the same type that the channel or
            // a helper raised.
            throw;
        }
    }
            
                
        
    #endregion // Create
    
    #region Methods
    
    /// <summary>
    /// Gets the max lead count for the given value, pitch and lead width
    /// </summary>
 
    public int GetMaxLeadCount(double val, double dPitch, double leadWidth)
    {
      // The three double arguments are passed through unchanged and sent with this object's OID.
      // The count itself is computed by the service.
      try
        {
            double p1 = (double)val;
            double p2 = (double)dPitch;
            double p3 = (double)leadWidth;
            // Both locals start at 0. If no attempt reaches the service, the method returns 0,
            // which a caller cannot tell apart from a real count of 0.
            int retVal = 0;
            int ret = 0;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The instance methods use SessionInstance, the session this proxy belongs to, for
                // the retry limit and the liveness state.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // force a check if the service and the session are still alive
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i );
                        }
                        else
                        {
                            // Sends this object's OID with the value, pitch and lead width. The
                            // service identifies the shape by OID alone.
                            ret = this.GetChannel().GetMaxLeadCount(OID ,p1 ,p2 ,p3 );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                }
                // The result is copied out of the loop only after it ends, so the last successful
                // value, or 0, is returned.
                retVal = ret;
                // The commit happens before the return, and only when no exception left the loop.
                transactionScope.Commit();
            }
            return retVal;
        }
        catch (Exception x)
        {
            Logger.DoLog("ComponentShape.GetMaxLeadCount(): Got exception!", Logger.LogLevel.Error, x);
            // Logged under GetMaxLeadCount and rethrown unchanged.
            throw;
        }
    }
    
    /// <summary>
    /// Removes the given package from the component shape.
    /// </summary>
 
    public void RemovePackage(IReserveType reserveType)
    {
      try
        {
            // The reserve type must be an ObjectBase, because only its OID is sent. A null
            // argument throws NullReferenceException and a different implementation throws
            // InvalidCastException, and both are logged and rethrown.
            int p1 = ((ObjectBase)reserveType).OID ;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // force a check if the service and the session are still alive
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i );
                        }
                        else
                        {
                            // The service call returns nothing. Success is known only because no
                            // exception was raised.
                            this.GetChannel().RemovePackage(OID ,p1 );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                }
                // Committed even if every attempt failed, since running out of attempts throws
                // nothing here.
                transactionScope.Commit();
            }
            // The rule hook receives the original reserve type object, not its OID, and runs after
            // the scope has closed.
            OnRemovePackageBusinessRuleCheck(reserveType );
        }
        catch (Exception x)
        {
            Logger.DoLog("ComponentShape.RemovePackage(): Got exception!", Logger.LogLevel.Error, x);
            // Rethrows after logging, so a failed cast or service error reaches the caller.
            throw;
        }
    }
    
    /// <summary>
    /// Retrieves the effective tape feeder pitch for the given tape reserve type
    /// </summary>
 
    public int RetrieveEffectiveTapeFeederPitch(TapeFixedReserveType pTapeFixedReserveType)
    {
      try
        {
            // A null tape reserve type is sent as a null OID rather than raising an error, so the
            // service decides what pitch applies when no type is given.
            int? p1 = (pTapeFixedReserveType==null?(int?)null:pTapeFixedReserveType.OID );
            int retVal = 0;
            // Stays 0 when no attempt succeeds, and 0 is what the caller then receives.
            int ret = 0;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // force a check if the service and the session are still alive
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i );
                        }
                        else
                        {
                            // Sends this shape's OID and the optional reserve-type OID. The pitch
                            // is computed on the service side.
                            ret = this.GetChannel().RetrieveEffectiveTapeFeederPitch(OID ,p1 );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                }
                // Copied after the loop, so a value is returned only if a call succeeded, and 0
                // otherwise.
                retVal = ret;
                transactionScope.Commit();
            }
            return retVal;
        }
        catch (Exception x)
        {
            Logger.DoLog("ComponentShape.RetrieveEffectiveTapeFeederPitch(): Got exception!", Logger.LogLevel.Error, x);
            // The exception is logged under RetrieveEffectiveTapeFeederPitch and rethrown
            // unchanged.
            throw;
        }
    }
    
    
      /// <summary/>
      private ServiceBiz.IComponentShape GetChannel()
      {
        // Looked up on every call rather than cached, so the instance methods always use the
        // channel SessionManager currently holds for this proxy's session.
        return SessionManager.GetChannel<ServiceBiz.IComponentShape>("IComponentShape", SessionInstance);
      }
    object IProxy.GetProxy()
    {
      // Exposes the same per-call channel through the IProxy interface, so generic code can reach
      // the service contract without knowing the concrete type.
      return GetChannel();
    }
    #endregion // Methods
    //   ##################################
    #region NotificationHandling (private)
    //   ##################################
    
    /// <summary>
    /// Processes the create notification.
    /// </summary>
    /// <param name="notificationCreate">The notification create.
    /// </param>
    internal override void ProcessCreateNotification(DataNotification.NotificationCreateSubObject notificationCreate)
    {
        // The notification's integer association id is cast to AssociationId. Ids with no case
        // here fall through to the custom handler.
        switch ((AssociationId)notificationCreate.AID_Int)
        {
            ///<summary>
            ///The DIPF association from the ComponentShape class.
            ///</summary>
            case AssociationId.ComponentShape_m_spDIPF:
                // A single-valued association is filled only when the field is empty or holds an
                // object whose OID is 0, so a repeated notification does not replace an object
                // that is already bound.
                if (_fieldDIPF == null || _fieldDIPF.OID == 0)
                {
                    // The new non-server object is created from the notification with this shape
                    // as its owner.
                    _fieldDIPF = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DIPF>(SessionInstance, notificationCreate, this);
                }
            break;
            ///<summary>
            ///The ReserveTypes association from the ComponentShape class.
            ///</summary>
            case AssociationId.ComponentShape_m_spReserveTypes:
                // Collection associations pass the notification to the collection, which handles
                // adding the member itself.
                _fieldReserveTypes.ProcessCreateNotification(notificationCreate);
            break;
            ///<summary>
            ///The NozzleCameraRel association from the ComponentShape class.
            ///</summary>
            case AssociationId.ComponentShape_m_spNozzleCameraRel:
                // Same guard as the other single-valued links, so only an empty or unbound field
                // is filled.
                if (_fieldNozzleCameraRel == null || _fieldNozzleCameraRel.OID == 0)
                {
                    _fieldNozzleCameraRel = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleCameraRel>(SessionInstance, notificationCreate, this);
                }
            break;
            ///<summary>
            ///The MTCAccel association from the ComponentShape class.
            ///</summary>
            case AssociationId.ComponentShape_m_spMTCAccel:
                // An acceleration object that already has a non-zero OID is kept, and the
                // notification is ignored for this field.
                if (_fieldMTCAccel == null || _fieldMTCAccel.OID == 0)
                {
                    _fieldMTCAccel = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<MTCAcceleration>(SessionInstance, notificationCreate, this);
                }
            break;
            ///<summary>
            ///The DipHandlingInfo association from the ComponentShape class.
            ///</summary>
            case AssociationId.ComponentShape_m_spDipHandlingInfo:
                // The field is replaced only when it is missing or unbound. Otherwise the existing
                // instance stays.
                if (_fieldDipHandlingInfo == null || _fieldDipHandlingInfo.OID == 0)
                {
                    _fieldDipHandlingInfo = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DipHandlingInfo>(SessionInstance, notificationCreate, this);
                }
            break;
            ///<summary>
            ///The Comments association from the ComponentShape class.
            ///</summary>
            case AssociationId.ComponentShape_m_spComments:
                // Comment entries arrive one per notification and are handled by the collection.
                _fieldComments.ProcessCreateNotification(notificationCreate);
            break;
            ///<summary>
            ///The GlueHandlingInfo association from the ComponentShape class.
            ///</summary>
            case AssociationId.ComponentShape_m_spGlueHandlingInfo:
                if (_fieldGlueHandlingInfo == null || _fieldGlueHandlingInfo.OID == 0)
                {
                    // Glue handling info is created on demand when a create notification names
                    // this association and the field is unset.
                    _fieldGlueHandlingInfo = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<GlueHandlingInfo>(SessionInstance, notificationCreate, this);
                }
            break;
            ///<summary>
            ///The ExternalLinks association from the ComponentShape class.
            ///</summary>
            case AssociationId.ComponentShape_m_spExternalLinks:
                // External links are handled by their own collection, like reserve types and
                // comments.
                _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
            break;
            default:
                // Association ids with no case here are passed to the custom hook rather than
                // dropped, so extra associations can be handled elsewhere.
                OnCustomProcessCreateNotification(notificationCreate);
            break;
        }
    }
    #endregion // NotificationHandling
}
#endregion // ComponentShape impl
#endregion // ComponentShape
}
