/*
 * Exposes a tray reserve held by a remote service as local properties. Each getter or setter
 * forwards one call, keyed by this object's OID, over the channel from GetChannel. Every accessor
 * wraps that call in the same retry loop, bounded by the session's MaxNumberOfRetryAttempts and
 * driven by a counter that the ReliableChannelHelper methods receive by reference. The session's
 * IsServiceAlive and IsInitializing flags are shared by all accessors: when the service is not
 * marked alive and the session is not initializing, the loop runs a liveness check instead of the
 * call, and each successful call marks the service alive again. Setters also run inside a
 * TransactionScope on the session and commit it after the loop, while getters open no transaction.
 * Communication and socket errors go to the helper, and any other exception is logged and
 * rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Data;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.ServiceContracts;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Common.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Common.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.MachineServices.Types;

	/// <summary>
	/// Class that provides methods to reserve waffle pack trays. Such reserves can only be performed with a tray feeder.
	/// </summary>
	public sealed partial class TrayReserveType : ServerObjectBase<ITrayReserveType>, IReserveType
	{
		#region Public Properties

		/// <summary>
		/// Specify the number of Columns of the Waffle Pack Tray
		/// </summary>
		[System.ComponentModel.DefaultValue(1)]
		[Documentation("Specify the number of Columns of the Waffle Pack Tray")]
		[Model(false)]
		public int Columns
		{
			// Reads the column count from the remote object. If the retry loop ends without a
			// successful call, the getter returns 0, the initial value, rather than throwing.
			get
			{
                // The result stays at the int default of 0 unless a call succeeds and overwrites
                // it.
                int returnValue = default(int);
                // The attempt counter is local to this one read and starts at 0 on every access,
                // so retries are not carried over between property reads.
                int counter = 0;
                // The limit is read from the session on each pass. With a maximum of 0 or less the
                // body never runs and the default is returned.
                while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A real call needs one of two flags to allow it. When IsServiceAlive and
                        // IsInitializing are both false, the helper's liveness check runs and gets
                        // the counter by reference. Otherwise the remote call is made. For
                        // example, alive false with initializing true still goes straight to the
                        // call.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                        else
                        {
                            // The channel call is the only source of the value, and OID selects
                            // which remote tray reserve is read.
                            returnValue = this.GetChannel().get_Columns(this.OID);
                            // Marking the service alive on success lets later accessors on the
                            // same session skip the liveness check and call directly.
                            this.SessionInstance.IsServiceAlive = true;
                            // The break ends a successful attempt. Without it the call would
                            // repeat until the counter reached the limit.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication failures are handed to the helper with the counter by
                        // reference. This loop never increments the counter itself, so progress
                        // toward the retry limit depends on what the helper does with it.
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        // Socket failures take the same path as communication failures. Either
                        // kind of transport error leads to another pass of the loop rather than an
                        // exception to the caller, unless the helper itself throws.
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Any other exception type is not retried. It is logged at error level
                        // with a message naming the class, type and property.
                        Logger.DoLog("TrayReserveType:int Columns: Got exception!",Logger.LogLevel.Error, ex);
                        // The bare throw passes the original exception, with its stack trace, on
                        // to the caller.
                        throw;
                    }
                }
                // Reached either after the break or after the counter reaches the limit. In the
                // second case the value is still 0.
                return returnValue;
			}
			// Writes the column count to the remote object. The value is passed on as given, with
			// no local check here against the DefaultValue of 1 or any bound.
			set
			{
                // The scope is bound to the session and wraps the whole retry loop, so every
                // attempt for this write falls under one scope. An exception that escapes the loop
                // leaves the using block before Commit is reached.
                using (TransactionScope tc = new TransactionScope(this.SessionInstance))
                {
                    // A fresh counter for this write, independent of any read's counter.
                    int counter = 0;
                    while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same liveness gate as in the getter: the call is made only when the
                            // service is marked alive or the session is initializing.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                            else
                            {
                                // The new value goes to the remote object identified by OID.
                                // Nothing is stored locally, so the next read of Columns asks the
                                // channel again.
                                this.GetChannel().set_Columns(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Transport errors during a write are retried under the same scope
                            // rather than ending it.
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("TrayReserveType:int Columns: Got exception!",Logger.LogLevel.Error, ex);
                            // Rethrowing from inside the using block means Commit is skipped for
                            // unexpected errors.
                            throw;
                        }
                    }
                    // Commit runs once per write, after the loop. It is reached whether the loop
                    // ended by the break or by the counter reaching the limit.
                    tc.Commit();
                }
			}
		}

		/// <summary>
		/// Specify the number of Rows of the Waffle Pack Tray
		/// </summary>
		[System.ComponentModel.DefaultValue(1)]
		[Documentation("Specify the number of Rows of the Waffle Pack Tray")]
		[Model(false)]
		public int Rows
		{
			// Reads the row count through the same retry path as Columns. It returns 0 if no
			// attempt succeeds.
			get
			{
                int returnValue = default(int);
                int counter = 0;
                // The loop bound comes from the shared session, so all accessors on this object
                // use the same attempt limit.
                while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                        else
                        {
                            // A successful read replaces the default 0 with the remote row count
                            // and then leaves the loop.
                            returnValue = this.GetChannel().get_Rows(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // The helper decides from the counter it receives by reference whether
                        // another pass happens.
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Only exceptions other than communication and socket errors reach this
                        // handler, and they end the read at once.
                        Logger.DoLog("TrayReserveType:int Rows: Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // If every attempt failed through the helper, this returns 0 even though the
                // attribute default is 1.
                return returnValue;
			}
			set
			{
                // The row count write, like the others, is committed through a session-bound scope
                // that encloses all its attempts.
                using (TransactionScope tc = new TransactionScope(this.SessionInstance))
                {
                    int counter = 0;
                    while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                            else
                            {
                                // The value is sent unchanged. A zero or negative row count is not
                                // rejected by this code.
                                this.GetChannel().set_Rows(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("TrayReserveType:int Rows: Got exception!",Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // The commit follows the loop regardless of how many attempts it took.
                    tc.Commit();
                }
			}
		}

		/// <summary>
		/// SeperationDistance (in x) from first to last pocket
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("SeperationDistance (in x) from first to last pocket")]
		[Model(false)]
		public double SeperationDistanceX
		{
			// Reads the X separation from first to last pocket as a double. It returns 0.0 when no
			// attempt succeeds, which also matches the DefaultValue attribute.
			get
			{
                // Starts at 0.0, so a failed read and a remote value of zero give the same result.
                double returnValue = default(double);
                int counter = 0;
                while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                        else
                        {
                            // The explicit cast converts whatever numeric type the channel returns
                            // for this value to double.
                            returnValue = (double)this.GetChannel().get_SeperationDistanceX(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // A dropped connection during this read is routed to the helper, and the
                        // loop may try again.
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // The log message names the property and its type, which tells this
                        // handler apart from the otherwise identical ones.
                        Logger.DoLog("TrayReserveType:double SeperationDistanceX: Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return returnValue;
			}
			set
			{
                // The X separation write runs in its own scope, opened fresh for each assignment.
                using (TransactionScope tc = new TransactionScope(this.SessionInstance))
                {
                    int counter = 0;
                    while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                            else
                            {
                                // The double is passed to the channel as given, without the cast
                                // that the getter applies.
                                this.GetChannel().set_SeperationDistanceX(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("TrayReserveType:double SeperationDistanceX: Got exception!",Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit closes this write's scope once the loop has ended.
                    tc.Commit();
                }
			}
		}

		/// <summary>
		/// SeperationDistance (in y) from first to last pocket
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("SeperationDistance (in y) from first to last pocket")]
		[Model(false)]
		public double SeperationDistanceY
		{
			// Reads the Y separation from first to last pocket. It mirrors SeperationDistanceX on
			// the other axis and returns 0.0 if no attempt succeeds.
			get
			{
                double returnValue = default(double);
                int counter = 0;
                while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                        else
                        {
                            // The cast to double matches the X getter, so both axes reach callers
                            // in the same type.
                            returnValue = (double)this.GetChannel().get_SeperationDistanceY(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("TrayReserveType:double SeperationDistanceY: Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // After a failed sequence this is 0.0, the same as the attribute default.
                return returnValue;
			}
			set
			{
                // Each assignment opens a new scope on the session, even when the same value is
                // written twice.
                using (TransactionScope tc = new TransactionScope(this.SessionInstance))
                {
                    int counter = 0;
                    while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                            else
                            {
                                // The Y distance goes to the remote object identified by OID.
                                this.GetChannel().set_SeperationDistanceY(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("TrayReserveType:double SeperationDistanceY: Got exception!",Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // This commit is reached only when no exception escaped the loop.
                    tc.Commit();
                }
			}
		}

		/// <summary>
		/// PocketWidth of Receptacle
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("PocketWidth of Receptacle")]
		[Model(false)]
		public double PocketWidth
		{
			// Reads the pocket width through the retry loop. It returns 0.0 when no attempt
			// succeeds.
			get
			{
                double returnValue = default(double);
                int counter = 0;
                while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                        else
                        {
                            // The cast converts the channel's value to double before it is stored.
                            returnValue = (double)this.GetChannel().get_PocketWidth(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("TrayReserveType:double PocketWidth: Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Returns either the remote width or 0.0.
                return returnValue;
			}
			set
			{
                // Writing the width opens a session scope around all its attempts.
                using (TransactionScope tc = new TransactionScope(this.SessionInstance))
                {
                    int counter = 0;
                    while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                            else
                            {
                                // The width is sent as given. No range is checked here, and this
                                // property has no RangeValue attribute.
                                this.GetChannel().set_PocketWidth(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("TrayReserveType:double PocketWidth: Got exception!",Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit ends the width write.
                    tc.Commit();
                }
			}
		}

		/// <summary>
		/// PocketLength of Receptacle
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("PocketLength of Receptacle")]
		[Model(false)]
		public double PocketLength
		{
			// Reads the pocket length the same way as PocketWidth. It returns 0.0 if the loop ends
			// without success.
			get
			{
                double returnValue = default(double);
                int counter = 0;
                while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                        else
                        {
                            // The cast to double is applied as in the other distance getters.
                            returnValue = (double)this.GetChannel().get_PocketLength(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("TrayReserveType:double PocketLength: Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Returns either the remote length or 0.0.
                return returnValue;
			}
			set
			{
                // The length write opens its own scope, so it commits separately from a width
                // write made just before.
                using (TransactionScope tc = new TransactionScope(this.SessionInstance))
                {
                    int counter = 0;
                    while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                            else
                            {
                                // The length is sent to the remote object unchanged.
                                this.GetChannel().set_PocketLength(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("TrayReserveType:double PocketLength: Got exception!",Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit follows the loop for the length write.
                    tc.Commit();
                }
			}
		}

		/// <summary>
		/// Specify if the margin is symmetric
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[Documentation("Specify if the margin is symmetric")]
		[Model(false)]
		public bool SymmetricMargins
		{
			// Reads whether the margins are symmetric. If no attempt succeeds the getter returns
			// false, while the DefaultValue attribute gives true, so a failed read does not yield
			// the attribute value.
			get
			{
                // The bool default is false.
                bool returnValue = default(bool);
                int counter = 0;
                while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                        else
                        {
                            // No cast is needed here: the channel result is assigned to the bool
                            // directly.
                            returnValue = this.GetChannel().get_SymmetricMargins(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("TrayReserveType:bool SymmetricMargins: Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Returns false both for a remote false and for a read that never succeeded.
                return returnValue;
			}
			set
			{
                // Changing the symmetry flag runs inside a session scope like every other write
                // here.
                using (TransactionScope tc = new TransactionScope(this.SessionInstance))
                {
                    int counter = 0;
                    while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                            else
                            {
                                // The flag is sent as given.
                                this.GetChannel().set_SymmetricMargins(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("TrayReserveType:bool SymmetricMargins: Got exception!",Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit completes the symmetry write.
                    tc.Commit();
                }
			}
		}

		#endregion

		#region Public Methods

        /// <summary>
        /// Returns a string Array of the available Tray Feeders 
        /// </summary>
        [Documentation("Returns a string Array of the available Tray Feeders")]
        [Model(false)]
        public System.Collections.ArrayList TrayFeederList
        {
            // A read-only list of tray feeders, fetched from the remote object on every access. It
            // has no setter and so opens no transaction.
            get
            {
                // The list starts as null, so a read whose attempts all fail returns null rather
                // than an empty list.
                System.Collections.ArrayList returnValue = default(System.Collections.ArrayList);
                int counter = 0;
                while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                        else
                        {
                            // The ArrayList comes straight from the channel call. Its elements are
                            // untyped objects, and callers must cast them.
                            returnValue = this.GetChannel().get_TrayFeederList(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Unexpected errors while fetching the feeder list are logged with the
                        // list's type and name, then rethrown.
                        Logger.DoLog("TrayReserveType:System.Collections.ArrayList TrayFeederList: Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Callers must handle a null result when the retry limit was reached without a
                // successful call.
                return returnValue;
            }
        }
        
		#endregion

		#region Additional Public Properties

		/// <summary>
		/// Specify the margin definition to describe additional offset on the left of reserves
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 999.999)]
		[System.ComponentModel.DefaultValue(2.5)]
		[Documentation("Specify the margin definition to describe additional offset on the left of reserves")]
		[Model(false)]
		public double LeftMarginEx
		{
			// Reads the left margin. The attributes declare a range of 0 to 999.999 and a default
			// of 2.5, but a read that never succeeds returns 0.0, not 2.5.
			get
			{
                // The result starts at 0.0, which differs from the 2.5 attribute default.
                double returnValue = default(double);
                int counter = 0;
                while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                        else
                        {
                            // The channel value is cast to double like the other distances.
                            returnValue = (double)this.GetChannel().get_LeftMarginEx(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("TrayReserveType:double LeftMarginEx: Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Returns the remote margin or 0.0.
                return returnValue;
			}
			set
			{
                // Writing the margin opens a session scope around all attempts.
                using (TransactionScope tc = new TransactionScope(this.SessionInstance))
                {
                    int counter = 0;
                    while (counter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref counter);
                            else
                            {
                                // The value is passed to the channel without checking it against
                                // the 0 to 999.999 RangeValue bounds. Any enforcement of that
                                // range is not done here.
                                this.GetChannel().set_LeftMarginEx(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, ex, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("TrayReserveType:double LeftMarginEx: Got exception!",Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit closes the margin write once the loop has ended.
                    tc.Commit();
                }
			}
		}

		#endregion
    }
}
