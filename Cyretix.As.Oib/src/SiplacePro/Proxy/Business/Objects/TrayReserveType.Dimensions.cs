/*
 * Reads and writes each numeric tray value on a remote object, identified by OID_Long, through the
 * channel returned by GetChannel. Every accessor takes LockObject and repeats its channel call
 * until the call succeeds or retryCount reaches SessionInstance.MaxNumberOfRetryAttempts. The call
 * is made only while the session is alive or initializing; otherwise
 * ReliableChannelHelper.ForceCheckAlive is called instead. CommunicationException and
 * SocketException go to ReliableChannelHelper.HandleCommunicationError, while any other exception
 * is logged and rethrown. Setters run this loop inside a TransactionScope on the session and call
 * Commit once the loop is done, and every successful call sets the shared
 * SessionInstance.IsServiceAlive flag to true.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
    {

        #region public ITrayReserveType Properties

        /// <summary>
        /// DefaultValue is attribute metadata only. The getter below has its own 0.0 fallback for
        /// when no read succeeds, and that fallback does not depend on this attribute.
        /// </summary>
        [DefaultValue(0),
        Model(false),
        Documentation("Specify the Length of the Waffle Pack Tray")]
        public double Length
        {
            // Returns 0.0 at once, without taking the lock or touching the channel, when
            // SessionInstance is null.
            get
            {
                // This is the fallback result. It stays 0.0 if there is no session or no attempt
                // succeeds, so a failed read looks the same to the caller as a stored length of
                // zero.
                double val = 0.0D;
                // This counter is local and starts at 0 on each get, so failed attempts in earlier
                // accesses do not shorten this loop.
                int retryCount = 0;
                // Only the getters check for a missing session. The setters use SessionInstance
                // directly, so it must be set before any value is assigned.
                if (SessionInstance != null)
                {
                    // Every getter and setter in this file takes this same LockObject, so the
                    // channel calls and IsServiceAlive updates made by these accessors run one at
                    // a time.
                    lock (LockObject)
                    {
                        // The loop ends only when retryCount reaches MaxNumberOfRetryAttempts or the goto
                        // leaves it. retryCount is passed by ref to the helpers below, so they decide how
                        // fast it advances.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Only the two communication exception types caught below lead to
                            // another pass; any other exception leaves the loop through the
                            // rethrow.
                            try
                            {
                                // IsInitializing lets the call through even while IsServiceAlive
                                // is still false.
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // The remote read. On success its result replaces the 0.0
                                    // fallback.
                                    val = GetChannel().get_Length_Long(OID_Long);
                                    // Marks the service as reachable, so later accesses on this
                                    // session go straight to the channel instead of through
                                    // ForceCheckAlive.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the try, the loop and the lock in one jump. Leaving
                                    // the lock block releases LockObject before the value is
                                    // returned.
                                    goto EndMethod;
                                }
                                // When the service is not known to be alive, this check runs in
                                // place of the call. Because retryCount is passed by ref, these checks
                                // can use up attempts too.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                // Goes back to the loop bound and then to IsServiceAlive, so if
                                // the check has changed that flag, the next pass makes the real
                                // call.
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                // Any other exception type is logged at error level under this
                                // property's name and rethrown, which ends the loop at once
                                // without using up retries.
                                Logger.DoLog("TrayReserveType:double Length: Got exception!", Logger.LogLevel.Error, ex);
                                // throw; rethrows the caught exception with its original stack
                                // trace.
                                throw;
                            }

                        }

                    }
                }

            // Reached by the goto after a successful read. It is also reached by falling through
            // when retryCount hits the limit or SessionInstance is null, and in those cases val is
            // still 0.0.
            EndMethod:

                return val;
            }
            // Writes Length to the remote object using the same loop as the getter, wrapped in a
            // transaction scope.
            set
            {

                // The scope is opened before the lock and covers the whole retry loop. The using
                // block disposes it on every path, but Commit is reached only when the loop ends
                // without an exception.
                using (var tsscope = new TransactionScope(SessionInstance))
                {

                    // This is the attempt counter for this one write. It is shared by reference
                    // with the ReliableChannelHelper calls inside the loop.
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        // The loop exits in the same ways as the getter's: through the goto on
                        // success, when retryCount reaches MaxNumberOfRetryAttempts, or through a
                        // rethrown exception.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // The value is sent as given. No range check is made here, so
                                    // a negative number or NaN reaches the channel unchanged.
                                    GetChannel().set_Length_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                // A non-communication failure leaves the using block here without
                                // reaching Commit.
                                Logger.DoLog("TrayReserveType:double Length: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached after a successful write, and also when retryCount runs out without
                    // any write succeeding. Commit is called in both cases, after LockObject has
                    // already been released.
                    EndMethod:

                    tsscope.Commit();

                }
            }
        }

        [DefaultValue(0),
        Model(false),
        Documentation("Specify the Width of the Waffle Pack Tray")]
        public double Width
        {
            // Reads Width the same way Length is read: 0.0 when SessionInstance is null or every
            // attempt fails, otherwise the channel result.
            get
            {
                double val = 0.0D;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // Only this channel call differs from the Length getter. The
                                    // alive-flag update, the probe and the exception handling
                                    // around it are the same.
                                    val = GetChannel().get_Width_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                // The log text names Width, so the log shows which property raised
                                // the exception that is rethrown.
                                Logger.DoLog("TrayReserveType:double Width: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }

                        }

                    }
                }

            // A failed read and a stored zero both arrive here with val at 0.0.
            EndMethod:

                return val;
            }
            // Writes Width inside its own TransactionScope. Assigning Length and then Width
            // therefore creates two separate scope instances, each committed on its own.
            set
            {

                using (var tsscope = new TransactionScope(SessionInstance))
                {

                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // The value is passed through without any check against Length
                                    // or any other dimension.
                                    GetChannel().set_Width_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:double Width: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop whether or not set_Width_Long succeeded within the
                    // allowed attempts.
                    EndMethod:

                    tsscope.Commit();

                }
            }
        }

        /// <summary>
        /// This is the same metadata pattern as Length and Width. The accessors below never read
        /// the default of 0.
        /// </summary>
        [DefaultValue(0),
        Model(false),
        Documentation("Specify the Height of the Waffle Pack Tray")]
        public double Height
        {
            // Follows the Length getter step for step. Only the call to get_Height_Long and the
            // log text differ.
            get
            {
                double val = 0.0D;
                int retryCount = 0;
                // With no session, every step is skipped and 0.0 is returned.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    val = GetChannel().get_Height_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:double Height: Got exception!", Logger.LogLevel.Error, ex);
                                // The exception is rethrown unchanged, so the caller sees the
                                // original failure.
                                throw;
                            }

                        }

                    }
                }

            EndMethod:

                return val;
            }
            // Opens the scope first and then takes LockObject, in the same order as every other
            // setter in this file.
            set
            {

                using (var tsscope = new TransactionScope(SessionInstance))
                {

                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // After a communication error, the loop sends the same value
                                    // again on the next attempt, so one assignment can reach the
                                    // channel more than once.
                                    GetChannel().set_Height_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:double Height: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit runs only after the loop has ended, never between attempts.
                    EndMethod:

                    tsscope.Commit();

                }
            }
        }

        /// <summary>
        /// The attribute default here is 1, but the getter's fallback below is still 0.
        /// </summary>
        [DefaultValue(1),
        Model(false),
        Documentation("Specify the number of Columns of the Waffle Pack Tray")]
        public int Columns
        {
            get
            {
                // This local is named var, which C# allows as an identifier. It holds the int
                // result, and stays 0 if no read succeeds.
                int var = 0;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // The channel result is stored in an int, so get_Columns_Long
                                    // must return a type that converts to int implicitly.
                                    var = GetChannel().get_Columns_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:int Columns: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }

                        }

                    }
                }

            EndMethod:

                return var;
            }
            // Writes the column count exactly as given. Zero or negative counts are not rejected
            // here.
            set
            {

                using (var tsscope = new TransactionScope(SessionInstance))
                {

                    int retryCount = 0;


                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    GetChannel().set_Columns_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:int Columns: Got exception!", Logger.LogLevel.Error, ex);
                                // The exception propagates out of the using block, so the Commit
                                // below is skipped.
                                throw;
                            }
                        }
                    }
                    // Reached when the write succeeded or when the attempts ran out; in both cases
                    // the scope is committed.
                    EndMethod:

                    tsscope.Commit();

                }
            }
        }

        /// <summary>
        /// The default is 1, as for Columns, but a missing session or failed reads still make the
        /// getter return 0.
        /// </summary>
        [DefaultValue(1),
        Model(false),
        Documentation("Specify the number of Rows of the Waffle Pack Tray")]
        public int Rows
        {
            // Reads the row count through get_Rows_Long, using the same retry loop as the other
            // getters.
            get
            {
                int var = 0;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // Example: with MaxNumberOfRetryAttempts = 3, if each failure
                                    // raises retryCount by one, three CommunicationExceptions in a
                                    // row leave retryCount at 3. The loop then ends and the getter
                                    // returns 0.
                                    var = GetChannel().get_Rows_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:int Rows: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }

                        }

                    }
                }

            EndMethod:

                return var;
            }
            // Writes the row count as an int with no bounds check, in the same way as the Columns
            // setter.
            set
            {

                using (var tsscope = new TransactionScope(SessionInstance))
                {

                    int retryCount = 0;


                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    GetChannel().set_Rows_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves both the loop and the lock, so the Commit below runs
                                    // without LockObject held.
                                    goto EndMethod;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:int Rows: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is the last step before the scope is disposed at the end of the using
                    // block.
                    EndMethod:

                    tsscope.Commit();

                }
            }
        }

        [DefaultValue(0),
        Model(false),
        Documentation("SeperationDistance (in x) from first to last pocket")]
        public double SeperationDistanceX
        {
            // Reads SeperationDistanceX. Nothing here computes it from Columns or PocketWidth or
            // checks it against them; the value is whatever the channel returns.
            get
            {
                double val = 0.0D;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // On success, the service is marked alive and control jumps to
                                    // EndMethod, just as in the other getters.
                                    val = GetChannel().get_SeperationDistanceX_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:double SeperationDistanceX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }

                        }

                    }
                }

            // Returns 0.0 if no read succeeded, the same fallback used by the other double
            // properties.
            EndMethod:

                return val;
            }
            // Writes SeperationDistanceX within a transaction scope. No relation to the Y distance
            // or the grid size is enforced on this side.
            set
            {

                using (var tsscope = new TransactionScope(SessionInstance))
                {

                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // Only the channel method differs from the other setters. The
                                    // retry, probe and commit steps around it are the same.
                                    GetChannel().set_SeperationDistanceX_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:double SeperationDistanceX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached with or without a successful write; the scope is committed either
                    // way.
                    EndMethod:

                    tsscope.Commit();

                }
            }
        }

        [DefaultValue(0),
        Model(false),
        Documentation("SeperationDistance (in y) from first to last pocket")]
        public double SeperationDistanceY
        {
            // Reads SeperationDistanceY with the same lock, retry and fallback behaviour as
            // SeperationDistanceX.
            get
            {
                double val = 0.0D;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // The Y distance comes from its own channel call, separate
                                    // from the X distance. Reading both takes two round trips,
                                    // each taking the lock again.
                                    val = GetChannel().get_SeperationDistanceY_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:double SeperationDistanceY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }

                        }

                    }
                }

            // val is still 0.0 here when SessionInstance is null or every attempt failed.
            EndMethod:

                return val;
            }
            // The setter does not check for a null session; SessionInstance is passed straight to
            // the scope and used in the loop bound.
            set
            {

                using (var tsscope = new TransactionScope(SessionInstance))
                {

                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // Sends the Y distance as given, independent of any X value
                                    // set earlier.
                                    GetChannel().set_SeperationDistanceY_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:double SeperationDistanceY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The scope is committed after the loop, and any exception thrown inside the
                    // loop skips this line.
                    EndMethod:

                    tsscope.Commit();

                }
            }
        }

        [DefaultValue(0),
        Model(false),
        Documentation("PocketWidth of Receptacle")]
        public double PocketWidth
        {
            // Reads PocketWidth through the same locked retry loop used by every other getter
            // here.
            get
            {
                double val = 0.0D;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // The result is assigned straight to val. A later exception
                                    // cannot happen after this point in the same pass, because the
                                    // next steps only set the flag and jump out.
                                    val = GetChannel().get_PocketWidth_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:double PocketWidth: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }

                        }

                    }
                }

            // Returns either the channel value or the 0.0 fallback.
            EndMethod:

                return val;
            }
            // Writes PocketWidth. It shares LockObject with all the other accessors, so it waits
            // while any of them is in progress on this object.
            set
            {

                using (var tsscope = new TransactionScope(SessionInstance))
                {

                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // The width is sent without comparing it to the tray Width or
                                    // to the separation distances.
                                    GetChannel().set_PocketWidth_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    goto EndMethod;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:double PocketWidth: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // As in every setter, Commit runs after the loop whether the write succeeded
                    // or the retries ran out, and the scope is disposed when the using block ends.
                    EndMethod:

                    tsscope.Commit();


                }
            }
        }

        #endregion

    }
}
