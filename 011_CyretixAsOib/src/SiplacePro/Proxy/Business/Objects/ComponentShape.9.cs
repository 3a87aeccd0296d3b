/*
 * Exposes properties of a component shape held by a remote service, each addressed by OID through
 * GetChannel(). Most properties are pass-throughs: every get and every set is a fresh service
 * call, and nothing is stored locally. LRUNumber, PickupForce and Force keep a local field
 * instead, which their getters return without a call. Their setters skip unchanged values, write
 * to the service, record the old value in RollbackManager and then update the field. Every service
 * call uses the same retry loop, bounded by SessionInstance.MaxNumberOfRetryAttempts, and setters
 * run that loop inside a TransactionScope that is committed afterwards.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;

    public sealed partial class ComponentShape : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IObject, IProxy, IRestrictionObjectBase, IUndo
    {
        ///<summary>
        ///Gets and sets the IsReduceOpticalWidth property.
        ///</summary>
        ///<value>
        /// Of type <see cref="bool" /> .
        /// </value>
        [Model(false)]
        public bool IsReduceOpticalWidth
        {
            // Reads the flag from the service on every access. No local copy exists, so each read
            // costs a round trip, and two reads can differ if the server value changes in between.
            get
            {
                // Stays false unless a call succeeds. If the loop gives up, or never runs because
                // MaxNumberOfRetryAttempts is zero or negative, the caller gets false with no
                // exception, which looks the same as a real false from the server.
                bool retVal = false;

                // This loop never increments the counter itself; it only changes through the ref
                // argument passed to ForceCheckAlive and HandleCommunicationError. So the loop
                // ends in one of three ways: the break after a successful call, a rethrow, or
                // those helpers pushing the counter up to the session limit.
                int numberOfAttemptsDone = 0;
                while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is still available - force a check if it's not
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            // When the session is flagged dead and is not initializing, this
                            // iteration makes no service call. It hands the counter to
                            // ForceCheckAlive and loops again, so the real call waits for a later
                            // pass where the flag reads alive or the session is initializing.
                            // During initialization the call is tried even while the flag is
                            // false.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                        }
                        else
                        {
                            // GetChannel() is called again on each attempt, so a retry after a
                            // communication error uses whatever channel it returns at that moment.
                            // OID selects this shape on the server.
                            retVal = GetChannel().get_IsReduceOpticalWidth(OID);

                            // service call succeeded, so make sure that the service alive flag is set appropriately
                            SessionInstance.IsServiceAlive = true;
                            // Ends the loop so the value just read is returned. A successful call
                            // does not advance the counter, so without this break the read would
                            // repeat for as long as the calls keep succeeding.
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication failures are absorbed here and the loop goes on. Whether
                        // another attempt follows depends on what HandleCommunicationError does
                        // with the counter it receives by reference.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        // SocketException gets the same retry treatment as CommunicationException.
                        // Both specific catches must stay above the general Exception catch,
                        // because the compiler rejects a specific catch placed after a catch that
                        // already covers its type.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception ends the retry loop at once. It is logged at Error
                        // level with the type and property name in the message, and the bare throw
                        // rethrows the same exception object with its original stack trace.
                        Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsReduceOpticalWidth: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // Reached either after the break, holding the server value, or after the counter
                // reached the limit, holding the initial false.
                return retVal;
            }
            // Every assignment goes to the service, even when the value equals the current one,
            // because there is no local copy to compare against. Each assignment opens its own
            // TransactionScope on SessionInstance.
            set
            {
                // Transaction handling
                using (TransactionScope tops = new TransactionScope(SessionInstance))
                {
                    // All attempts run inside the one scope opened above, so a retried write does
                    // not open a second scope.
                    int numberOfAttemptsDone = 0;
                    while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is still available - force a check if it's not
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                // As in the getter, a dead flag outside initialization means this
                                // pass sends nothing and only asks ForceCheckAlive to re-check,
                                // with the counter passed by reference.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                            }
                            else
                            {
                                // Nothing is cached after the write, so the next read of
                                // IsReduceOpticalWidth fetches the value back from the server.
                                GetChannel().set_IsReduceOpticalWidth(OID, value);

                                // service call succeeded, so make sure that the service alive flag is set appropriately
                                SessionInstance.IsServiceAlive = true;
                                // A successful set does not advance the counter, so without this
                                // break the same value would be sent again and again.
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Rethrowing here skips tops.Commit(), while the using block still
                            // disposes the scope as the exception leaves it.
                            Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsReduceOpticalWidth: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // Commit runs whenever the loop exits without an exception. That includes the
                    // case where the counter ran out before any write succeeded, so reaching this
                    // line does not by itself mean the value reached the service.
                    tops.Commit();
                }
            }
        }

        ///<summary>
        ///Gets and sets the IsCoplanarity property.
        ///</summary>
        ///<value>
        /// Of type <see cref="bool" /> .
        /// </value>
        [Model(false)]
        public bool IsCoplanarity
        {
            // Follows the same read pattern as IsReduceOpticalWidth but calls get_IsCoplanarity.
            // False is both a possible server answer and the result when no attempt succeeds.
            get
            {
                bool retVal = false;

                int numberOfAttemptsDone = 0;
                while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is still available - force a check if it's not
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            // When the session is flagged dead outside initialization, this pass
                            // only triggers the alive check and makes no coplanarity call.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                        }
                        else
                        {
                            // Fetched fresh on each access. This class keeps no copy of the
                            // coplanarity flag.
                            retVal = GetChannel().get_IsCoplanarity(OID);

                            // service call succeeded, so make sure that the service alive flag is set appropriately
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // A failed attempt is handed to the helper along with the shared counter.
                        // Whether the loop tries again depends on the counter value afterwards.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // The log text names IsCoplanarity, which distinguishes this failure from
                        // the identical loops around it.
                        Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsCoplanarity: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return retVal;
            }
            // This setter has no equality check: writing the current value again still opens a
            // transaction and calls set_IsCoplanarity.
            set
            {
                // Transaction handling
                using (TransactionScope tops = new TransactionScope(SessionInstance))
                {
                    int numberOfAttemptsDone = 0;
                    while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is still available - force a check if it's not
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                            }
                            else
                            {
                                // After this write returns, the value lives only on the server.
                                // There is no field to update and no rollback record is made.
                                GetChannel().set_IsCoplanarity(OID, value);

                                // service call succeeded, so make sure that the service alive flag is set appropriately
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // An unexpected exception leaves through the using block, so
                            // tops.Commit() below is skipped for this assignment.
                            Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsCoplanarity: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // Also runs when every attempt failed with a communication error, because the
                    // loop then simply ends without throwing.
                    tops.Commit();
                }
            }
        }

        ///<summary>
        ///Gets and sets the LRUNumber property.
        ///</summary>
        ///<value>
        /// Of type <see cref="int" /> .
        /// </value>
        [Model(true)]
        public int LRUNumber
        {
            // Unlike the pass-through properties, this getter makes no service call. It returns
            // _fieldLRUNumber, which in this file only the setter below assigns.
            get
            {
                return _fieldLRUNumber;
            }
            set
            {
                // Assigning the value already held returns here, before any transaction, service
                // call, rollback record or business rule check. For example, with _fieldLRUNumber
                // at 5, setting 5 does nothing, while setting 7 goes on to the write.
                if (_fieldLRUNumber.Equals(value))
                {
                    return;
                }

                // Transaction handling
                using (TransactionScope tops = new TransactionScope(SessionInstance))
                {
                    int numberOfAttemptsDone = 0;
                    while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is still available - force a check if it's not
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                // While this branch is taken, the local field is left alone, so
                                // the cached number keeps matching what was last written
                                // successfully.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                            }
                            else
                            {
                                // The order matters. The service is written first, and only if
                                // that call returns do RollbackManager and the field change. If
                                // set_LRUNumber throws, both the field and the rollback history
                                // stay as they were, so the local copy never gets ahead of the
                                // server.
                                GetChannel().set_LRUNumber(OID, value);
                                // The old field value is passed here, read before the next line
                                // overwrites it. With the field at 5 and value 7, RollbackManager
                                // gets 5 under PropertyId.ComponentShape_LRUNumber, and the field
                                // then becomes 7.
                                RollbackManager.Set(_fieldLRUNumber, PropertyId.ComponentShape_LRUNumber, this);
                                // Updated only inside the success branch, so after a run of failed
                                // attempts the getter still returns the previous number.
                                _fieldLRUNumber = value;

                                // service call succeeded, so make sure that the service alive flag is set appropriately
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the loop after the server write, the rollback record and
                                // the field update have all happened, in that order.
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Logged and rethrown; the field keeps its old value whenever
                            // set_LRUNumber itself was the call that threw.
                            Common.Proxy.Logging.Logger.DoLog("ComponentShape:int LRUNumber: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // If the attempts ran out, this still commits, even though nothing was written
                    // and the field kept its old value.
                    tops.Commit();
                }

                // Runs only after the using block has committed and disposed the scope. It also
                // runs when the attempts ran out without a write, but not after the early return
                // for an unchanged value or when an exception escapes. LRUNumber is the only
                // property in this file with such a hook.
                OnBusinessRuleCheckSetLRUNumber();
            }
        }

        ///<summary>
        ///Gets and sets the TotalNumberOfLeads property.
        ///</summary>
        ///<value>
        /// Of type <see cref="int" /> .
        /// </value>
        [Documentation("This property should only be use by the component shape wizard.")]
        [Model(false)]
        public int TotalNumberOfLeads
        {
            // Read fresh from the service on each access. The result is 0 when no attempt
            // succeeds, which is the same as a server-reported count of zero.
            get
            {
                int retVal = 0;

                int numberOfAttemptsDone = 0;
                while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is still available - force a check if it's not
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            // No count is fetched on this pass; the loop relies on ForceCheckAlive
                            // and the counter it updates by reference.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                        }
                        else
                        {
                            // The count comes straight from get_TotalNumberOfLeads, with no
                            // validation or caching in this proxy.
                            retVal = GetChannel().get_TotalNumberOfLeads(OID);

                            // service call succeeded, so make sure that the service alive flag is set appropriately
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfLeads: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return retVal;
            }
            // Has no unchanged-value check and no local field. Each assignment is a transactional
            // service write, and the new count is visible only through the next read from the
            // server.
            set
            {
                // Transaction handling
                using (TransactionScope tops = new TransactionScope(SessionInstance))
                {
                    int numberOfAttemptsDone = 0;
                    while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is still available - force a check if it's not
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                            }
                            else
                            {
                                // The count is sent exactly as given; this setter makes no check
                                // for negative values.
                                GetChannel().set_TotalNumberOfLeads(OID, value);

                                // service call succeeded, so make sure that the service alive flag is set appropriately
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfLeads: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // Commits after the loop whether or not a write succeeded, as long as no
                    // unexpected exception escaped.
                    tops.Commit();
                }
            }
        }

        ///<summary>
        ///Gets and sets the TotalNumberOfBalls property.
        ///</summary>
        ///<value>
        /// Of type <see cref="int" /> .
        /// </value>
        [Documentation("This property should only be use by the component shape wizard.")]
        [Model(false)]
        public int TotalNumberOfBalls
        {
            // Mirrors TotalNumberOfLeads for balls. Each read is a service call, and 0 is returned
            // when all attempts fail.
            get
            {
                int retVal = 0;

                int numberOfAttemptsDone = 0;
                while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is still available - force a check if it's not
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                        }
                        else
                        {
                            // Fresh value per access; callers that need the same count several
                            // times pay a round trip for each read.
                            retVal = GetChannel().get_TotalNumberOfBalls(OID);

                            // service call succeeded, so make sure that the service alive flag is set appropriately
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfBalls: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return retVal;
            }
            // Writes unconditionally inside a new transaction scope, just like the leads setter.
            set
            {
                // Transaction handling
                using (TransactionScope tops = new TransactionScope(SessionInstance))
                {
                    int numberOfAttemptsDone = 0;
                    while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is still available - force a check if it's not
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                            }
                            else
                            {
                                // After this call the only copy of the ball count is on the
                                // server.
                                GetChannel().set_TotalNumberOfBalls(OID, value);

                                // service call succeeded, so make sure that the service alive flag is set appropriately
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfBalls: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // Reached after a successful write or after the attempts ran out; only an
                    // unexpected exception prevents the commit.
                    tops.Commit();
                }
            }
        }

        ///<summary>
        ///Gets the Is01005 property.
        ///</summary>
        ///<value>
        /// Of type <see cref="bool" /> .
        /// </value>
        [Model(false)]
        public bool Is01005
        {
            // Get-only: this class offers no way to write this flag. Each read is a service round
            // trip.
            get
            {
                // Returned unchanged, as false, if the loop ends without a successful call.
                bool retVal = false;

                int numberOfAttemptsDone = 0;
                while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is still available - force a check if it's not
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                        }
                        else
                        {
                            // Called on every read, so the flag reflects the server's current
                            // state rather than a value captured earlier.
                            retVal = GetChannel().get_Is01005(OID);

                            // service call succeeded, so make sure that the service alive flag is set appropriately
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool Is01005: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return retVal;
            }
        }

        ///<summary>
        ///Gets and sets the Is0201 property.
        ///</summary>
        ///<value>
        /// Of type <see cref="bool" /> .
        /// </value>
        [Model(false)]
        public bool Is0201
        {
            // Is0201 has a setter while Is01005 does not. Its getter still reads from the service
            // on each access.
            get
            {
                bool retVal = false;

                int numberOfAttemptsDone = 0;
                while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is still available - force a check if it's not
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                        }
                        else
                        {
                            // False here may be a real server answer or the default left after
                            // failed attempts.
                            retVal = GetChannel().get_Is0201(OID);

                            // service call succeeded, so make sure that the service alive flag is set appropriately
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool Is0201: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return retVal;
            }
            // Each assignment opens a transaction and calls set_Is0201, even when the value is
            // unchanged.
            set
            {
                // Transaction handling
                using (TransactionScope tops = new TransactionScope(SessionInstance))
                {
                    int numberOfAttemptsDone = 0;
                    while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is still available - force a check if it's not
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                            }
                            else
                            {
                                // The flag is not stored locally, so a following read goes back to
                                // the server for it.
                                GetChannel().set_Is0201(OID, value);

                                // service call succeeded, so make sure that the service alive flag is set appropriately
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool Is0201: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // Commits once the loop ends without an exception; that is not proof that
                    // set_Is0201 succeeded.
                    tops.Commit();
                }
            }
        }

        ///<summary>
        ///Gets the CalculatedMass property.
        ///</summary>
        ///<value>
        /// Of type <see cref="double" /> .
        /// </value>
        [Model(false)]
        public double CalculatedMass
        {
            // Get-only double fetched on each access. 0 is returned both for a server value of 0
            // and when all attempts fail, so callers cannot tell the two apart from the value
            // alone.
            get
            {
                double retVal = 0;

                int numberOfAttemptsDone = 0;
                while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is still available - force a check if it's not
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                        }
                        else
                        {
                            // The value comes from get_CalculatedMass on the server; no arithmetic
                            // on it happens in this proxy.
                            retVal = GetChannel().get_CalculatedMass(OID);

                            // service call succeeded, so make sure that the service alive flag is set appropriately
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ComponentShape:double CalculatedMass: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return retVal;
            }
        }

        ///<summary>
        ///Gets the Mass property.
        ///</summary>
        ///<value>
        /// Of type <see cref="double" /> .
        /// </value>
        [Model(false)]
        public double Mass
        {
            // Get-only like CalculatedMass and read remotely on every access, with 0 as the
            // fallback when the loop gives up.
            get
            {
                double retVal = 0;

                int numberOfAttemptsDone = 0;
                while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is still available - force a check if it's not
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                        }
                        else
                        {
                            // Fetched per call. Reading Mass and CalculatedMass one after the
                            // other makes two separate service calls, each with its own retry
                            // loop.
                            retVal = GetChannel().get_Mass(OID);

                            // service call succeeded, so make sure that the service alive flag is set appropriately
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ComponentShape:double Mass: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return retVal;
            }
        }

        ///<summary>
        ///Gets the Volume property.
        ///</summary>
        ///<value>
        /// Of type <see cref="double" /> .
        /// </value>
        [Model(false)]
        public double Volume
        {
            // Get-only and remote, following the same retry and fallback rules as Mass.
            get
            {
                double retVal = 0;

                int numberOfAttemptsDone = 0;
                while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is still available - force a check if it's not
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                        }
                        else
                        {
                            // No caching: repeated reads of Volume each go through GetChannel()
                            // again.
                            retVal = GetChannel().get_Volume(OID);

                            // service call succeeded, so make sure that the service alive flag is set appropriately
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ComponentShape:double Volume: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return retVal;
            }
        }

        ///<summary>
        ///Gets and sets the PickupForce property.
        ///</summary>
        ///<value>
        /// Of type <see cref="double" /> .
        /// </value>
        [DefaultValue(2)]
        [Documentation("Vacuum force to pick up a component from a feeder (for 0201 components).")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0.5, 15)]
        public double PickupForce
        {
            // Returns the cached field without a service call. In this file [Model(true)] marks
            // exactly the three cached properties, PickupForce, LRUNumber and Force, while every
            // pass-through property carries [Model(false)].
            get
            {
                return _fieldPickupForce;
            }
            set
            {
                // double.Equals compares values exactly, so 2.0 against 2.0000001 counts as a
                // change and triggers a full write. NaN compared with a stored NaN counts as equal
                // and returns early.
                if (_fieldPickupForce.Equals(value))
                {
                    return;
                }

                // Transaction handling
                using (TransactionScope tops = new TransactionScope(SessionInstance))
                {
                    int numberOfAttemptsDone = 0;
                    while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is still available - force a check if it's not
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                            }
                            else
                            {
                                // The value is sent as given; this setter makes no comparison
                                // against the 0.5 to 15 bounds in RangeValue.
                                GetChannel().set_PickupForce(OID, value);
                                // Records the previous force before it is overwritten. For
                                // example, with the field at 2 and value 3.5, the rollback entry
                                // holds 2 under PropertyId.ComponentShape_PickupForce, and the
                                // field becomes 3.5.
                                RollbackManager.Set(_fieldPickupForce, PropertyId.ComponentShape_PickupForce, this);
                                // Assigned only after the server write and the rollback record
                                // succeed, so a throwing set_PickupForce leaves the field
                                // unchanged.
                                _fieldPickupForce = value;

                                // service call succeeded, so make sure that the service alive flag is set appropriately
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("ComponentShape:double PickupForce: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // No business rule check follows this commit, unlike in the LRUNumber setter.
                    tops.Commit();
                }
            }
        }

        /// <summary>
        /// Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.In case PlacementForceSetting is set to Standard this property will return 2.0 N.In case PlacementForceSetting is set to VeryLowForce this property will return 0.5 N. In case the special placement process is set to touch less or spring, the force will always be 0.0 N
        /// </summary>
        /// <value>
        /// Of type <see cref="double" /> .
        /// </value>
        [DefaultValue(2)]
        [Documentation("Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.In case PlacementForceSetting is set to Standard this property will return 2.0 N.In case PlacementForceSetting is set to VeryLowForce this property will return 0.5 N. In case the special placement process is set to touch less or spring, the force will always be 0.0 N")]
        [Model(true)]
        [RangeValue(0, 100)]
        public double Force
        {
            // Returns _fieldForce exactly as stored and computes nothing from
            // PlacementForceSetting or the placement process. Any 2.0, 0.5 or 0.0 values described
            // above therefore have to be in the field already when it is read.
            get
            {
                return _fieldForce;
            }
            set
            {
                // Same early return as PickupForce: an unchanged force opens no transaction, sends
                // nothing and creates no rollback entry.
                if (_fieldForce.Equals(value))
                {
                    return;
                }

                // Transaction handling
                using (TransactionScope tops = new TransactionScope(SessionInstance))
                {
                    int numberOfAttemptsDone = 0;
                    while (numberOfAttemptsDone < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is still available - force a check if it's not
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemptsDone);
                            }
                            else
                            {
                                // RangeValue allows 0 to 100 here, but the setter passes the value
                                // on without checking it against that range.
                                GetChannel().set_Force(OID, value);
                                // Must read _fieldForce before the next line replaces it. Swapping
                                // the two lines would record the new value as the one to roll back
                                // to.
                                RollbackManager.Set(_fieldForce, PropertyId.ComponentShape_Force, this);
                                // From here on the getter returns the new force without asking the
                                // server.
                                _fieldForce = value;

                                // service call succeeded, so make sure that the service alive flag is set appropriately
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemptsDone, exception, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("ComponentShape:double Force: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // The last step of the setter. As with PickupForce, no business rule check
                    // runs afterwards.
                    tops.Commit();
                }
            }
        }
    }
}
