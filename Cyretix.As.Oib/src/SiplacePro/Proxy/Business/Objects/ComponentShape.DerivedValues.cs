/*
 * Exposes component shape attributes as properties whose values are read from or written to a
 * remote service channel, keyed by the object's OID_Long. Each remote accessor opens a named
 * context scope, and setters also open a TransactionScope on the session. It then takes LockObject
 * and loops on the channel call until a call succeeds, an unexpected exception is rethrown, or
 * numberOfRetries reaches SessionInstance.MaxNumberOfRetryAttempts. Communication and socket
 * failures, and a session that is neither alive nor initializing, go to ReliableChannelHelper with
 * the counter passed by ref. LRUNumber alone keeps a local copy, skips unchanged writes, records
 * the prior value with RollbackManager and runs a business-rule check afterwards; the other
 * properties go to the server on every access.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System; 
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    #region Class ComponentShape

    /// <summary>
    /// Represents the Component Shape.
    /// </summary>
    public sealed partial class ComponentShape: 
		    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,
		    IRestrictionObjectBase,
		    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy,
		    System.Runtime.Serialization.IDeserializationCallback,
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo,
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject
	{
        #region Properties
		    
		    /// <summary>
		    /// Gets or sets the IsCoplanarity
		    /// </summary>
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public System.Boolean IsCoplanarity
		    {
		    	// Sends the new flag straight to the server. No local field is kept and no
		    	// rollback entry is recorded, so every assignment, even of the current value,
		    	// costs a round trip inside a transaction.
		    	set
		        {
                    // The using block disposes the named context scope on every exit, including
                    // when an exception is rethrown below, so the label covers the transaction,
                    // the retries and the commit.
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool IsCoplanarity"))
                    {
                        // The transaction is opened before the lock is taken and disposed after
                        // the lock is released, so the lock is held only around the channel
                        // attempts, not around transaction creation or commit.
                        using (TransactionScope __transaction = new TransactionScope(SessionInstance))
                        {
                            // The counter starts at zero for each assignment, so failures from
                            // earlier accesses never carry over. The loop never increments it
                            // itself; only the ReliableChannelHelper calls, which receive it by
                            // ref, can move it toward the limit.
                            Int32 numberOfRetries = 0;
                            // Holding LockObject for the whole retry loop serializes the channel
                            // calls made through this object and its updates to the session's
                            // alive flag, so two threads cannot interleave attempts on the same
                            // shape.
                            lock (LockObject)
                            {
                                // With a limit of 3, the loop repeats until a call succeeds or the
                                // helpers have raised numberOfRetries to 3. A limit of zero or
                                // less means the body never runs and no value is sent.
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // The channel is used when the service is marked alive or
                                        // the session is still initializing. During initialization
                                        // the call is attempted even though IsServiceAlive may
                                        // still be false.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            // Hands control to the helper instead of calling the
                                            // channel. The loop then tests the counter again, so
                                            // whether another attempt follows depends on what the
                                            // helper did to numberOfRetries and to the session.
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            // GetChannel() is called on each attempt rather than
                                            // once before the loop, so a retry uses whatever
                                            // channel is current at that moment.
                                            GetChannel().set_IsCoplanarity_Long(OID_Long, value);
                                            // Set only after the call returned without throwing,
                                            // so a successful write also records that the service
                                            // answered, and later accessors skip the alive-check
                                            // branch.
                                            SessionInstance.IsServiceAlive = true;

                                            // Leaves the retry loop on the first success. Without
                                            // it, the same value would be sent again until the
                                            // counter reached the limit.
                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        // Communication failures are not rethrown here. The helper
                                        // gets the counter by ref and the session, and the loop
                                        // continues unless the helper throws or raises the counter
                                        // to the limit.
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        // Socket errors take the same path as WCF communication
                                        // errors, so both kinds of transport failure count against
                                        // the same retry budget.
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any other exception is logged at error level and
                                        // rethrown with a bare throw, which keeps the original
                                        // stack trace. Control then leaves the using block before
                                        // Commit is reached.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsCoplanarity: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }

                            // Commit runs outside the lock, so other threads may begin their own
                            // attempts on this object while the transaction finishes.
                            __transaction.Commit();
                        }
                    }
		        }
		    	// Reads the flag from the server on each access. Nothing is cached, so two
		    	// consecutive reads may differ if the server-side value changes between them.
		    	get
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool IsCoplanarity"))
                    {
                        // false is what the caller gets whenever no call succeeds: a null session,
                        // a limit of zero, or all attempts used up.
                        System.Boolean value = false;
                        Int32 numberOfRetries = 0;

                        // Unlike the setter, the getter checks for a missing session and returns
                        // false without touching any SessionInstance member.
                        if (SessionInstance != null)
                        {
                            // Reads open no transaction; only the lock guards the retry loop.
                            lock (LockObject)
                            {
                                // The loop condition is the same as in the setter, so a read is
                                // bounded by the same MaxNumberOfRetryAttempts as a write.
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            // The server value replaces the default only here, and
                                            // the loop breaks right after, so the result is that
                                            // of the first successful call.
                                            value = GetChannel().get_IsCoplanarity_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsCoplanarity: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        // Rethrowing leaves the getter without returning, so
                                        // callers see the original exception rather than a false
                                        // result.
                                        throw;
                                    }
                                }
                            }
                        }

                        return value;
                    }
		    	}
		    }
		
			/// <summary>
		    /// Gets or sets the IsPickupAngleAutoCorrection
		    /// </summary>
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public System.Boolean IsPickupAngleAutoCorrection
		    {
		    	// Follows the same transaction, lock and retry path as the IsCoplanarity setter,
		    	// differing only in the channel method and the log label. The pattern is written
		    	// out inline in each accessor, so a change to the retry handling has to be
		    	// repeated in each one.
		    	set
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool IsPickupAngleAutoCorrection"))
                    {
                        using (TransactionScope __transaction = new TransactionScope(SessionInstance))
                        {
                            Int32 numberOfRetries = 0;
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            // The value is sent as given, with no comparison
                                            // against the current server value beforehand.
                                            GetChannel().set_IsPickupAngleAutoCorrection_Long(OID_Long, value);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        // The log text names this property, so the entry points to
                                        // the accessor that failed, while the exception itself
                                        // propagates unchanged.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsPickupAngleAutoCorrection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }

                            __transaction.Commit();
                        }
                    }
		        }
		    	// A false result is ambiguous: it can be the server's value or the default left
		    	// when no call succeeded, and callers cannot tell the two apart from the result
		    	// alone.
		    	get
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool IsPickupAngleAutoCorrection"))
                    {
                        System.Boolean value = false;
                        Int32 numberOfRetries = 0;

                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            value = GetChannel().get_IsPickupAngleAutoCorrection_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsPickupAngleAutoCorrection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                        }

                        return value;
                    }
		    	}
		    }
		
			/// <summary>
		    /// Gets or sets the LRUNumber
		    /// </summary>
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
			public System.Int32 LRUNumber
		    {
		    	// The only cached, rollback-aware property here. It compares against
		    	// _fieldLRUNumber first, then writes to the server, records the old value for
		    	// undo, updates the cache, and finally runs a business-rule check.
		    	set
                {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int LRUNumber"))
                    {
                        // Equal values return at once, with no transaction, server call, rollback
                        // entry or business-rule check. For example, with _fieldLRUNumber = 7,
                        // assigning 7 does nothing, while assigning 9 takes the full path.
                        if (_fieldLRUNumber.Equals(value))
                            return;

                        // The transaction is created only after a real change is known, so
                        // unchanged assignments never open one.
                        using (TransactionScope __transaction = new TransactionScope(SessionInstance))
                        {
                            Int32 numberOfRetries = 0;
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            // The server is written first. If this call throws,
                                            // the rollback entry and the cache below stay
                                            // untouched, so the local value never gets ahead of
                                            // the server.
                                            GetChannel().set_LRUNumber_Long(OID_Long, value);
                                            // Records the value being replaced before the field is
                                            // overwritten. With the cache at 7 and a new value of
                                            // 9, the rollback call receives 7 under
                                            // PropertyId.ComponentShape_LRUNumber for this object;
                                            // swapping this line with the next would pass 9
                                            // instead.
                                            RollbackManager.Set(_fieldLRUNumber, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_LRUNumber, this);
                                            // The cache is updated inside the lock and only after
                                            // a successful server write, so the getter reflects
                                            // the last value the server accepted through this
                                            // setter.
                                            _fieldLRUNumber = value;
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Rethrowing here also skips
                                        // OnBusinessRuleCheckSetLRUNumber, because control leaves
                                        // the using blocks before that call.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int LRUNumber: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }

                            // Committed after the cache already holds the new value and the
                            // rollback entry is in place.
                            __transaction.Commit();
                        }
                        // Runs outside the transaction, after it has been committed and disposed,
                        // and only when the value differed from the cache and no exception escaped
                        // the loop.
                        OnBusinessRuleCheckSetLRUNumber();
                    }
		    	}
		     	// Returns the cached field with no server call, lock or context scope. It is
		     	// cheap, but it reflects the value last stored in _fieldLRUNumber, not a fresh
		     	// server read.
		     	get
                {
                    return _fieldLRUNumber;
                }
		    }
		
			/// <summary>
		    /// Gets or sets the TotalNumberOfLeads
			/// This property should only be use by the component shape wizard.
		    /// </summary>
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("This property should only be use by the component shape wizard.")]
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public System.Int32 TotalNumberOfLeads
		    {
		    	// Write-through like the flag setters: the count goes to the server with no range
		    	// check here, so zero or negative values are sent as given.
		    	set
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int TotalNumberOfLeads"))
                    {
                        using (TransactionScope __transaction = new TransactionScope(SessionInstance))
                        {
                            Int32 numberOfRetries = 0;
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            // Sends the lead count as an Int32 for this OID_Long.
                                            // There is no cached copy to update afterwards.
                                            GetChannel().set_TotalNumberOfLeads_Long(OID_Long, value);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfLeads: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }

                            __transaction.Commit();
                        }
                    }
		        }
		    	// Returns 0 when no call succeeds, which cannot be told apart from a shape whose
		    	// server count is genuinely zero.
		    	get
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_int TotalNumberOfLeads"))
                    {
                        System.Int32 value = 0;
                        Int32 numberOfRetries = 0;

                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            // The count comes straight from
                                            // get_TotalNumberOfLeads_Long. A later read repeats
                                            // the round trip rather than reusing this result.
                                            value = GetChannel().get_TotalNumberOfLeads_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfLeads: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                        }

                        return value;
                    }
		    	}
		    }
		
			/// <summary>
		    /// Gets or sets the TotalNumberOfBalls
			/// This property should only be use by the component shape wizard.
		    /// </summary>
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("This property should only be use by the component shape wizard.")]
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public System.Int32 TotalNumberOfBalls
		    {
		    	// Mirrors TotalNumberOfLeads for the ball count, with its own channel method and
		    	// log label.
		    	set
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int TotalNumberOfBalls"))
                    {
                        using (TransactionScope __transaction = new TransactionScope(SessionInstance))
                        {
                            Int32 numberOfRetries = 0;
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            // The same value is resent on each retry. A write that
                                            // reached the server before a communication error
                                            // surfaced would therefore be sent again on the next
                                            // attempt.
                                            GetChannel().set_TotalNumberOfBalls_Long(OID_Long, value);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfBalls: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }

                            __transaction.Commit();
                        }
                    }
		        }
		    	// Holds LockObject for the duration of the remote call, so a slow server blocks
		    	// the other accessors of this shape that take the same lock, including the
		    	// setters, until it answers.
		    	get
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_int TotalNumberOfBalls"))
                    {
                        System.Int32 value = 0;
                        Int32 numberOfRetries = 0;

                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            value = GetChannel().get_TotalNumberOfBalls_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int TotalNumberOfBalls: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                        }

                        return value;
                    }
		    	}
		    }
		
			/// <summary>
		    /// Gets the Is01005
		    /// </summary>
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public System.Boolean Is01005
		    {
		    	// Read-only: there is no setter, so the proxy cannot change this flag and fetches
		    	// it fresh from the server on each access.
		    	get
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool Is01005"))
                    {
                        System.Boolean value = false;
                        Int32 numberOfRetries = 0;

                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            // Reads the flag through get_Is01005_Long for this
                                            // OID_Long. A non-communication exception is logged
                                            // under the Is01005 label and propagated.
                                            value = GetChannel().get_Is01005_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool Is01005: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                        }

                        return value;
                    }
		    	}
		    }
		
			/// <summary>
		    /// Gets or sets the Is0201
		    /// </summary>
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public System.Boolean Is0201
		    {
		    	// Unlike Is01005, this flag is writable. The assignment is sent to the server
		    	// without comparison or rollback recording.
		    	set
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Is0201"))
                    {
                        using (TransactionScope __transaction = new TransactionScope(SessionInstance))
                        {
                            Int32 numberOfRetries = 0;
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            GetChannel().set_Is0201_Long(OID_Long, value);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool Is0201: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }

                            __transaction.Commit();
                        }
                    }
		        }
		    	// Reads back from the server, so after a successful assignment a read returns
		    	// whatever the server now reports, not a locally remembered value.
		    	get
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool Is0201"))
                    {
                        System.Boolean value = false;
                        Int32 numberOfRetries = 0;

                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            value = GetChannel().get_Is0201_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool Is0201: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                        }

                        return value;
                    }
		    	}
		    }
		
			/// <summary>
		    /// Gets the CalculatedMass
		    /// </summary>
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public System.Double CalculatedMass
		    {
		    	// Has no setter. Each read is a remote call made under the lock, with the same
		    	// retry handling as the other getters.
		    	get
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double CalculatedMass"))
                    {
                        // 0.0 also serves as the no-result value, so a zero mass cannot be
                        // distinguished from a failed or skipped read by value alone.
                        System.Double value = 0.0;
                        Int32 numberOfRetries = 0;

                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            // Obtains the value from get_CalculatedMass_Long; the
                                            // proxy performs no calculation itself.
                                            value = GetChannel().get_CalculatedMass_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double CalculatedMass: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                        }

                        return value;
                    }
		    	}
		    }
		
			/// <summary>
		    /// Gets the Mass
		    /// </summary>
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public System.Double Mass
		    {
		    	// A remote read separate from CalculatedMass, using get_Mass_Long. The two values
		    	// come from different server calls and are neither compared nor combined here.
		    	get
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double Mass"))
                    {
                        System.Double value = 0.0;
                        Int32 numberOfRetries = 0;

                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            value = GetChannel().get_Mass_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Only exceptions other than communication and socket
                                        // errors reach this log entry.
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double Mass: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                        }

                        return value;
                    }
		    	}
		    }
		
			/// <summary>
		    /// Gets the Volume
		    /// </summary>
		    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public System.Double Volume
		    {
		    	// Same read pattern for the volume, via get_Volume_Long. Reading Mass and Volume
		    	// together takes two separate locked round trips, so the pair is not read
		    	// atomically.
		    	get
		        {
                    using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double Volume"))
                    {
                        // 0.0 is also the result when MaxNumberOfRetryAttempts is zero or less,
                        // because the loop body then never runs.
                        System.Double value = 0.0;
                        Int32 numberOfRetries = 0;

                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        }
                                        else
                                        {
                                            value = GetChannel().get_Volume_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;

                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException cex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, cex, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException sex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, sex, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double Volume: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                        }

                        // Either the first successful server value or 0.0.
                        return value;
                    }
		    	}
		    }
		    #endregion
	}
    #endregion
}
