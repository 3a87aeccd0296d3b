/*
 * Exposes the settings of one tray reserve type (column and row counts, pocket separation and
 * size, margins, and the list of tray feeders) as properties whose every read and write goes to a
 * remote service channel, keyed by the object's OID_Long. Each accessor runs the same retry loop
 * against shared session state: SessionInstance.IsServiceAlive and IsInitializing decide whether a
 * call is attempted, MaxNumberOfRetryAttempts caps the attempts, and ReliableChannelHelper
 * advances the counter. Setters also wrap their loop in a TransactionScope on the session and
 * commit it once the loop ends. Communication and socket failures feed the retry path; any other
 * exception is logged and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType, IReserveType, IObject, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Column count of the tray, held only on the service side; the getter and setter keep no
        /// local copy, so each access is a fresh remote call.
        /// </summary>
        [DefaultValue(1), Documentation("Specify the number of Columns of the Waffle Pack Tray"), Model(false)]
        public int Columns
        {
            // Reads the column count through a bounded retry loop and returns the value from the
            // first call that succeeds.
            get
            {
                // Fallback result: if the loop ends without a successful call, the getter returns
                // this 0 rather than throwing.
                int num = 0;
                // The header never increments i; it changes only through the ref arguments passed
                // to ReliableChannelHelper. With MaxNumberOfRetryAttempts at 0 the body never runs
                // and the getter returns 0 without contacting the service.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // The remote call is attempted when the session is flagged alive, or while
                        // the session is still initializing even if it is not yet flagged alive;
                        // otherwise this pass only checks liveness.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Attempts no call on this pass; the helper receives the counter by
                            // reference and may move it toward the limit, and the loop then tries
                            // again.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Asks the service for the value of the object identified by OID_Long
                            // on the channel returned by GetChannel.
                            num = GetChannel().get_Columns_Long(OID_Long);
                            // A successful call records the service as alive, so later accessors
                            // on the same session go straight to the remote call instead of the
                            // liveness check.
                            SessionInstance.IsServiceAlive = true;
                            // Leaves the loop at the first success so that only one remote read is
                            // made per property access.
                            break;
                        }
                    }
                    catch (CommunicationException exception1)
                    {
                        // Transport-level failures are handed to the helper with the counter by
                        // reference instead of being rethrown, so the loop can retry.
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                    }
                    catch (SocketException exception2)
                    {
                        // Socket failures take the same retry path as communication failures.
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        // Any other exception is not retried: it is logged with the property name
                        // and rethrown unchanged. This clause must stay after the two specific
                        // catches, because C# tests catch clauses in order.
                        Logger.DoLog("TrayReserveType:int Columns: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
                // Holds either the service's value or the 0 fallback; callers cannot tell these
                // apart from the return value alone.
                return num;
            }
            // Writes the column count within a session transaction, using the same retry loop as
            // the getter.
            set
            {
                // The scope spans the whole retry loop, so every attempt belongs to one
                // transaction; the using block disposes it whether the loop ends normally or by a
                // rethrown exception.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // Same bounded loop as the getter: i moves only through the helpers, and
                    // MaxNumberOfRetryAttempts caps the attempts.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // Sends the new value to the service for this object; no range or
                                // sign check is made here, so 0 or negative counts reach the
                                // service unchanged.
                                GetChannel().set_Columns_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                // Stops retrying after the first accepted write so the value is
                                // sent once per assignment.
                                break;
                            }
                        }
                        catch (CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                        }
                        catch (Exception exception3)
                        {
                            // A non-communication failure leaves the loop before Commit, so the
                            // scope is disposed without being committed.
                            Logger.DoLog("TrayReserveType:int Columns: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                    // Reached when the loop ends by break or by the counter reaching the limit.
                    // With MaxNumberOfRetryAttempts at 0 no write is sent, but Commit still runs.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Row count of the tray, read from and written to the service on every access with the
        /// same retry handling as Columns.
        /// </summary>
        [DefaultValue(1), Documentation("Specify the number of Rows of the Waffle Pack Tray"), Model(false)]
        public int Rows
        {
            get
            {
                // Returned as 0 when no attempt succeeds, which callers cannot tell apart from a
                // real row count of 0.
                int num = 0;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // One remote read per successful access; nothing is cached between
                            // calls.
                            num = GetChannel().get_Rows_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                    }
                    catch (SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("TrayReserveType:int Rows: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
                // Returns either the service's row count or the 0 fallback.
                return num;
            }
            set
            {
                // The transaction covers all write attempts; a rethrown non-communication
                // exception leaves it uncommitted.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The value is passed through unchecked, so the service alone
                                // decides whether it is acceptable.
                                GetChannel().set_Rows_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                        }
                        catch (Exception exception3)
                        {
                            Logger.DoLog("TrayReserveType:int Rows: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                    // Commit follows the loop whether or not a write attempt succeeded before the
                    // limit was reached.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Distance in x from the first to the last pocket; the value lives only on the service and
        /// is fetched or sent on each access.
        /// </summary>
        [DefaultValue(0), Documentation("SeperationDistance (in x) from first to last pocket"), Model(false)]
        public double SeperationDistanceX
        {
            get
            {
                // 0.0 is returned if no attempt succeeds, which matches the declared default, so a
                // failed read looks like an unset distance.
                double num = 0.0;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // The channel returns the x distance for this object as a double.
                            num = GetChannel().get_SeperationDistanceX_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                    }
                    catch (SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("TrayReserveType:double SeperationDistanceX: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
                // Returns the service's x distance or the 0.0 fallback.
                return num;
            }
            set
            {
                // Opens a session transaction around all write attempts for the x distance.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // Sends the distance unchanged; NaN, infinity and negative values
                                // are not filtered here.
                                GetChannel().set_SeperationDistanceX_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                        }
                        catch (Exception exception3)
                        {
                            Logger.DoLog("TrayReserveType:double SeperationDistanceX: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                    // Commit follows the loop, so it also runs after the attempt limit is reached
                    // without a write.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Distance in y from the first to the last pocket, with the same remote-only storage and
        /// retry handling as the x distance.
        /// </summary>
        [DefaultValue(0), Documentation("SeperationDistance (in y) from first to last pocket"), Model(false)]
        public double SeperationDistanceY
        {
            get
            {
                // Fallback 0.0 when no attempt succeeds.
                double num = 0.0;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Reads the y distance for this object from the service.
                            num = GetChannel().get_SeperationDistanceY_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                    }
                    catch (SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("TrayReserveType:double SeperationDistanceY: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
                return num;
            }
            set
            {
                // Transaction scope covering every write attempt for the y distance.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // Passes the distance through without checks.
                                GetChannel().set_SeperationDistanceY_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                        }
                        catch (Exception exception3)
                        {
                            Logger.DoLog("TrayReserveType:double SeperationDistanceY: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                    // Commit runs after the loop whether or not a write was sent.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Pocket width of the receptacle, stored on the service and fetched or sent on every
        /// access.
        /// </summary>
        [DefaultValue(0), Documentation("PocketWidth of Receptacle"), Model(false)]
        public double PocketWidth
        {
            get
            {
                // Stays 0.0 if no attempt succeeds.
                double num = 0.0;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Reads the pocket width for this object from the service.
                            num = GetChannel().get_PocketWidth_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                    }
                    catch (SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("TrayReserveType:double PocketWidth: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
                return num;
            }
            set
            {
                // All write attempts for the width share this one session transaction.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // Sends the width as given; no range is checked here.
                                GetChannel().set_PocketWidth_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                        }
                        catch (Exception exception3)
                        {
                            Logger.DoLog("TrayReserveType:double PocketWidth: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                    // Commit is reached after a successful write or after the attempts run out.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Pocket length of the receptacle, with the same remote storage and retry handling as
        /// PocketWidth.
        /// </summary>
        [DefaultValue(0), Documentation("PocketLength of Receptacle"), Model(false)]
        public double PocketLength
        {
            get
            {
                // Fallback 0.0 when no attempt succeeds.
                double num = 0.0;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Reads the pocket length for this object from the service.
                            num = GetChannel().get_PocketLength_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                    }
                    catch (SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("TrayReserveType:double PocketLength: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
                return num;
            }
            set
            {
                // Transaction scope for the length write, disposed without commit if a
                // non-communication exception escapes.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // Sends the length unchanged to the service.
                                GetChannel().set_PocketLength_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                        }
                        catch (Exception exception3)
                        {
                            Logger.DoLog("TrayReserveType:double PocketLength: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                    // Commit runs once the loop ends, by break or by the counter reaching the
                    // limit.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Whether the margins are symmetric; the flag is held by the service and read or written
        /// on each access.
        /// </summary>
        [DefaultValue(true), Documentation("Specify if the margin is symmetric"), Model(false)]
        public bool SymmetricMargins
        {
            get
            {
                // The fallback is false although the declared default is true, so a read that
                // never succeeds reports asymmetric margins.
                bool flag = false;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Reads the symmetric-margins flag for this object from the service.
                            flag = GetChannel().get_SymmetricMargins_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                    }
                    catch (SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("TrayReserveType:bool SymmetricMargins: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
                // Returns the service's flag or the false fallback.
                return flag;
            }
            set
            {
                // The flag write runs inside a session transaction spanning every attempt.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // Sends the flag to the service for this object.
                                GetChannel().set_SymmetricMargins_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                        }
                        catch (Exception exception3)
                        {
                            Logger.DoLog("TrayReserveType:bool SymmetricMargins: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                    // Commit follows the loop whether or not a write attempt succeeded.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only list fetched from the service on every access; it has no setter and opens no
        /// transaction.
        /// </summary>
        [Documentation("Returns a string Array of the available Tray Feeders"), Model(false)]
        public ArrayList TrayFeederList
        {
            get
            {
                // Null is the fallback, so callers must allow for a null list when no attempt
                // succeeds.
                ArrayList list = null;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Takes the list exactly as the channel returns it; each access yields
                            // whatever instance the channel hands back, with no local copy kept.
                            list = GetChannel().get_TrayFeederList_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                    }
                    catch (SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        // Unexpected failures are logged under the full ArrayList type name and
                        // rethrown.
                        Logger.DoLog("TrayReserveType:System.Collections.ArrayList TrayFeederList: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
                // Returns the service's list or null if no attempt succeeded.
                return list;
            }
        }

        /// <summary>
        /// Extra offset on the left of reserves. The declared range of 0.0 to 999.999 is not
        /// checked by this getter or setter; any value is sent to the service unchanged.
        /// </summary>
        [DefaultValue((double)2.5), Documentation("Specify the margin definition to describe additional offset on the left of reserves"), Model(false), RangeValue(0.0, 999.999)]
        public double LeftMarginEx
        {
            get
            {
                // The fallback is 0.0, not the declared default of 2.5, so a read that never
                // succeeds reports no left margin.
                double num = 0.0;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Reads the left margin for this object from the service.
                            num = GetChannel().get_LeftMarginEx_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                    }
                    catch (SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("TrayReserveType:double LeftMarginEx: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
                // Returns the service's margin or the 0.0 fallback.
                return num;
            }
            set
            {
                // Transaction scope around all write attempts for the left margin.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // A value outside the declared range, such as 1000.0 or -1.0, is
                                // passed to the service as given.
                                GetChannel().set_LeftMarginEx_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception1, SessionInstance);
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception2, SessionInstance);
                        }
                        catch (Exception exception3)
                        {
                            Logger.DoLog("TrayReserveType:double LeftMarginEx: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                    // Commit runs after the loop ends, including when the attempt limit is reached
                    // without a successful write.
                    scope.Commit();
                }
            }
        }
    }
}
