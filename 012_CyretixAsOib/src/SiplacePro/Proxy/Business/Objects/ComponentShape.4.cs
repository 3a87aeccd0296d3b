/*
 * Exposes a set of component shape properties that read and write values on a server object
 * identified by OID_Long, through the channel returned by GetChannel. Each server call runs inside
 * the same loop: it consults ReliableChannelHelper while SessionInstance is neither alive nor
 * initializing, retries on CommunicationException and SocketException, and logs and rethrows any
 * other exception. Setters wrap the loop in a TransactionScope on SessionInstance and commit after
 * it, while getters use no transaction. Only LRUNumber keeps a local copy in _fieldLRUNumber,
 * records the old value with RollbackManager and runs a business rule check after committing. The
 * IsServiceAlive flag on SessionInstance is shared state that every successful call sets to true.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   /// <summary>
   /// Class ComponentShape.
   /// </summary>
   public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
   {
      /// <summary>
      /// Gets or sets the IsVacuumCheckOverPosition.
      /// </summary><returns>TRUE: Erfassungshöhenprüfung; direkt über der Erfassung; FALSE: keine Erfassungshöhenprüfung; direkt über der Erfassung.</returns>
      /// <remarks>Possible values:&lt;br&gt;TRUE = 1&lt;br&gt;FALSE = 0</remarks>
      [Model(false)]
      public Boolean IsVacuumCheckOverPosition
      {
         // Reads the value from the server on every access; nothing is cached, so two reads in a
         // row make two round trips and may differ if the server value changed in between.
         get
         {
            // This default is what the getter returns when no call succeeds: if
            // MaxNumberOfRetryAttempts is zero or less the loop body never runs, and if the
            // helpers raise the counter to the limit without throwing the loop simply ends, so the
            // caller gets false rather than an exception.
            Boolean propertyValue = false;

            // Retry while channel server is not alive..
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
               // The for statement has no increment clause, so the counter moves only when a
               // helper receives it by ref. The loop therefore ends on the break after a
               // successful call, on a rethrow, or when a helper pushes the counter up to
               // MaxNumberOfRetryAttempts.
               try
               {
                  // Check channel status...
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     // The helper is consulted only when the session is marked not alive and is
                     // not initializing; during initialization the call is attempted even though
                     // the session is not marked alive. The helper gets the counter by ref so it
                     // can use up attempts.
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                     // Going back to the loop test skips the server call, which is reached only
                     // once IsServiceAlive is true, IsInitializing is true, or the counter has run
                     // out.
                     continue;
                  }

                  // GetChannel is called again on every attempt rather than once before the loop,
                  // so a retry uses whatever channel is current at that moment.
                  propertyValue = GetChannel().get_IsVacuumCheckOverPosition_Long(OID_Long);
                  // A successful call marks the shared session alive, so later calls on this
                  // object or any other that uses the same SessionInstance skip the liveness check
                  // until something clears the flag.
                  SessionInstance.IsServiceAlive = true;

                  // The break is the only way out of the loop on success; without it the call
                  // would repeat indefinitely, because a success never advances the counter.
                  break;
               }
               catch (System.ServiceModel.CommunicationException communicationException)
               {
                  // The helper receives the counter by ref; the loop keeps retrying only while the
                  // value it leaves in the counter stays below MaxNumberOfRetryAttempts.
                  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
               }
               catch (Exception ex)
               {
                  // Any exception other than the two communication types is not retried: it is
                  // logged with the property name and rethrown with throw, which keeps the
                  // original stack trace.
                  Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsVacuumCheckOverPosition: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                  throw;
               }
            }

            // Holds the server value only if the call at the top of the loop succeeded; otherwise
            // it is still false.
            return propertyValue;
         }

         // Unlike LRUNumber, this setter does not compare the new value with the current one, so
         // each assignment is sent to the server, even if the value is unchanged.
         set
         {
            // The write happens inside a TransactionScope bound to SessionInstance, and Commit is
            // reached only if the loop finishes without an exception escaping it.
            using (var scope = new TransactionScope(SessionInstance))
            {
               // Retry while channel server is not alive..
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
               {
                  try
                  {
                     // Check channel status...
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // The new value is sent together with OID_Long; no local field is updated and
                     // no rollback entry is recorded for this property.
                     GetChannel().set_IsVacuumCheckOverPosition_Long(
                        OID_Long,
                        value);

                     SessionInstance.IsServiceAlive = true;

                     break;
                  }
                  catch (System.ServiceModel.CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);

                     // Retry, if possible !!
                  }
                  catch (System.Net.Sockets.SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     // A rethrow here leaves the using block before Commit, so the scope is
                     // disposed without being committed.
                     Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsVacuumCheckOverPosition: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                     throw;
                  }
               }

               // Commit also runs when the loop ends because the counter reached the limit without
               // a successful write and without a throw, so in that case the scope commits
               // although the value was never sent.
               scope.Commit();
            }
         }
      }


      /// <summary>
      /// Gets or sets the IsAutoCorrection.
      /// </summary><returns>TRUE: Automatische Korrektur bei Bauteilerfassung; FALSE: keine Automatische Korrektur bei Bauteilerfassung (nur SIPLACE SX/SD).</returns>
      /// <remarks>Possible values:&lt;br&gt;TRUE = 1&lt;br&gt;FALSE = 0</remarks>
      [Model(false)]
      public Boolean IsAutoCorrection
      {
         // Same read path as IsVacuumCheckOverPosition: one server call per access, with false
         // returned if no attempt succeeds.
         get
         {
            Boolean propertyValue = false;

            // Retry while channel server is not alive..
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
               try
               {
                  // Check channel status...
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                     continue;
                  }

                  // The channel result is returned without further processing; the session is
                  // marked alive only after the call has returned normally.
                  propertyValue = GetChannel().get_IsAutoCorrection_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                  break;
               }
               catch (System.ServiceModel.CommunicationException communicationException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
               }
               catch (Exception ex)
               {
                  // Only exceptions outside the two communication types end up here and leave the
                  // property at once, without using further attempts.
                  Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsAutoCorrection: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                  throw;
               }
            }

            return propertyValue;
         }

         set
         {
            // The whole retry loop runs inside one TransactionScope, so every attempt belongs to
            // the same scope and the scope commits at most once.
            using (var scope = new TransactionScope(SessionInstance))
            {
               // Retry while channel server is not alive..
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
               {
                  try
                  {
                     // Check channel status...
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // Assigning true or false always goes to the server; there is no equality
                     // check against a previous read.
                     GetChannel().set_IsAutoCorrection_Long(
                        OID_Long,
                        value);

                     SessionInstance.IsServiceAlive = true;

                     break;
                  }
                  catch (System.ServiceModel.CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);

                     // Retry, if possible !!
                  }
                  catch (System.Net.Sockets.SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsAutoCorrection: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                     throw;
                  }
               }

               // Reached after a successful write or after the helpers end the loop; reached in
               // both cases, because neither path throws.
               scope.Commit();
            }
         }
      }


      /// <summary>
      /// Gets or sets the IsEnableCentering.
      /// </summary><returns>TRUE: kantiges Bauteil wird korrigiert; FALSE: keine Korrektur eines kantigen Bauteils.</returns>
      /// <remarks>Possible values:&lt;br&gt;TRUE = 1&lt;br&gt;FALSE = 0</remarks>
      [Model(false)]
      public Boolean IsEnableCentering
      {
         // Each read starts its own retry loop with a counter of zero; attempts used by earlier
         // accessors do not carry over.
         get
         {
            Boolean propertyValue = false;

            // Retry while channel server is not alive..
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
               try
               {
                  // Check channel status...
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                     continue;
                  }

                  // If this call throws CommunicationException or SocketException, propertyValue
                  // keeps its earlier value and the loop tries again while the counter allows.
                  propertyValue = GetChannel().get_IsEnableCentering_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                  break;
               }
               catch (System.ServiceModel.CommunicationException communicationException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
               }
               catch (Exception ex)
               {
                  Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsEnableCentering: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                  throw;
               }
            }

            return propertyValue;
         }

         set
         {
            // The setter opens its scope before checking channel liveness, so the scope exists
            // even when no attempt reaches the server.
            using (var scope = new TransactionScope(SessionInstance))
            {
               // Retry while channel server is not alive..
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
               {
                  try
                  {
                     // Check channel status...
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // Uses the same object id as the getter, so a successful set followed by a
                     // get reads back what the server now holds for this shape.
                     GetChannel().set_IsEnableCentering_Long(
                        OID_Long,
                        value);

                     SessionInstance.IsServiceAlive = true;

                     break;
                  }
                  catch (System.ServiceModel.CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);

                     // Retry, if possible !!
                  }
                  catch (System.Net.Sockets.SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsEnableCentering: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                     throw;
                  }
               }

               // Committing after the loop rather than inside it keeps the break path and the
               // exhausted path to a single commit.
               scope.Commit();
            }
         }
      }


      /// <summary>
      /// Gets or sets the IsReduceOpticalWidth.
      /// </summary><returns>TRUE: Reduzierte Breite bei optischer Bauteilerfassung wird genutzt.; FALSE: Reduzierte Breite bei optischer Bauteilerfassung wird nicht genutzt.</returns>
      /// <remarks>Possible values:&lt;br&gt;TRUE = 1&lt;br&gt;FALSE = 0</remarks>
      [Model(false)]
      public Boolean IsReduceOpticalWidth
      {
         // Read-through accessor with the same retry rules as the other Boolean properties; it has
         // no local state of its own.
         get
         {
            Boolean propertyValue = false;

            // Retry while channel server is not alive..
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
               try
               {
                  // Check channel status...
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                     continue;
                  }

                  // Setting IsServiceAlive to true right after this call means the next accessor
                  // goes straight to the server without consulting ReliableChannelHelper.
                  propertyValue = GetChannel().get_IsReduceOpticalWidth_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                  break;
               }
               catch (System.ServiceModel.CommunicationException communicationException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
               }
               catch (Exception ex)
               {
                  Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsReduceOpticalWidth: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                  throw;
               }
            }

            return propertyValue;
         }

         set
         {
            // The write runs in its own transaction scope; two assignments in a row therefore give
            // two separate commits.
            using (var scope = new TransactionScope(SessionInstance))
            {
               // Retry while channel server is not alive..
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
               {
                  try
                  {
                     // Check channel status...
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // value is passed straight to the server; any check on it is left to the
                     // server side.
                     GetChannel().set_IsReduceOpticalWidth_Long(
                        OID_Long,
                        value);

                     SessionInstance.IsServiceAlive = true;

                     break;
                  }
                  catch (System.ServiceModel.CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);

                     // Retry, if possible !!
                  }
                  catch (System.Net.Sockets.SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     // The logged text names the property, so log entries from the getter and the
                     // setter of this property look the same.
                     Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsReduceOpticalWidth: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                     throw;
                  }
               }

               scope.Commit();
            }
         }
      }


      /// <summary>
      /// Gets or sets the IsCoplanarity.
      /// </summary><returns>TRUE: Koplanaritätskorrektur aktivieren; FALSE: Koplanaritätskorrektur deaktivieren.</returns>
      /// <remarks>Possible values:&lt;br&gt;TRUE = 1&lt;br&gt;FALSE = 0</remarks>
      [Model(false)]
      public Boolean IsCoplanarity
      {
         // Reads the flag from the server each time; if the server is unreachable and the helpers
         // exhaust the attempts, the result is false whatever the server holds.
         get
         {
            Boolean propertyValue = false;

            // Retry while channel server is not alive..
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
               try
               {
                  // Check channel status...
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                     continue;
                  }

                  // Only this call and the liveness check sit inside the try, so an exception from
                  // ReliableChannelHelper.ForceCheckAlive is caught by the same handlers as a
                  // channel error.
                  propertyValue = GetChannel().get_IsCoplanarity_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                  break;
               }
               catch (System.ServiceModel.CommunicationException communicationException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
               }
               catch (Exception ex)
               {
                  Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsCoplanarity: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                  throw;
               }
            }

            return propertyValue;
         }

         set
         {
            // As with the other Boolean setters, there is no early return for an unchanged value
            // and no rollback record, only the transaction scope around the write.
            using (var scope = new TransactionScope(SessionInstance))
            {
               // Retry while channel server is not alive..
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
               {
                  try
                  {
                     // Check channel status...
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // Transfers the new value to the server for this object; the setter ends
                     // without raising any change or business rule notification.
                     GetChannel().set_IsCoplanarity_Long(
                        OID_Long,
                        value);

                     SessionInstance.IsServiceAlive = true;

                     break;
                  }
                  catch (System.ServiceModel.CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);

                     // Retry, if possible !!
                  }
                  catch (System.Net.Sockets.SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsCoplanarity: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                     throw;
                  }
               }

               // The commit follows the loop whether the write succeeded or the attempts ran out
               // without an exception.
               scope.Commit();
            }
         }
      }


      /// <summary>
      /// Gets or sets the LRUNumber.
      /// </summary><value>LRU-Nummer</value>
      [Model(true)]
      public Int32 LRUNumber
      {
         // Unlike the properties above, this getter never contacts the server; it returns the
         // local copy kept in _fieldLRUNumber.
         get
         {
            // The field changes only in the setter below, after a successful server write, or
            // through code that fills or restores it elsewhere in the class.
            return _fieldLRUNumber;
         }

         // Example: with the field at 5, assigning 5 returns at once, while assigning 7 writes 7
         // to the server, records 5 for rollback, stores 7 locally, commits and runs the business
         // rule check.
         set
         {
            // No update event, if old value is same as the new one
            if (_fieldLRUNumber.Equals(value))
            {
               // Returning here skips the server call, the transaction scope, the rollback record
               // and the business rule check, so assigning the current value has no effect at all.
               return;
            }
            
            // The scope spans the server write, the rollback record and the field update, so all
            // three belong to one commit.
            using (var scope = new TransactionScope(SessionInstance))
            {
               // Retry while channel server is not alive..
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
               {
                  // Order matters inside the try: the server is written first, then the old field
                  // value is handed to RollbackManager, then the field is overwritten. If the
                  // server call throws, neither the rollback entry nor the field change happens,
                  // and RollbackManager must be called before the assignment so it sees the old
                  // value.
                  try
                  {
                     // Check channel status...
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // Set the new LRUNumber (as Int32) to the Server
                     GetChannel().set_LRUNumber_Long(
                        OID_Long,
                        value);

                     // Save the Undo-Value
                     RollbackManager.Set(_fieldLRUNumber, PropertyId.ComponentShape_LRUNumber, this);

                     // Set the field to the new value
                     _fieldLRUNumber = value;

                     // Only reached after the server write, the rollback record and the field
                     // update have all returned normally.
                     SessionInstance.IsServiceAlive = true;

                     break;
                  }
                  catch (System.ServiceModel.CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);

                     // Retry, if possible !!
                  }
                  catch (System.Net.Sockets.SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     // A non-communication exception after the server write but before the field
                     // update would leave the local field at its old value while the server
                     // already holds the new one.
                     Common.Proxy.Logging.Logger.DoLog("ComponentShape:int LRUNumber: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                     throw;
                  }
               }

               // If the attempts run out without a successful write, the commit still runs, but
               // the field keeps its old value because the update inside the try was never
               // reached.
               scope.Commit();
            }
            
            // Runs after the scope is disposed, so the business rule check sees the committed
            // state; it runs on every non-equal assignment that does not throw, including one
            // whose attempts ran out and left the field unchanged.
            OnBusinessRuleCheckSetLRUNumber();
         }
      }

      /// <summary>
      /// Gets or sets the TotalNumberOfLeads.
      /// </summary><value>Gesamtanzahl der Anschlüsse</value>
      [Model(false), Documentation("This property should only be use by the component shape wizard.")]
      public Int32 TotalNumberOfLeads
      {
         // Not cached: each read asks the server, so the count reflects the server's current state
         // for this shape; if no attempt succeeds the result is 0.
         get
         {
            Int32 propertyValue = 0;

            // Retry while channel server is not alive..
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
               try
               {
                  // Check channel status...
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                     continue;
                  }

                  // The server value is returned as Int32 without range checks; zero can mean
                  // either a real count of zero or a read that never succeeded.
                  propertyValue = GetChannel().get_TotalNumberOfLeads_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                  break;
               }
               catch (System.ServiceModel.CommunicationException communicationException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
               }
               catch (Exception ex)
               {
                  Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfLeads: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                  throw;
               }
            }

            return propertyValue;
         }

         // Writes the count straight to the server, with no local field, no equality check and no
         // rollback record, unlike LRUNumber.
         set
         {
            using (var scope = new TransactionScope(SessionInstance))
            {
               // Retry while channel server is not alive..
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
               {
                  try
                  {
                     // Check channel status...
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // The same value is written again on each retry attempt, since the loop
                     // resends it after a communication error.
                     GetChannel().set_TotalNumberOfLeads_Long(
                        OID_Long,
                        value);

                     SessionInstance.IsServiceAlive = true;

                     break;
                  }
                  catch (System.ServiceModel.CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);

                     // Retry, if possible !!
                  }
                  catch (System.Net.Sockets.SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfLeads: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                     throw;
                  }
               }

               scope.Commit();
            }
         }
      }


      /// <summary>
      /// Gets or sets the TotalNumberOfBalls.
      /// </summary><value>Gesamtanzahl der Anschlusskugeln</value>
      [Model(false), Documentation("This property should only be use by the component shape wizard.")]
      public Int32 TotalNumberOfBalls
      {
         // Same read-through rules as TotalNumberOfLeads; a failed series of attempts gives 0.
         get
         {
            Int32 propertyValue = 0;

            // Retry while channel server is not alive..
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
               try
               {
                  // Check channel status...
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                     continue;
                  }

                  // Each attempt calls GetChannel again, so a channel replaced during the retries
                  // is used on the next try.
                  propertyValue = GetChannel().get_TotalNumberOfBalls_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                  break;
               }
               catch (System.ServiceModel.CommunicationException communicationException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
               }
               catch (Exception ex)
               {
                  Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfBalls: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                  throw;
               }
            }

            return propertyValue;
         }

         // The write path matches TotalNumberOfLeads: one transaction scope, retries on
         // communication errors, commit after the loop.
         set
         {
            using (var scope = new TransactionScope(SessionInstance))
            {
               // Retry while channel server is not alive..
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
               {
                  try
                  {
                     // Check channel status...
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     GetChannel().set_TotalNumberOfBalls_Long(
                        OID_Long,
                        value);

                     SessionInstance.IsServiceAlive = true;

                     break;
                  }
                  catch (System.ServiceModel.CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);

                     // Retry, if possible !!
                  }
                  catch (System.Net.Sockets.SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfBalls: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                     throw;
                  }
               }

               // Commits whether or not a write reached the server, as long as no exception
               // escaped the loop.
               scope.Commit();
            }
         }
      }


      /// <summary>
      /// Gets the Is01005.
      /// </summary><returns>TRUE wenn die Breite eines Bauteileinstiegs 0.10mm oder kleiner ist. Pitch0201 muss auch mitübergeben werden, da die Abfrage sonst zu polig ist (Aufrufe != 1 pro Package!)</returns>
      /// <remarks>Possible values:&lt;br&gt;TRUE = 1&lt;br&gt;FALSE = 0</remarks>
      [Model(false)]
      public Boolean Is01005
      {
         // Read-only: there is no setter, so the value can only be changed on the server side, and
         // reads use no transaction scope.
         get
         {
            Boolean propertyValue = false;

            // Retry while channel server is not alive..
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
               try
               {
                  // Check channel status...
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                     continue;
                  }

                  // Queried fresh on every access; callers reading it in a loop pay one server
                  // round trip per read.
                  propertyValue = GetChannel().get_Is01005_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                  break;
               }
               catch (System.ServiceModel.CommunicationException communicationException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
               }
               catch (Exception ex)
               {
                  Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool Is01005: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                  throw;
               }
            }

            // False if no attempt succeeded, so a false result does not by itself prove the server
            // answered.
            return propertyValue;
         }
      }


      /// <summary>
      /// Gets or sets the Is0201.
      /// </summary><returns>TRUE wenn die Breite eines Bauteileinstiegs 0.6mm oder kleiner ist. Pitch0201 muss auch mitübergeben werden, da die Abfrage sonst zu polig ist (Aufrufe != 1 pro Package!)</returns>
      /// <remarks>Possible values:&lt;br&gt;TRUE = 1&lt;br&gt;FALSE = 0</remarks>
      [Model(false)]
      public Boolean Is0201
      {
         // Unlike Is01005, this flag has a setter, so callers can both query and change it through
         // the proxy.
         get
         {
            Boolean propertyValue = false;

            // Retry while channel server is not alive..
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
               try
               {
                  // Check channel status...
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                     continue;
                  }

                  propertyValue = GetChannel().get_Is0201_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                  break;
               }
               catch (System.ServiceModel.CommunicationException communicationException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
               }
               catch (Exception ex)
               {
                  Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool Is0201: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                  throw;
               }
            }

            return propertyValue;
         }

         // The setter does not read the current value first, so it does not matter whether the
         // getter was called before it.
         set
         {
            using (var scope = new TransactionScope(SessionInstance))
            {
               // Retry while channel server is not alive..
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
               {
                  try
                  {
                     // Check channel status...
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // Sends the new flag to the server; Is01005 is not touched here, and any link
                     // between the two flags exists only on the server.
                     GetChannel().set_Is0201_Long(
                        OID_Long,
                        value);

                     SessionInstance.IsServiceAlive = true;

                     break;
                  }
                  catch (System.ServiceModel.CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);

                     // Retry, if possible !!
                  }
                  catch (System.Net.Sockets.SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool Is0201: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                     throw;
                  }
               }

               // Single commit point for the whole retry loop, reached both after success and
               // after the helpers end the attempts.
               scope.Commit();
            }
         }
      }


      /// <summary>
      /// Gets the CalculatedMass.
      /// </summary><value>Calculated mass (gross-mass).</value>
      [Model(false)]
      public Double CalculatedMass
      {
         // Read-only value fetched from the server on each access, with the same retry rules as
         // the other getters and no transaction scope.
         get
         {
            // Stays 0 when every attempt fails without a throw, so callers cannot tell a mass of
            // zero from an unreachable server by this value alone.
            Double propertyValue = 0;

            // Retry while channel server is not alive..
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
               try
               {
                  // Check channel status...
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                     continue;
                  }

                  // The channel result is explicitly cast to Double before it is stored; the
                  // session is marked alive only after the call and the cast have both completed.
                  propertyValue = (Double)GetChannel().get_CalculatedMass_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                  break;
               }
               catch (System.ServiceModel.CommunicationException communicationException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
               }
               catch (Exception ex)
               {
                  Common.Proxy.Logging.Logger.DoLog("ComponentShape:double CalculatedMass: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                  throw;
               }
            }

            // Returns either the converted server value or the initial 0.
            return propertyValue;
         }
      }
   }
}
