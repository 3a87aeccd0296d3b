/*
 * Creates new ComponentShape proxy objects of several shape kinds by calling matching operations
 * on the remote IComponentShape service. Each kind has a parameterless form that reads
 * Session.CurrentSession, and most also have a form that takes the session explicitly; the Lcc2
 * kind has only the parameterless form. Every method opens a TransactionScope and retries the
 * remote call against the session's MaxNumberOfRetryAttempts limit. A non-null result is mapped to
 * a proxy through ObjectInstanceHelper before the scope commits, and the result then passes
 * through that kind's On...BusinessRuleCheck hook. Any failure is logged and rethrown.
 */
using System;
using System.Security.Permissions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HelperTypes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using DA = System.ComponentModel.DataAnnotations;

#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  public sealed partial class ComponentShape
  {
  #region CreateTantal

  /// <summary>
  /// [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateTantal( Session session)' if you are connecting to more than one adapter.")]
  /// 
  /// </summary>
  /// <returns/>
  // Business operation methods:
  
  [Obsolete(@"This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateTantal( Session session)' if you are connecting to more than one adapter.")]  
  public static ComponentShape CreateTantal()
  {
      // The current session is read once, before the try block, so a failure while reading it is
      // not logged by this method's catch, and every retry below uses this same instance even if
      // CurrentSession changes meanwhile.
      Session _session = Session.CurrentSession;
      try
      {
         


         // Stays null when no attempt succeeds or the service returns null, and that null is what
         // reaches the business rule check.
         ComponentShape _returnValue = null;

         // The same channel name is used by every method here; it selects the IComponentShape
         // channel that SessionManager hands out for the session.
         const string _channelName = "IComponentShape";

         // Holds the contract-side data object exactly as the service returned it; it is kept
         // apart from the proxy type that callers receive.
         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         // The scope covers both the remote call and the mapping to a proxy; if anything throws
         // before Commit, leaving the using block disposes the scope without committing it.
         using (TransactionScope _scope = new TransactionScope(_session))
         {
                   
           // This counter changes only through the ref parameters of the helper calls below. With
           // MaxNumberOfRetryAttempts at 3, the body can run while _retry is 0, 1 or 2, and how
           // many real attempts that allows depends on how much each helper adds.
           int _retry = 0;
           // If MaxNumberOfRetryAttempts is 0 or less, the body never runs, _returnedValue stays
           // null, the scope still commits and null is handed to the rule check.
           while (_retry < _session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               // When the session is neither marked alive nor still initializing, the remote call
               // is skipped for this pass; this branch does not change _retry itself, so the loop
               // moves forward only if ForceCheckAlive changes the counter or the session's state.
               if (!_session.IsServiceAlive
                 && !_session.IsInitializing)
               {
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(_session, ref _retry);
                 continue;
               }
               // The channel is fetched again on every pass, so a retry after a communication
               // error asks SessionManager for a channel once more instead of reusing the one that
               // failed.
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, _session);
               {                           
                 // IsServiceAlive is set to true only after the remote call has returned without
                 // throwing, so a failed call never marks the service as alive.
                 _returnedValue = _channel.CreateTantal();
                 _session.IsServiceAlive = true;
               }
               // Success is the only way out of the loop other than the counter reaching its limit
               // or an exception leaving the loop.
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               // Only CommunicationException and SocketException are handled inside the loop;
               // _retry is passed by ref so the helper can advance it. Any other exception type
               // leaves the loop and the scope and goes to the outer catch.
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          // Both a null reply from the service and exhausted retries skip the mapping, which
          // leaves the proxy result as null.
          if (_returnedValue != null)
          {
              // Maps the contract object to a proxy ComponentShape for this session through
              // ObjectInstanceHelper; this happens inside the scope, so it completes before
              // Commit.
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(_session, _returnedValue);
          }


         // Commit is reached whether or not the loop produced a result, so an empty outcome still
         // commits the scope.
         _scope.Commit();

         }
         // The hook runs after the scope has been disposed and its return value replaces the
         // result, so it may receive null and may return a different object.
         _returnValue = OnCreateTantalBusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        // The bare throw rethrows the original exception with its stack trace intact. Because the
        // rule check sits inside the same try, its exceptions are also logged here before they
        // propagate.
        Logger.DoLog("ComponentShape.CreateTantal(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }

  /// <param name="session">The <see cref="Session" /> representing the server connection to use for this operation</param>
  /// <returns/>
  // Business operation methods:
  
  public static ComponentShape CreateTantal(Session session)
  {
      // The session argument is used as given, without a null check; with null, whatever the
      // TransactionScope constructor or the loop condition throws is caught below, logged and
      // rethrown.
      try
      {
         


         ComponentShape _returnValue = null;

         const string _channelName = "IComponentShape";

         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         // Same scope rules as the parameterless form, but bound to the caller's session, so
         // several sessions can run this operation side by side.
         using (TransactionScope _scope = new TransactionScope(session))
         {
                   
           int _retry = 0;
           // The retry limit comes from the caller's session, so different sessions may allow
           // different numbers of attempts.
           while (_retry < session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               // The alive check and ForceCheckAlive act on the session passed in, not on
               // Session.CurrentSession.
               if (!session.IsServiceAlive
                 && !session.IsInitializing)
               {
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref _retry);
                 continue;
               }
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, session);
               {                           
                 _returnedValue = _channel.CreateTantal();
                 // Marking the service alive here affects later calls made with this same session
                 // object.
                 session.IsServiceAlive = true;
               }
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          if (_returnedValue != null)
          {
              // The proxy is created for the explicit session, so a later lookup by
              // ObjectInstanceHelper for a different session is a separate case.
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _returnedValue);
          }


         _scope.Commit();

         }
         // The same hook as in the parameterless overload, so both forms apply identical checks to
         // their result.
         _returnValue = OnCreateTantalBusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        // The log text is the same as in the parameterless overload, so a log entry alone does not
        // tell which overload failed.
        Logger.DoLog("ComponentShape.CreateTantal(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }

  #endregion

  #region CreateECS

  /// <summary>
  /// [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateECS( Session session)' if you are connecting to more than one adapter.")]
  /// 
  /// </summary>
  /// <returns/>
  // Business operation methods:
  
  [Obsolete(@"This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateECS( Session session)' if you are connecting to more than one adapter.")]  
  public static ComponentShape CreateECS()
  {
      // Reads the ambient session once; the rest of the method matches CreateTantal() except for
      // the remote operation and the rule-check hook.
      Session _session = Session.CurrentSession;
      try
      {
         


         ComponentShape _returnValue = null;

         const string _channelName = "IComponentShape";

         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         // Commits only when neither the remote call path nor the mapping throws an exception.
         using (TransactionScope _scope = new TransactionScope(_session))
         {
                   
           int _retry = 0;
           // With a limit of 1, the body may run only while _retry is 0, so a single error that
           // moves the counter ends the loop with no result.
           while (_retry < _session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               if (!_session.IsServiceAlive
                 && !_session.IsInitializing)
               {
                 // The continue sends control back to the loop condition, so the limit is checked
                 // again before another attempt.
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(_session, ref _retry);
                 continue;
               }
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, _session);
               {                           
                 // Calls CreateECS on the service channel; the result is the contract data object,
                 // not yet a proxy.
                 _returnedValue = _channel.CreateECS();
                 _session.IsServiceAlive = true;
               }
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               // _retry is passed by ref, so the helper can move the counter forward and bring the
               // loop closer to its limit.
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          if (_returnedValue != null)
          {
              // Only non-null results are mapped; the mapping uses the same session that made the
              // call.
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(_session, _returnedValue);
          }


         _scope.Commit();

         }
         // The ECS-specific hook receives the mapped proxy, or null, and decides what the caller
         // finally gets.
         _returnValue = OnCreateECSBusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        // The message names CreateECS so that log entries from the different shape kinds can be
        // told apart.
        Logger.DoLog("ComponentShape.CreateECS(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }

  /// <param name="session">The <see cref="Session" /> representing the server connection to use for this operation</param>
  /// <returns/>
  // Business operation methods:
  
  public static ComponentShape CreateECS(Session session)
  {
      // The explicit-session form of CreateECS; no state is shared with the parameterless form
      // except the session object the caller passes in.
      try
      {
         


         ComponentShape _returnValue = null;

         const string _channelName = "IComponentShape";

         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         using (TransactionScope _scope = new TransactionScope(session))
         {
                   
           int _retry = 0;
           // A limit of 0 or less skips the body entirely, and the method then returns whatever
           // OnCreateECSBusinessRuleCheck makes of null.
           while (_retry < session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               if (!session.IsServiceAlive
                 && !session.IsInitializing)
               {
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref _retry);
                 continue;
               }
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, session);
               {                           
                 // The remote CreateECS call runs on the channel for the session passed in.
                 _returnedValue = _channel.CreateECS();
                 session.IsServiceAlive = true;
               }
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               // Socket and communication errors are left to the helper; any other exception type
               // ends the loop at once.
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          if (_returnedValue != null)
          {
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _returnedValue);
          }


         _scope.Commit();

         }
         // Runs after the scope is disposed, so an exception from the hook cannot undo the
         // committed scope.
         _returnValue = OnCreateECSBusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        Logger.DoLog("ComponentShape.CreateECS(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }

  #endregion

  #region CreateSO2

  /// <summary>
  /// [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateSO2( Session session)' if you are connecting to more than one adapter.")]
  /// 
  /// </summary>
  /// <returns/>
  // Business operation methods:
  
  [Obsolete(@"This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateSO2( Session session)' if you are connecting to more than one adapter.")]  
  public static ComponentShape CreateSO2()
  {
      // The parameterless SO2 form relies on Session.CurrentSession being set before the call.
      Session _session = Session.CurrentSession;
      try
      {
         


         ComponentShape _returnValue = null;

         const string _channelName = "IComponentShape";

         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         // The using block makes sure the scope is disposed even when an exception leaves the
         // retry loop.
         using (TransactionScope _scope = new TransactionScope(_session))
         {
                   
           int _retry = 0;
           while (_retry < _session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               if (!_session.IsServiceAlive
                 && !_session.IsInitializing)
               {
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(_session, ref _retry);
                 continue;
               }
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, _session);
               {                           
                 // Calls CreateSO2 remotely; a null reply is allowed and simply leads to no proxy
                 // being created.
                 _returnedValue = _channel.CreateSO2();
                 _session.IsServiceAlive = true;
               }
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               // After this handler returns, control goes back to the loop condition, which checks
               // the updated _retry against the limit.
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          if (_returnedValue != null)
          {
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(_session, _returnedValue);
          }


         // Commit comes after the mapping, so the proxy for the returned object already exists
         // when the scope commits.
         _scope.Commit();

         }
         // The SO2 hook is applied outside the scope.
         _returnValue = OnCreateSO2BusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        Logger.DoLog("ComponentShape.CreateSO2(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }

  /// <param name="session">The <see cref="Session" /> representing the server connection to use for this operation</param>
  /// <returns/>
  // Business operation methods:
  
  public static ComponentShape CreateSO2(Session session)
  {
      // The explicit-session SO2 form; the caller's session is used for the scope, the channel and
      // the proxy mapping.
      try
      {
         


         ComponentShape _returnValue = null;

         const string _channelName = "IComponentShape";

         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         using (TransactionScope _scope = new TransactionScope(session))
         {
                   
           int _retry = 0;
           // Every pass tests the caller's session limit again, so ref changes that the helpers
           // make to _retry take effect at once.
           while (_retry < session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               if (!session.IsServiceAlive
                 && !session.IsInitializing)
               {
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref _retry);
                 continue;
               }
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, session);
               {                           
                 // Calls CreateSO2 on the channel for the given session.
                 _returnedValue = _channel.CreateSO2();
                 session.IsServiceAlive = true;
               }
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          if (_returnedValue != null)
          {
              // The mapping is keyed to this session as well.
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _returnedValue);
          }


         _scope.Commit();

         }
         // Runs after the scope has been disposed; its result is returned unchanged.
         _returnValue = OnCreateSO2BusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        Logger.DoLog("ComponentShape.CreateSO2(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }

  #endregion

  #region CreateSO2J

  /// <summary>
  /// [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateSO2J( Session session)' if you are connecting to more than one adapter.")]
  /// 
  /// </summary>
  /// <returns/>
  // Business operation methods:
  
  [Obsolete(@"This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateSO2J( Session session)' if you are connecting to more than one adapter.")]  
  public static ComponentShape CreateSO2J()
  {
      // The parameterless SO2J form reads the ambient session once, at entry.
      Session _session = Session.CurrentSession;
      try
      {
         


         ComponentShape _returnValue = null;

         const string _channelName = "IComponentShape";

         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         using (TransactionScope _scope = new TransactionScope(_session))
         {
                   
           int _retry = 0;
           // The limit is read from the session on every pass, not once at the start.
           while (_retry < _session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               if (!_session.IsServiceAlive
                 && !_session.IsInitializing)
               {
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(_session, ref _retry);
                 continue;
               }
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, _session);
               {                           
                 // Calls CreateSO2J remotely; IsServiceAlive is set only when this line returns
                 // normally.
                 _returnedValue = _channel.CreateSO2J();
                 _session.IsServiceAlive = true;
               }
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          // The same null guard as in the other kinds: no mapping takes place without a returned
          // object.
          if (_returnedValue != null)
          {
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(_session, _returnedValue);
          }


         _scope.Commit();

         }
         // The SO2J hook receives the committed result, or null.
         _returnValue = OnCreateSO2JBusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        // Logs under the CreateSO2J name and rethrows, so callers still see the original
        // exception.
        Logger.DoLog("ComponentShape.CreateSO2J(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }

  /// <param name="session">The <see cref="Session" /> representing the server connection to use for this operation</param>
  /// <returns/>
  // Business operation methods:
  
  public static ComponentShape CreateSO2J(Session session)
  {
      // The explicit-session SO2J form, with the same flow as CreateSO2J() but free of any
      // dependence on the ambient session.
      try
      {
         


         ComponentShape _returnValue = null;

         const string _channelName = "IComponentShape";

         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         using (TransactionScope _scope = new TransactionScope(session))
         {
                   
           int _retry = 0;
           while (_retry < session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               // While the session is initializing, the call is attempted even if the session is
               // not yet marked alive.
               if (!session.IsServiceAlive
                 && !session.IsInitializing)
               {
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref _retry);
                 continue;
               }
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, session);
               {                           
                 // Calls CreateSO2J on the caller's session channel.
                 _returnedValue = _channel.CreateSO2J();
                 session.IsServiceAlive = true;
               }
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          if (_returnedValue != null)
          {
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _returnedValue);
          }


         _scope.Commit();

         }
         // Applies the SO2J hook to the result of the explicit-session call.
         _returnValue = OnCreateSO2JBusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        Logger.DoLog("ComponentShape.CreateSO2J(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }
  #endregion

  #region CreateQFP

  /// <summary>
  /// [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateQFP( Session session)' if you are connecting to more than one adapter.")]
  /// 
  /// </summary>
  /// <returns/>
  // Business operation methods:
  
  [Obsolete(@"This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateQFP( Session session)' if you are connecting to more than one adapter.")]  
  public static ComponentShape CreateQFP()
  {
      // The parameterless QFP form reads Session.CurrentSession before the try block.
      Session _session = Session.CurrentSession;
      try
      {
         


         ComponentShape _returnValue = null;

         const string _channelName = "IComponentShape";

         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         using (TransactionScope _scope = new TransactionScope(_session))
         {
                   
           int _retry = 0;
           // With MaxNumberOfRetryAttempts at 2, the body may run while _retry is 0 or 1.
           while (_retry < _session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               if (!_session.IsServiceAlive
                 && !_session.IsInitializing)
               {
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(_session, ref _retry);
                 continue;
               }
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, _session);
               {                           
                 // Calls CreateQFP remotely on a channel fetched for this pass.
                 _returnedValue = _channel.CreateQFP();
                 _session.IsServiceAlive = true;
               }
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               // A communication error is handed to the helper together with the session, so the
               // helper can act on that session's state.
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          if (_returnedValue != null)
          {
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(_session, _returnedValue);
          }


         _scope.Commit();

         }
         // The QFP hook decides the final return value.
         _returnValue = OnCreateQFPBusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        Logger.DoLog("ComponentShape.CreateQFP(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }

  /// <param name="session">The <see cref="Session" /> representing the server connection to use for this operation</param>
  /// <returns/>
  // Business operation methods:
  
  public static ComponentShape CreateQFP(Session session)
  {
      // The explicit-session QFP form; the caller must supply a usable session.
      try
      {
         


         ComponentShape _returnValue = null;

         const string _channelName = "IComponentShape";

         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         using (TransactionScope _scope = new TransactionScope(session))
         {
                   
           int _retry = 0;
           while (_retry < session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               if (!session.IsServiceAlive
                 && !session.IsInitializing)
               {
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref _retry);
                 continue;
               }
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, session);
               {                           
                 // Calls CreateQFP on the channel for the caller's session.
                 _returnedValue = _channel.CreateQFP();
                 session.IsServiceAlive = true;
               }
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          if (_returnedValue != null)
          {
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _returnedValue);
          }


         _scope.Commit();

         }
         // Applies the same QFP hook as the parameterless form.
         _returnValue = OnCreateQFPBusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        Logger.DoLog("ComponentShape.CreateQFP(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }

  #endregion

  #region CreateLcc2

  /// <summary>
  /// [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateLcc2( Session session)' if you are connecting to more than one adapter.")]
  /// 
  /// </summary>
  /// <returns/>
  // Business operation methods:
  
  [Obsolete(@"This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateLcc2( Session session)' if you are connecting to more than one adapter.")]  
  public static ComponentShape CreateLcc2()
  {
      // The Lcc2 kind has only this parameterless form, so it always runs against
      // Session.CurrentSession.
      Session _session = Session.CurrentSession;
      try
      {
         


         ComponentShape _returnValue = null;

         const string _channelName = "IComponentShape";

         Contracts.Data.Business.Objects.ComponentShape _returnedValue = null;

         using (TransactionScope _scope = new TransactionScope(_session))
         {
                   
           int _retry = 0;
           // The usual retry bound, using the ambient session's limit.
           while (_retry < _session.MaxNumberOfRetryAttempts)
           {
             try
             {                         
               if (!_session.IsServiceAlive
                 && !_session.IsInitializing)
               {
                 Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(_session, ref _retry);
                 continue;
               }
               var _channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(_channelName, _session);
               {                           
                 // Calls CreateLcc2 remotely; success marks the ambient session as alive.
                 _returnedValue = _channel.CreateLcc2();
                 _session.IsServiceAlive = true;
               }
               break;
             }
             catch (System.ServiceModel.CommunicationException _ce)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _ce, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
             catch (System.Net.Sockets.SocketException _se)
             {
               ReliableChannelHelper.HandleCommunicationError(ref _retry, _se, _session); // If communication error occurs this call throws ErrorOccurredInRemotedMethod                       
             }
           }
         
          if (_returnedValue != null)
          {
              _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(_session, _returnedValue);
          }


         _scope.Commit();

         }
         // The Lcc2 hook receives the mapped proxy, or null when the loop produced nothing.
         _returnValue = OnCreateLcc2BusinessRuleCheck(_returnValue);
         return _returnValue; 

      }
      catch (Exception _ex)
      {
        // Logs under the CreateLcc2 name and rethrows the original exception.
        Logger.DoLog("ComponentShape.CreateLcc2(): Got exception!", Logger.LogLevel.Error, _ex);
        throw;
      }
  }
  #endregion

  }
}

#pragma warning restore 1591
