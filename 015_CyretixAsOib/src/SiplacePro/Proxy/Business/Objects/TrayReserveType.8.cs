/*
 * Exposes the pocket size, margin and tray feeder settings of one server-side tray reserve type as
 * properties. Each accessor forwards to a remote channel obtained from GetChannel() and addresses
 * the object by OID_Long. Every accessor follows the same pattern: it enters a named logging
 * scope, takes LockObject, then loops while the retry counter is below
 * SessionInstance.MaxNumberOfRetryAttempts. Before each call it checks service health, and it
 * hands communication and socket failures to ReliableChannelHelper. Getters return the type's
 * default when SessionInstance is null or the loop runs out, and setters wrap the remote write in
 * a TransactionScope on the same session that is committed after the loop; any other exception is
 * logged and rethrown.
 */
using Cyretix.As.Oib.Common.Logging;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.SharingOperators;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Connector;
using Cyretix.As.Oib.SiplacePro.Proxy.BusinessLogic;
using SPTenant=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Tenant;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using SPConstants=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Runtime;
using System.Runtime.CompilerServices;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enums;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
    {
        /// <summary>
        /// PocketWidth is not cached locally: each read and each write is a separate round trip
        /// through the channel, so code that reads it repeatedly makes one remote call per read.
        /// The attributes on this property are metadata only; nothing in its accessors reads them.
        /// </summary>
        [DefaultValueAttribute(((int)(0)))]
        [DocumentationAttribute("PocketWidth of Receptacle")]
        [ModelAttribute(false)]
        public double PocketWidth
        {
            get
            {
                // The scope is disposed when the getter returns or when an exception escapes, so
                // it brackets the whole retry loop, including the rethrow path in the last catch.
                using (new Log4NetRuntimeContextScope("get_double PocketWidth"))
                {
                    // Stays 0.0 unless a channel call succeeds. This is what the caller receives
                    // when SessionInstance is null, when MaxNumberOfRetryAttempts is zero or less
                    // so the loop body never runs, or when every attempt ends in a handled
                    // communication or socket error.
                    double returnValue = default(double);
                    // The counter is local, so every property read starts with a fresh retry
                    // budget. The loop condition and the helpers share it, and the helpers receive
                    // it by reference and may change it.
                    int retryAttemptNumber = 0;

                    // Without a session there is nothing to call, so the getter skips the lock and
                    // the remote read entirely and returns the default instead of throwing.
                    if (SessionInstance != null)
                    {
                        // LockObject is held across the whole loop, including health checks and
                        // retries, so concurrent callers of these accessors on the same object run
                        // one after another rather than interleaving their remote calls.
                        lock (LockObject)
                        {
                          // The loop ends in one of three ways: a break after a successful call,
                          // an exception rethrown from the general catch, or the counter reaching
                          // MaxNumberOfRetryAttempts. For example, with a limit of 3 and a helper
                          // that adds one per failure, three communication errors in a row leave
                          // returnValue at 0.0, and the getter returns it.
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              // A health check is forced only when the session already holds
                              // IsServiceAlive as false and is not initializing. While
                              // initializing, or whenever IsServiceAlive is true, the call goes
                              // straight to the channel.
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 // The counter is passed by reference, so the helper decides how
                                 // much of the retry budget a forced health check uses.
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 // continue goes back to the loop condition without calling the
                                 // channel. The check therefore repeats until IsServiceAlive turns
                                 // true, the session starts initializing, or the counter the
                                 // helper leaves behind reaches the limit.
                                 continue;
                              }
                              // This is the only remote read in the getter; OID_Long is the key
                              // the channel method receives to pick this object's value.
                              returnValue = (double)(GetChannel().get_PocketWidth_Long(OID_Long));
                              // Setting the flag after a success lets later accessors on this
                              // session skip the forced health check at the top of their loops.
                              SessionInstance.IsServiceAlive = true;
                              // Leaving here keeps the value just read; no further attempts are
                              // made.
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              // Communication failures are not rethrown here. The helper receives
                              // the counter and the session, and the loop then reevaluates its
                              // condition with whatever count the helper left.
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              // Socket errors take the same path as communication errors. Both
                              // specific clauses must stay above the general Exception clause,
                              // because C# rejects a catch that an earlier, more general clause
                              // already covers.
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              // Any other failure is not retried. It is logged at error level with
                              // the property name and then rethrown with throw;, which keeps the
                              // original stack trace and on the way out releases LockObject and
                              // disposes the logging scope.
                              Logger.DoLog("TrayReserveType:double PocketWidth: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                    }
                    // Reached after a break, after the retry budget runs out, or immediately when
                    // SessionInstance is null.
                    return returnValue;
                }
            }
            // The setter runs the same retry loop as the getter but places it inside a
            // TransactionScope bound to the session, so the remote write happens within that
            // scope.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PocketWidth"))
                {
                    // The scope is opened before the lock is taken, so it spans every attempt of
                    // the loop. The using block disposes it at the end whether or not Commit was
                    // reached.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryAttemptNumber = 0;

                        // The lock is taken inside the transaction and released before Commit
                        // runs, so the commit itself is not serialized by LockObject.
                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // value is sent to the channel as given. After a successful call,
                              // the break below stops further attempts, so a single successful
                              // write is never repeated.
                              GetChannel().set_PocketWidth_Long(OID_Long, (double)value);
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double PocketWidth: Got exception!",Logger.LogLevel.Error,e);
                              // Rethrowing from inside the using block skips transaction.Commit(),
                              // so the scope is disposed without a commit.
                              throw;
                            }
                          }
                        }
                        // Reached whenever the loop exits without an escaping exception. That
                        // covers a successful write and also a retry budget that ran out on
                        // handled communication or socket errors.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// PocketLength uses the same remote pattern as PocketWidth, with get_PocketLength_Long and
        /// set_PocketLength_Long as its two channel calls. No shared method holds the retry loop,
        /// so any change to it has to be made in every accessor of this class separately.
        /// </summary>
        [DefaultValueAttribute(((int)(0)))]
        [DocumentationAttribute("PocketLength of Receptacle")]
        [ModelAttribute(false)]
        public double PocketLength
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_double PocketLength"))
                {
                    double returnValue = default(double);
                    int retryAttemptNumber = 0;

                    // Same fallback as the other getters: with no session, the property reads as
                    // 0.0 and no remote call is made.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              // Only a previous failure that left IsServiceAlive false triggers a
                              // forced check here; a healthy session goes straight to the read.
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // Reading PocketWidth and then PocketLength makes two round trips
                              // under two separate lock acquisitions. Another thread holding the
                              // same lock can therefore run between them, so the pair is not read
                              // atomically.
                              returnValue = (double)(GetChannel().get_PocketLength_Long(OID_Long));
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double PocketLength: Got exception!",Logger.LogLevel.Error,e);
                              // The rethrown exception leaves LockObject released, so a caller
                              // that catches it can retry the property without deadlocking on this
                              // object.
                              throw;
                            }
                          }
                        }
                    }
                    return returnValue;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PocketLength"))
                {
                    // Each assignment creates and commits its own scope object, so setting
                    // PocketWidth and then PocketLength goes through two separate TransactionScope
                    // instances.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryAttemptNumber = 0;

                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // The value is written once per successful attempt. A failed attempt
                              // that raised a communication or socket error is followed by a new
                              // call with the same value.
                              GetChannel().set_PocketLength_Long(OID_Long, (double)value);
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double PocketLength: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                        // Commit follows the loop however many attempts it took. For example, if
                        // the first call raises a communication error and the second succeeds, the
                        // write happens once and the commit happens once.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// A boolean passed straight through to the server. The getter returns false, not the
        /// attribute's declared default of true, when there is no session or every attempt fails.
        /// </summary>
        [DefaultValueAttribute(((bool)(true)))]
        [DocumentationAttribute("Specify if the margin is symmetric")]
        [ModelAttribute(false)]
        public bool SymmetricMargins
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool SymmetricMargins"))
                {
                    // default(bool) is false, which is the value seen whenever the loop below
                    // never reaches a successful call.
                    bool returnValue = default(bool);
                    int retryAttemptNumber = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // No cast is applied here, unlike the double properties, so the
                              // channel method's result is assigned directly to the bool.
                              returnValue = GetChannel().get_SymmetricMargins_Long(OID_Long);
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              // The message text includes the type and name of the property, so a
                              // log entry identifies which accessor failed even though every
                              // accessor has the same structure.
                              Logger.DoLog("TrayReserveType:bool SymmetricMargins: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                    }
                    return returnValue;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool SymmetricMargins"))
                {
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryAttemptNumber = 0;

                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // The flag is sent on its own. Nothing in these accessors derives
                              // one margin value from another when it is set, and each Ex margin
                              // below is read and written through its own channel call.
                              GetChannel().set_SymmetricMargins_Long(OID_Long, value);
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:bool SymmetricMargins: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                        // As with the other setters, the commit follows any loop exit that did not
                        // throw, whether or not the write reached the channel.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// This property is read-only: there is no setter, so no TransactionScope is involved, and
        /// the list is fetched from the server on every read.
        /// </summary>
        [DocumentationAttribute("Returns a string Array of the available Tray Feeders")]
        [ModelAttribute(false)]
        public System.Collections.ArrayList TrayFeederList
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList TrayFeederList"))
                {
                    // Stays null, not an empty list, when the session is missing or every attempt
                    // fails, so callers must check for null before iterating the result.
                    System.Collections.ArrayList returnValue = default(System.Collections.ArrayList);
                    int retryAttemptNumber = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // The channel result is returned as received; this getter makes no
                              // copy and does not check element types, so the caller gets whatever
                              // the channel method placed in the ArrayList.
                              returnValue = GetChannel().get_TrayFeederList_Long(OID_Long);
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:System.Collections.ArrayList TrayFeederList: Got exception!",Logger.LogLevel.Error,e);
                              // A non-communication failure while fetching the list propagates to
                              // the caller instead of producing null, so null here only means a
                              // missing session or exhausted retries.
                              throw;
                            }
                          }
                        }
                    }
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// The four Ex margins (left, right, top and bottom) share one shape: a double declared
        /// with range 0 to 999.999 and default 2.5. The getter still falls back to 0.0, not 2.5,
        /// when no value can be read.
        /// </summary>
        [RangeValueAttribute(0d, 999.999)]
        [DefaultValueAttribute(((double)(2.5)))]
        [DocumentationAttribute("Specify the margin definition to describe additional offset on the left of reserves")]
        [ModelAttribute(false)]
        public double LeftMarginEx
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_double LeftMarginEx"))
                {
                    double returnValue = default(double);
                    int retryAttemptNumber = 0;

                    // With no session, this margin reads as 0.0, which lies inside the declared
                    // range, so a range check alone cannot distinguish a missing session from a
                    // real zero margin.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // As with the pocket dimensions, the channel result is cast to
                              // double before it is assigned.
                              returnValue = (double)(GetChannel().get_LeftMarginEx_Long(OID_Long));
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double LeftMarginEx: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                    }
                    return returnValue;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double LeftMarginEx"))
                {
                    // The accessor sends value to the channel exactly as given and does not
                    // compare it with the declared range. For example, 1000.0 is passed on even
                    // though it is above 999.999.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryAttemptNumber = 0;

                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // Only this call is retried. The TransactionScope created above is
                              // not recreated between attempts, so all attempts share one scope.
                              GetChannel().set_LeftMarginEx_Long(OID_Long, (double)value);
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double LeftMarginEx: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                        // The commit runs after the lock has been released, once for the whole
                        // assignment rather than once per attempt.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Same range, default and access pattern as LeftMarginEx, but reading and writing the
        /// right-hand value through get_RightMarginEx_Long and set_RightMarginEx_Long.
        /// </summary>
        [RangeValueAttribute(0d, 999.999)]
        [DefaultValueAttribute(((double)(2.5)))]
        [DocumentationAttribute("Specify the margin definition to describe additional offset on the right of reserves")]
        [ModelAttribute(false)]
        public double RightMarginEx
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_double RightMarginEx"))
                {
                    double returnValue = default(double);
                    int retryAttemptNumber = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // A successful read also sets IsServiceAlive, so reading this margin
                              // after a recovered outage lets other accessors skip the forced
                              // check.
                              returnValue = (double)(GetChannel().get_RightMarginEx_Long(OID_Long));
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double RightMarginEx: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                    }
                    return returnValue;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double RightMarginEx"))
                {
                    // The counter is declared inside the transaction block, so its budget covers
                    // only this assignment and is reset on the next one.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryAttemptNumber = 0;

                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // As with the other margin setters, value is sent without a range
                              // check.
                              GetChannel().set_RightMarginEx_Long(OID_Long, (double)value);
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double RightMarginEx: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Same shape as the other Ex margins, backed by get_TopMarginEx_Long and
        /// set_TopMarginEx_Long. Reading all four margins makes four separate locked round trips.
        /// </summary>
        [RangeValueAttribute(0d, 999.999)]
        [DefaultValueAttribute(((double)(2.5)))]
        [DocumentationAttribute("Specify the margin definition to describe additional offset at the top of reserves")]
        [ModelAttribute(false)]
        public double TopMarginEx
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_double TopMarginEx"))
                {
                    double returnValue = default(double);
                    int retryAttemptNumber = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                          // If MaxNumberOfRetryAttempts is 0, this body never runs: the getter
                          // returns 0.0 and the setter commits without calling the channel.
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // The value is taken straight from the channel. No default of 2.5 is
                              // substituted here, so only a failed or skipped read yields 0.0.
                              returnValue = (double)(GetChannel().get_TopMarginEx_Long(OID_Long));
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double TopMarginEx: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                    }
                    return returnValue;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double TopMarginEx"))
                {
                    // A transaction is opened even when the loop below makes no channel call,
                    // because the scope is created before the loop condition is first checked.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryAttemptNumber = 0;

                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              GetChannel().set_TopMarginEx_Long(OID_Long, (double)value);
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double TopMarginEx: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// The last of the four Ex margins, backed by get_BottomMarginEx_Long and
        /// set_BottomMarginEx_Long, with the same declared range and default as the others.
        /// </summary>
        [RangeValueAttribute(0d, 999.999)]
        [DefaultValueAttribute(((double)(2.5)))]
        [DocumentationAttribute("Specify the margin definition to describe additional offset at the bottom of reserves")]
        [ModelAttribute(false)]
        public double BottomMarginEx
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_double BottomMarginEx"))
                {
                    double returnValue = default(double);
                    int retryAttemptNumber = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // One remote read per access, followed by marking the service alive
                              // and leaving the loop.
                              returnValue = (double)(GetChannel().get_BottomMarginEx_Long(OID_Long));
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double BottomMarginEx: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                    }
                    return returnValue;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double BottomMarginEx"))
                {
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryAttemptNumber = 0;

                        lock (LockObject)
                        {
                          while (retryAttemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptNumber);
                                 continue;
                              }
                              // The remote write for the bottom margin. Communication and socket
                              // errors lead to another attempt with the same value, and any other
                              // exception ends the setter before the commit.
                              GetChannel().set_BottomMarginEx_Long(OID_Long, (double)value);
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (System.ServiceModel.CommunicationException communicatin)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communicatin, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communication)
                            {
                              ReliableChannelHelper.HandleCommunicationError(ref retryAttemptNumber, communication, SessionInstance);
                            }
                            catch (Exception e)
                            {
                              Logger.DoLog("TrayReserveType:double BottomMarginEx: Got exception!",Logger.LogLevel.Error,e);
                              throw;
                            }
                          }
                        }
                        // Reached after a successful write or after the retry budget runs out on
                        // handled errors; a rethrown exception skips it.
                        transaction.Commit();
                    }
                }
            }
        }
    }
}
