/*
 * Forwards feeder, feeder-type and tray-reserve operations on this table to a remote service. Each
 * call is keyed by the table's OID_Long and by the OID_Long of the object passed in. Every method
 * takes the object's LockObject and runs the same bounded retry loop: it checks the session's
 * liveness flags, makes one channel call, marks the service alive on success, and hands
 * communication and socket errors to ReliableChannelHelper through a shared retryCount. Query
 * methods return the server's answer directly. Methods that change the table wrap the loop in a
 * TransactionScope, commit it, then call an On...BusinessRuleCheck hook; where the method returns
 * bool, the hook's result is what the caller gets. Any other exception is logged with a message
 * naming the Table operation and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

    /// <summary>
    /// The class representing the remote instance on the client. 
    /// This should not be modified to preserve consistency with the server.
    /// </summary>
    public sealed partial class Table : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Overridden proxy methods

        /// <summary>Gets the track of a feeder on the table. </summary>
        /// <param name = "pFeeder">Feeder mit der Spur </param>
        /// <param name = "plTrack">Spur an erster Position </param>
        /// <returns>
        /// TRUE wenn alles Ok war, FALSE bei einem Fehler
        /// </returns>
        public bool GetFeederTrack(IFeeder pFeeder, out int plTrack)
        {
            try
            {
                // OID_Long is read here, before the lock and the loop, so a null pFeeder throws
                // NullReferenceException at once. The outer catch logs and rethrows it, and no
                // server call is made.
                long lFeederOidLong = pFeeder.OID_Long;
                // Holds the server's out value so that plTrack is written only after the loop. If
                // no attempt succeeds, plTrack ends up 0 and the method returns false.
                int pTrack = default(int);
                bool bReturn = default(bool);
                // This is the retry attempt counter. The helpers advance it
                // by ref, and the loop ends only when they push it to MaxNumberOfRetryAttempts or
                // a call succeeds.
                int retryCount = 0;
                // The lock serializes all calls made through this proxy instance. Two threads
                // cannot interleave their retry loops, or their updates to the session's
                // IsServiceAlive flag, through this object.
                lock (this.LockObject)
                {
                    // If MaxNumberOfRetryAttempts is 0 or negative, the body never runs and the
                    // method returns false with a track of 0. With a bound of 3, the loop keeps
                    // going until retryCount reaches 3 or a call returns.
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is marked down and is not initializing, the channel
                            // call is skipped for this pass. The liveness check runs instead, and
                            // continue sends control back to the loop bound.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            // The first argument identifies this table on the server and the
                            // second the feeder, both as long OIDs. The track comes back through
                            // the out parameter into the local pTrack.
                            bReturn = this.GetChannel().GetFeederTrack_Long(this.OID_Long, lFeederOidLong, out pTrack);
                            // A call that returns without throwing shows the service is reachable,
                            // so the shared session flag is set before leaving the loop. Later
                            // calls on this session then pass the liveness test and go straight to
                            // the channel.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Only WCF communication errors and socket errors are handed to the
                            // helper and kept inside the loop. Any other exception type leaves the
                            // loop and the lock and reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                    }
                }
                // Copied only after the lock is released. If the server call threw an exception
                // that was not retried, this line is never reached.
                plTrack = pTrack;
                return bReturn;
            }
            catch(Exception ex)
            {
                // Logs at error level and rethrows with a bare throw, so callers see the same
                // exception with its original stack trace.
                Logger.DoLog("Table.GetFeederTrack(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Checks whether the feeder is on the table. </summary>
        /// <param name = "pFeeder">Feeder</param>
        /// <returns>
        /// TRUE if the feeder is on the table, FALSE otherwise
        /// </returns>
        public bool HasFeeder(IFeeder pFeeder)
        {
            try
            {
                // A null pFeeder fails here, before the lock is taken, and surfaces as a logged,
                // rethrown NullReferenceException.
                long lFeederOidLong = pFeeder.OID_Long;
                bool bReturn = default(bool);
                int retryCount = 0;
                lock (this.LockObject)
                {
                    // Same bounded loop as in GetFeederTrack. False is returned both when the
                    // server says the feeder is absent and when no attempt succeeded, so the
                    // result alone does not distinguish the two.
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            // Sends the table OID and the feeder OID; the server's boolean answer
                            // is the only result.
                            bReturn = this.GetChannel().HasFeeder_Long(this.OID_Long, lFeederOidLong);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                    }
                }
                // Returned outside the lock; bReturn still holds its default false if the loop ran
                // out.
                return bReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Table.HasFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Clear reserve for a tray. </summary>
        /// <param name="pTrayReserve">Tray for the reserve to remove. </param>
        /// <returns>
        /// TRUE if all was Ok, FALSE otherwise
        /// </returns>
        public bool RemoveTrayReserve(TrayReserve pTrayReserve)
        {
            try
            {
                // Unlike the feeder methods, this one accepts a null tray reserve. It becomes a
                // null OID that is sent to the server as is, and the null object itself is still
                // handed to the business rule check.
                long? lTrayReserveOidLong = pTrayReserve == null ? null : (long?)pTrayReserve.OID_Long;
                // bRetVal holds the raw server answer, while bReturn is what the caller finally
                // receives after the rule check.
                bool bRetVal = default(bool), bReturn = default(bool);
                // The transaction scope is opened before the lock, so the whole retry loop runs
                // inside it. If an exception escapes the loop, Commit is skipped and the scope is
                // only disposed.
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The nullable OID is passed straight to the channel method, which
                                // takes a long? for the tray reserve.
                                bRetVal = this.GetChannel().RemoveTrayReserve_Long(this.OID_Long, lTrayReserveOidLong);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }

                    bReturn = bRetVal;
                    // Commit is reached whenever the loop finishes without an escaping exception.
                    // That includes the case where every attempt failed and bRetVal is still
                    // false.
                    transactionScope.Commit();
                }

                // Runs after the scope is disposed and outside the lock. It receives the server
                // result and the original argument, and whatever it returns, not the server's
                // answer, goes to the caller.
                bReturn = this.OnRemoveTrayReserveBusinessRuleCheck(bReturn, pTrayReserve);
                
                return bReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Table.RemoveTrayReserve(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Removes a feeder from the table.
        /// </summary>
        /// <param name = "pFeeder">Feeder to remove</param>
        /// <returns>TRUE if all was Ok, FALSE otherwise</returns>
        public bool RemoveFeeder(IFeeder pFeeder)
        {
            try
            {
                // A null feeder throws here, before the transaction scope is created, so no scope
                // is opened or committed for it.
                long lFeederOidLong = pFeeder.OID_Long;
                bool bRetVal = default(bool), bReturn = default(bool);
                // Opened before the lock, so a thread waiting for the lock already holds its own
                // scope.
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The server removes the feeder identified by its OID from the
                                // table identified by this object's OID. The boolean outcome is
                                // kept in bRetVal until the scope closes.
                                bRetVal = this.GetChannel().RemoveFeeder_Long(this.OID_Long, lFeederOidLong);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }

                    bReturn = bRetVal;
                    // Committed whether the server answered true, false or was never reached
                    // because retries ran out.
                    transactionScope.Commit();
                }

                // The hook sees the server result together with the feeder object itself, not just
                // its OID, and its return value replaces that result.
                bReturn = this.OnRemoveFeederBusinessRuleCheck(bReturn, pFeeder);
                
                return bReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Table.RemoveFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the first free area on a table.
        /// </summary>
        /// <param name = "lStartTrack">Start track to begin the search with.</param>
        /// <param name = "ppTrackArea">Returns the TrackArea</param>
        /// <returns>True if a suitable TrackArea has been found, False otherwise</returns>
        public bool GetEmptyTrackArea(int lStartTrack, out TrackArea ppTrackArea)
        {
            try
            {
                // The start track is copied into a local that is the value sent to the server.
                int lTrack = lStartTrack;
                // Fully qualified so that the server-side data type received from the channel is
                // not confused with the proxy TrackArea type of the out parameter.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea pTrackArea = null;
                // Set before anything else so the out parameter is null in every case where no
                // wrapping happens below.
                ppTrackArea = null;
                bool bReturn = default(bool);
                int retryCount = 0;
                lock (this.LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            // The server searches from lTrack and returns its own TrackArea data
                            // object through the out parameter; it stays null if the server
                            // returns none.
                            bReturn = this.GetChannel().GetEmptyTrackArea_Long(this.OID_Long, lTrack, out pTrackArea);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                    }
                }

                // Wrapping needs both a named server parent and a returned area. If
                // ServerParentNamed is null, the method can return true while ppTrackArea stays
                // null.
                if (this.ServerParentNamed != null && pTrackArea != null)
                {
                    // GetOrCreateNonserver takes the session, the server data object and this
                    // table, and yields the proxy TrackArea. The type arguments name the source
                    // data type first and the proxy type second.
                    ppTrackArea = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.TrackArea, TrackArea>(this.SessionInstance, pTrackArea, this, false);
                }

                // The boolean comes from the server unchanged; no business rule hook runs for this
                // query.
                return bReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Table.GetEmptyTrackArea(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Changes a <see cref = "Feeder" />. </summary>
        /// <param name = "pFeeder">Feeder to change </param>
        /// <param name = "lOldStartTrack">Start track to before the change </param>
        /// <returns>
        /// TRUE if all was Ok, FALSE otherwise
        /// </returns>
        public bool ChangeFeeder(IFeeder pFeeder, int lOldStartTrack)
        {
            try
            {
                // A null feeder fails here, before the scope or lock, and is logged and rethrown.
                long lFeederOidLong = pFeeder.OID_Long;
                // The value sent to the server is the old start track passed by the caller. The
                // rule check later receives the same value through lOldStartTrack.
                int lStartTrack = lOldStartTrack;
                bool bRetVal = default(bool), bReturn = default(bool);
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // Sends the table OID, the feeder OID and the old start track in
                                // that order.
                                bRetVal = this.GetChannel().ChangeFeeder_Long(this.OID_Long, lFeederOidLong, lStartTrack);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }

                    bReturn = bRetVal;
                    // Committed after the loop regardless of whether any attempt reached the
                    // server.
                    transactionScope.Commit();
                }

                // The hook gets the server result, the feeder and the old start track, and its
                // return value is what the caller receives.
                bReturn = this.OnChangeFeederBusinessRuleCheck(bReturn, pFeeder, lOldStartTrack);
                
                return bReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Table.ChangeFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Diese Methode findet die erste freie Spur fuer einen Feeder
        /// </summary>                
        public bool GetFirstPossibleStartTrack(IFeeder pFeeder, out int plStartTrack)
        {
            try
            {
                // This overload works from a concrete feeder; the overload further down takes a
                // feeder type and calls a different channel method.
                long lFeederOidLong = pFeeder.OID_Long;
                int lStartTrack = default(int);
                // The out parameter starts at 0. It is assigned again from lStartTrack after the
                // loop, which is also 0 if no attempt succeeded.
                plStartTrack = default(int);
                bool bReturn = default(bool);
                int retryCount = 0;
                lock (this.LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            // The server fills lStartTrack through its out parameter. Its boolean
                            // tells whether a start track was found, and it is returned without
                            // any rule check.
                            bReturn = this.GetChannel().GetFirstPossibleStartTrack_Long(this.OID_Long, lFeederOidLong, out lStartTrack);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                    }
                }
                // With retries exhausted, the caller gets false and a start track of 0, the same
                // pair as a successful call that found no track at 0.
                plStartTrack = lStartTrack;
                return bReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Table.GetFirstPossibleStartTrack(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Es wird fuer alle Plätze auf dem Tisch das entsprechende Set Fixed an den Service ausgeführt.
        /// </summary>
        /// <param name = "bSetFeedersFixed">Geben Sie TRUE an, um alle Feeder fest zu setzen, ansonsten FALSE</param>        
        /// <param name = "bSetComponentsFixed">Geben Sie TRUE an, um alle Components fest zu setzen, ansonsten FALSE</param>    
        public void SetAllFixed(bool bSetFeedersFixed, bool bSetComponentsFixed)
        {
            try
            {
                // These copies carry the same values as the parameters; the copies go to the
                // channel and the original parameters go to the rule check.
                bool bSetFeedersFixed1 = bSetFeedersFixed;
                bool bSetComponentsFixed1 = bSetComponentsFixed;
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The channel call returns nothing, so success is known only from
                                // the absence of an exception. If every attempt fails, the method
                                // still returns normally.
                                this.GetChannel().SetAllFixed_Long(this.OID_Long, bSetFeedersFixed1, bSetComponentsFixed1);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }

                    // Committed after the loop ends, whether or not the server call was made.
                    transactionScope.Commit();
                }

                // The hook returns nothing that is used, so this method has no result. Callers
                // learn of a failure only when an exception is thrown and rethrown.
                this.OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Table.SetAllFixed(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Es wird fuer alle Plätze auf dem Tisch das entsprechende UnFixed an den Service ausgeführt.
        /// </summary>        
        /// <param name = "bSetFeedersUnFixed">Geben Sie TRUE an, um alle Feeder unfest zu setzen, ansonsten FALSE</param>        
        /// <param name = "bSetComponentsUnFixed">Geben Sie TRUE an, um alle Components unfest zu setzen, ansonsten FALSE</param>        
        public void SetAllUnFixed(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
        {
            try
            {
                // Same pattern as SetAllFixed: the copies are sent to the server and the
                // parameters themselves go to the rule check.
                bool bSetFeedersUnFixed1 = bSetFeedersUnFixed;
                bool bSetComponentsUnFixed1 = bSetComponentsUnFixed;
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // A void channel call; there is no server answer to hand to the
                                // rule check.
                                this.GetChannel().SetAllUnFixed_Long(this.OID_Long, bSetFeedersUnFixed1, bSetComponentsUnFixed1);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }

                    // Reached even when the loop ended because retryCount hit the bound.
                    transactionScope.Commit();
                }

                // Called with the original flags after the scope is disposed, outside the lock.
                this.OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Table.SetAllUnFixed(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Assigns a feeder to the table at the specified track.
        /// </summary>        
        /// <returns>TRUE if all was Ok, FALSE otherwise</returns>
        /// <param name = "pFeeder"> feeder to load</param>
        /// <param name = "lStartTrack">Die erste Spur</param>
        /// <param name = "bIsFixed">Feeder wird fest auf dem Platz verbaut</param>
        public bool AssignFeeder(IFeeder pFeeder, int lStartTrack, bool bIsFixed)
        {
            try
            {
                // A null feeder throws here, before any scope or lock is taken.
                long lFeederOidLong = pFeeder.OID_Long;
                int lStartTrack1 = lStartTrack;
                bool bIsFixed1 = bIsFixed;
                bool bRetVal = default(bool), bReturn = default(bool);

                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // Sends the table OID, the feeder OID, the start track and the
                                // fixed flag. The server's boolean is the only result.
                                bRetVal = this.GetChannel().AssignFeeder_Long(this.OID_Long, lFeederOidLong, lStartTrack1, bIsFixed1);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }

                    // The server result is copied before Commit, so bReturn holds it even though
                    // the hook below may replace it.
                    bReturn = bRetVal;

                    transactionScope.Commit();
                }

                // The hook receives the server result and the original feeder, start track and
                // fixed flag. Its return value is what AssignFeeder returns.
                bReturn = this.OnAssignFeederBusinessRuleCheck(bReturn, pFeeder, lStartTrack, bIsFixed);
                
                return bReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Table.AssignFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Ermittelt die erste Spur für den angegebenen Feedertyp. </summary>
        /// <param name = "pFeederType">Feedertyp</param>
        /// <param name = "plStartTrack">Startspur</param>        
        /// <returns>
        /// TRUE wenn alles Ok war, FALSE bei einem Fehler
        /// </returns>
        public bool GetFirstPossibleStartTrack(IFeederType pFeederType, out int plStartTrack)
        {
            try
            {
                // Only the feeder type's OID is sent; a null feeder type throws here and is logged
                // and rethrown.
                long lFeederTypeOidLong = pFeederType.OID_Long;
                int lStartTrack = default(int);
                plStartTrack = default(int);
                bool bReturn = default(bool);
                int retryCount = 0;
                lock (this.LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            // Uses the channel's second variant of the start-track query, which
                            // takes a feeder type OID instead of a feeder OID.
                            bReturn = this.GetChannel().GetFirstPossibleStartTrack2_Long(this.OID_Long, lFeederTypeOidLong, out lStartTrack);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                    }
                }
                // Written after the lock is released; the value is 0 if no attempt succeeded.
                plStartTrack = lStartTrack;
                return bReturn;
            }
            catch (Exception ex)
            {
                // The log message names GetFirstPossibleStartTrack2 to match the channel variant,
                // not the overload name.
                Logger.DoLog("Table.GetFirstPossibleStartTrack2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Loads a feeder of the given type onto the table at the specified track.
        /// </summary>        
        /// <returns>TRUE if all was Ok, FALSE otherwise</returns>
        /// <param name = "feederType">Feedertype</param>
        /// <param name = "lStartTrack">Die erste Spur</param>            
        /// <param name = "bIsFixed">Feeder wird fest auf dem Platz verbaut</param>
        public bool LoadFeeder(IFeederType feederType, int lStartTrack, bool bIsFixed)
        {
            try
            {
                // The feeder type OID is read before the scope, so a null feederType never opens a
                // transaction.
                long lFeederTypeOidLong = feederType.OID_Long;
                int lStartTrack1 = lStartTrack;
                bool bIsFixed1 = bIsFixed;
                bool bRetVal = default(bool), bReturn = default(bool);

                // The scope covers the whole retry loop, which runs under the object lock.
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // Calls the channel's second load variant, keyed by feeder type
                                // OID, start track and fixed flag. No feeder object is passed; the
                                // type is what identifies what to load.
                                bRetVal = this.GetChannel().LoadFeeder2_Long(this.OID_Long, lFeederTypeOidLong, lStartTrack1, bIsFixed1);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }

                    // The raw server answer is kept so the hook below can see it.
                    bReturn = bRetVal;

                    transactionScope.Commit();
                }

                // The hook receives the original feeder type and arguments, and its return value
                // replaces the server's answer for the caller.
                bReturn = this.OnLoadFeeder2BusinessRuleCheck(bReturn, feederType, lStartTrack, bIsFixed);
                
                return bReturn;
            }
            catch (Exception ex)
            {
                // Logged under the name LoadFeeder2, matching the channel method and the rule
                // check, then rethrown unchanged.
                Logger.DoLog("Table.LoadFeeder2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
