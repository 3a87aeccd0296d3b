/*
 * Keeps a client-side table object in step with a remote service, and forwards feeder loading and
 * feeder-type checks to that service. The three remote operations share one pattern. Under
 * LockObject they retry a channel call until it succeeds or the session's retry limit is reached,
 * reading and setting the session's alive flag as they go. The two loading calls also run inside a
 * TransactionScope that commits only when no exception escapes. Create, delete and update
 * notifications are routed by association or property id to the table's sub-object collections and
 * fields, and anything unmatched goes to custom hooks. Lookup methods wrap internal searches with
 * logging, and Undo swaps a stored property value with the live field so the same operation can be
 * replayed.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    ///Class: <see cref="Table"/>
    ///</summary>
    public sealed partial class Table : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Public methods

        //-------------------------------------------------------------------------
        /// <summary>
        /// Loads the specified feeder onto the first available track on this table.
        /// </summary>
        /// <param name="feederType">FeederType to load.</param>
        /// <returns>Loaded feeder.</returns>
        /// <remarks>Does not load the feeder if it is already loaded.</remarks>
        /// <remarks>Only considers tracks with linear or tray feeders.</remarks>
        /// <remarks>Only one track will be used even if the feeder consumes more than one track.</remarks>
        /// <remarks>Assigns the feeder to the track but does not load the tape.</remarks>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder LoadFeederOnFirstAvailableTrack(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType)
        {
            // The outer try catches anything not handled by the retry loop, such as cast failures,
            // channel errors other than communication or socket errors, wrapping failures and hook
            // exceptions. It logs each one once and rethrows it.
            try
            {
                // The cast needs feederType to be a proxy derived from ObjectBase; any other
                // implementation throws InvalidCastException. A null feederType passes the cast
                // but throws NullReferenceException on OID_Long. Both end in the outer catch, and
                // only the long OID is sent to the service.
                long nfeederTypeOid = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)feederType).OID_Long;
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder ifeeder = null;
                // Holds the raw data-contract answer from the service. It stays null when every
                // attempt fails, and that later yields a null feeder for the hook.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder result = null;
                // The scope spans the remote call and the creation of the proxy feeder. If
                // anything throws before Commit, disposal ends the scope without committing.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The counter is passed by ref to both helpers, so they can move it. The loop
                    // ends only when a call succeeds and breaks, or when the counter reaches
                    // MaxNumberOfRetryAttempts.
                    int iAttempts = 0;

                    // Holding LockObject keeps the retry loop and the Reload after it from
                    // overlapping with other code on this table that takes the same lock. Wrapping
                    // the result happens after the lock is released.
                    lock (LockObject)
                    {
                        // If MaxNumberOfRetryAttempts is zero or negative, the body never runs,
                        // result stays null, and the caller gets whatever the business-rule hook
                        // makes of a null feeder.
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session is flagged as not alive and is not
                                // initializing, no call is tried; the helper gets the counter and
                                // the loop re-checks its bound through continue. During
                                // initialization the call is attempted even if the alive flag is
                                // false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                    continue;
                                }

                                // Sends only this table's OID and the feeder type's OID. The
                                // service chooses the track and returns the loaded feeder as a
                                // data contract, possibly null.
                                result = GetChannel().LoadFeederOnFirstAvailableTrack_Long(
                                    OID_Long, 
                                    nfeederTypeOid);
                                
                                // A call that returns without throwing marks the session alive, so
                                // later calls through this session skip the ForceCheckAlive branch
                                // until the flag is cleared again.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (global::System.ServiceModel.CommunicationException ex)
                            {
                                // Only CommunicationException and SocketException are retried
                                // here; the helper gets the exception and the counter. Any other
                                // exception type leaves the loop at once, skips Reload and the
                                // commit, and reaches the outer catch.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
                            }
                        }

                        // Reload is called on every non-exceptional exit from the loop, including
                        // after retries run out with no result, and it runs before the lock is
                        // released.
                        Reload();
                    }

                    // A null result, whether from exhausted retries or from the service, skips all
                    // wrapping and leaves ifeeder null.
                    if (result != null)
                    {
                        // The concrete contract type picks which proxy class wraps it. The checks
                        // run in this order and the first match wins. A non-null result of any
                        // other type leaves ifeeder null even though the call succeeded.
                        if (result is global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder)
                        {
                            // The helper gets the session, the contract object cast to its exact
                            // type, this table and the flag true, and returns the proxy feeder
                            // typed through the IFeeder interface.
                            ifeeder = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeeder>(SessionInstance, (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder)result, this, true);
                        }
                        else if (result is global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder)
                        {
                            ifeeder = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeeder>(SessionInstance, (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder)result, this, true);
                        }
                        else if (result is global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder)
                        {
                            ifeeder = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeeder>(SessionInstance, (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder)result, this, true);
                        }
                        else if (result is global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder)
                        {
                            ifeeder = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder>(SessionInstance, (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder)result, this, true);
                        }
                        else if (result is global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder)
                        {
                            ifeeder = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeeder>(SessionInstance, (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder)result, this, true);
                        }
                    }

                    // Commit comes only after wrapping, so an exception while creating the proxy
                    // feeder leaves the scope uncommitted.
                    tran.Commit();
                }

                // Business Rule Hook!
                ifeeder = OnLoadFeederOnFirstAvailableTrackBusinessRuleCheck(ifeeder, feederType);

                // This is the value from the business-rule hook, not the raw service answer. The
                // hook runs after commit and outside the lock, and receives the possibly null
                // feeder together with the requested feeder type.
                return ifeeder;
            }
            catch (Exception ex)
            {
                // Logged with the method name at Error level and rethrown with a bare throw, which
                // keeps the original stack trace for the caller.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.LoadFeederOnFirstAvailableTrack(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }                                  
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Loads the specified feeder onto the first available track on this table.
        /// </summary>
        /// <param name="feeder">Feeder to load.</param>
        /// <returns>Feeder loaded successfully.</returns>
        /// <remarks>Does not load the feeder if it is already loaded.</remarks>
        /// <remarks>Only considers tracks with linear or tray feeders.</remarks>
        /// <remarks>Only one track will be used even if the feeder consumes more than one track.</remarks>
        /// <remarks>Assigns the feeder to the track but does not load the tape.</remarks>
        public bool LoadFeederOnFirstAvailableTrack(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder feeder)
        {

            // The overload for an existing feeder follows the same retry, lock and transaction
            // pattern. It returns a boolean and does not call Reload after the loop.
            try
            {
                // Has the same cast rule as the feederType overload: the feeder must derive from
                // ObjectBase and must not be null, or the exception goes to the outer catch.
                long feederOid = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)feeder).OID_Long;

                // nret is the value passed through the business-rule hook and returned; result is
                // the raw answer from the service.
                bool nret = false;
                bool result = false;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int iAttempts = 0;

                    lock (LockObject)
                    {
                        // With a retry limit of zero or less, no call is made and result stays
                        // false.
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The alive check works as in the feeder-type overload: if the
                                // session is marked dead outside initialization, the helper runs
                                // instead of the call.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                    continue;
                                }

                                // Calls the service's second load variant with this table's OID
                                // and the existing feeder's OID. The answer says whether the
                                // service assigned the feeder to a track.
                                result = GetChannel().LoadFeederOnFirstAvailableTrack2_Long(
                                    OID_Long, 
                                    feederOid);
                                // Success resets the session alive flag before leaving the loop.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (global::System.ServiceModel.CommunicationException ex)
                            {
                                // Communication failures go to the shared helper with the counter;
                                // the loop then re-tests the attempt limit.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
                            }
                        }
                    }

                    // If all attempts fail, result is still false, so a lost connection looks the
                    // same to the hook as the service declining to load the feeder.
                    nret = result; 

                    // Commit runs whenever no exception escaped, including when the service
                    // answered false, because a false answer is an ordinary return value.
                    tran.Commit();
                }

                // Business Rule Hook!
                nret = OnLoadFeederOnFirstAvailableTrack2BusinessRuleCheck(nret, feeder);

                // The hook's return value replaces the service answer and gets the feeder for
                // context.
                return nret;
            }
            catch (Exception ex)
            {
                // The log text carries the suffix 2, matching the service method and the hook name
                // rather than the public method name.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.LoadFeederOnFirstAvailableTrack2(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }                                  
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Checks if a feeder type can currently be automatically assigned to any table track.
        /// </summary>
        /// <param name="feederType">FeederType to consider.</param>
        /// <returns>Allowed or not.</returns>
        /// <remarks>Only considers tracks with linear or tray feeders.</remarks>
        /// <remarks>Checks whether the feeder would fit on the first available track.</remarks>
        public bool IsFeederTypeAllowed(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType)
        {

            // The query has no TransactionScope and no business-rule hook; the service's answer is
            // returned as it is.
            try
            {
                // The same ObjectBase cast rule applies: a wrong implementation or null throws
                // before any remote call and is logged by the outer catch.
                long oidOfToBeChecked = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)feederType).OID_Long;
                bool result = false;
                // The attempt counter is local to this call, so each query starts with a full
                // retry budget.
                int iAttempts = 0;

                // The lock covers only the retry loop; the result is read after it is released.
                lock (LockObject)
                {
                    while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A dead session outside initialization triggers ForceCheckAlive
                            // instead of a remote call on this iteration.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                continue;
                            }

                            // Asks the service whether the feeder type fits the first available
                            // track on this table, identified by both OIDs.
                            result = GetChannel().IsFeederTypeAllowed_Long(
                                OID_Long, 
                                oidOfToBeChecked);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            // Retries cover only communication and socket exceptions; other
                            // channel exceptions propagate at once.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
                        }
                    }
                }

                // Returns false both when the service disallows the type and when every attempt
                // failed or no attempt was made.
                return result;
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.IsFeederTypeAllowed(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }                                  
        }
        #endregion Public methods

        #region Internal interfaces from IProxy

        /// <summary>
        /// GetProxy
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // The explicit IProxy implementation exposes the typed service channel as a plain
            // object to code that handles proxies generically.
            return GetChannel();
        }

        #endregion

        #region Private methods (not intended to be called from the clients)

        //-------------------------------------------------------------------------
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITable GetChannel()
        {
            // Fetches the ITable channel from SessionManager by the key string and this session on
            // every call. The remote methods call it on each attempt, so a retry uses whatever
            // channel the manager returns at that point.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITable>("ITable", SessionInstance);
        }
        //-------------------------------------------------------------------------
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // AID_Int is cast straight to AssociationId. Each known association hands the
            // notification to its collection field, and any other id goes to the custom hook.
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                // Matched cases return at once, so the custom hook sees only associations not
                // listed here.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Table_m_spTrackAreas:
                    _fieldTrackAreas.ProcessCreateNotification(notificationCreate);
                    return; 
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Table_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    return; 
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Table_m_spTrackInformations:
                    _fieldTrackInformations.ProcessCreateNotification(notificationCreate);
                    return; 
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Table_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    return; 
                default:
                    // Unrecognised associations, for example ones added in a partial part of this
                    // class, are left to OnCustomProcessCreateNotification.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        //-------------------------------------------------------------------------
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Collections are asked in a fixed order, and the first to report the OID as handled
            // stops the search. Later collections and the custom hook are then not asked.
            if (_fieldTrackAreas.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))  {return true;} 
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))  {return true;} 
            if (_fieldTrackInformations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))  {return true;} 
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))  {return true;} 

            // The custom hook is asked only when no known collection claimed the OID, and its
            // answer decides the return value.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        //-------------------------------------------------------------------------
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied one by one in the order received. Each carries a property id, a
            // version and a boxed new value.
            foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                // The packet's version goes to the setter with the value, so every field update is
                // paired with its version.
                int nVersion = updatePacket.Version;
                // Unknown property ids reach the default branch instead of throwing, so extra
                // properties can be handled by the custom hook.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)updatePacket.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetX:
                        // NewValue is unboxed to the exact field type. A boxed value of another
                        // type, such as an Int32 for OffsetX, throws InvalidCastException, and a
                        // null NewValue throws NullReferenceException.
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetX, nVersion, ref _fieldOffsetX, (System.Double)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetY:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetY, nVersion, ref _fieldOffsetY, (System.Double)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetZ:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetZ, nVersion, ref _fieldOffsetZ, (System.Double)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_Frozen:
                        // Frozen must arrive as a boxed Boolean; the same exact-type unboxing rule
                        // applies.
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_Frozen, nVersion, ref _fieldFrozen, (System.Boolean)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_SplitLevel:
                        // SplitLevel must arrive as a boxed Int32, not a long or a double.
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_SplitLevel, nVersion, ref _fieldSplitLevel, (System.Int32)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_TypeRef:
                        // The type reference arrives as a long OID. The setter gets both the
                        // cached TableType field by ref and the id coupler, so it can update the
                        // id and the cached object together.
                        this.SetVersionAndUpdateReference(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_TypeRef, nVersion, ref _fieldType, _fieldTypeId, ((System.Int64)updatePacket.NewValue));
                        break;
                    default:
                        // Property ids not handled here, including those of partial members, go to
                        // the custom hook packet by packet.
                        OnCustomProcessUpdateNotification((updatePacket));
                        break;
                }
            }
        }

        //-------------------------------------------------------------------------
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The obsolete int overload widens the id to long, which loses nothing, and delegates.
            // The same holds for each int overload below.
            return FindObject((long) nOid);
        }

        //-------------------------------------------------------------------------
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // resulting is declared outside the try so the finally block can report it whether or
            // not the search threw.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject resulting = null;
            // Entry logging runs only with debug enabled, but the finally block below logs the
            // outcome on every call.
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString()); }
            try
            {
                // InternalFindObject is a shallow search: it matches this table's own OID first
                // and otherwise asks InternalFindSubObject.
                resulting = InternalFindObject(nOid);              
                return resulting;
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // After an exception resulting is still null, so the finally block logs that
                // nothing was found before the exception propagates.
                if (resulting != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, resulting.GetType().Name, ToString());
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }                                         
        }

        //-------------------------------------------------------------------------
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        //-------------------------------------------------------------------------
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // The deep variant keeps the same logging pattern around a search that also descends
            // into sub-collections and the referenced table type.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject resulting = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString()); }
            try
            {
                // The deep search can resolve the table type from its id coupler as a side effect,
                // so calling it may change this table's cached state.
                resulting = InternalFindObjectDeep(nOid);              
                return resulting;
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The found object's runtime type name is logged, which shows which kind of
                // sub-object matched.
                if (resulting != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, resulting.GetType().Name, ToString());
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }                                         
        }

        //-------------------------------------------------------------------------
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check sits before the try, so a missing dictionary is not logged as an
            // error, and the finally block, which reads Count, runs only for a non-null
            // dictionary.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
						
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString()); }
            try
            {
                // The internal method fills the caller's dictionary in place, with each server
                // object mapped to an Int32 value.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);              
                return;                                                
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Count is the dictionary's total size, so entries the caller added earlier are
                // included in the logged number.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }                                         
               

        }
				
        //-------------------------------------------------------------------------
        public override void GetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Validated before the try for the same reason as the dictionary check above: argument
            // errors are not logged.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                // Child sub-objects are appended to the caller's list; this wrapper adds only
                // error logging around the call.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }                                                

        }

        //-------------------------------------------------------------------------
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        //-------------------------------------------------------------------------
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // FindServerObject keeps the same log-around-delegate shape, searching by server
            // object id through InternalFindServerObject.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject resulting = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString()); }
            try
            {
                resulting = InternalFindServerObject(nServerObjectId);   
                return resulting;
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // As in the other finders, the outcome is logged whether the search returned
                // normally or threw.
                if (resulting != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, resulting.GetType().Name, ToString());
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }                                         
        }
        //-------------------------------------------------------------------------
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        //-------------------------------------------------------------------------
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // bReturnValue starts false, so the finally block logs false when the internal check
            // throws.
            bool bReturnValue = false;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString()); }

            try
            {
                // The hierarchy check is delegated in full; this wrapper adds only logging and
                // rethrow.
                bReturnValue = this.InternalIsReferencedInHierarchy(nOid);            
                return bReturnValue;              
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logged on every call, including after exceptions, at DoLog's default level.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, ToString());
            } 
				
        }

        //-------------------------------------------------------------------------
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first item of the operation is read and written back; any further items are
            // ignored here.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty operationItem = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId pid = operationItem.Id;
            object tmp = operationItem.Value;
            // Each known case logs the current and stored values, writes the stored value into the
            // field, and keeps the replaced value in tmp.
            switch (pid)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetX:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (tmp == null ?  null : tmp.ToString()) + "].", "Undo");
                    // The current value is boxed before it is overwritten so it can be written
                    // back into the operation afterwards.
                    object fieldOffsetX = _fieldOffsetX;
                    // Unboxing needs a boxed double; a null stored value throws
                    // NullReferenceException and any other boxed type throws InvalidCastException.
                    _fieldOffsetX = (double) tmp;
                    tmp = fieldOffsetX;
                    break; 
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetY:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (tmp == null ?  null : tmp.ToString()) + "].", "Undo");
                    object fieldOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double) tmp;
                    tmp = fieldOffsetY;
                    break; 
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetZ:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (tmp == null ?  null : tmp.ToString()) + "].", "Undo");
                    object fieldOffsetZ = _fieldOffsetZ;
                    _fieldOffsetZ = (double) tmp;
                    tmp = fieldOffsetZ;
                    break; 
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_Frozen:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldFrozen.ToString() + "] Orig Value = [" + (tmp == null ?  null : tmp.ToString()) + "].", "Undo");
                    object fieldFrozen = _fieldFrozen;
                    // Frozen follows the same swap, with the stored value unboxed as bool.
                    _fieldFrozen = (bool) tmp;
                    tmp = fieldFrozen;
                    break; 
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_SplitLevel:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldSplitLevel.ToString() + "] Orig Value = [" + (tmp == null ?  null : tmp.ToString()) + "].", "Undo");
                    object fieldSplitLevel = _fieldSplitLevel;
                    // SplitLevel is swapped the same way and must be stored as a boxed int.
                    _fieldSplitLevel = (int) tmp;
                    tmp = fieldSplitLevel;
                    break; 
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_TypeRef:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + (_fieldType == null ? null : _fieldType.ToString()) + "] Orig Value = [" + (tmp == null ?  null : tmp.ToString()) + "].", "Undo");
                    // The type reference holds an object, not a value type, so a null stored value
                    // is allowed and clears the reference.
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableType fieldType = _fieldType;
                    _fieldType = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableType) tmp;
                    // The id coupler is updated to match the new object field: the new type's OID,
                    // or 0 when the reference was cleared.
                    if (_fieldType != null)
                    {
                        _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldTypeId.SetOID(0, SessionInstance);
                    }
                    tmp = fieldType;
                    break; 
                default:
                    // Ids handled elsewhere go to OnCustomUndo, which receives the stored value
                    // and returns the value to keep in the operation.
                    tmp = OnCustomUndo(pid, tmp);
                    break;
            }
            
            // Writing the replaced value back makes Undo reversible. If OffsetX is 5.0 and the
            // operation holds 2.0, the field becomes 2.0 and the operation now holds 5.0, so a
            // second Undo restores 5.0.
            operationItem.Value = tmp;
        }

        //-------------------------------------------------------------------------
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        //-------------------------------------------------------------------------
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {

            try
            {
                // A match on this table's own OID returns the table itself without asking any
                // sub-object.
                if (OID_Long == nOid)
                {
                    return this;
                }
								
                // Otherwise only direct sub-objects are searched; the deep variant below also
                // walks inside each collection.
                return this.InternalFindSubObject(nOid);                                                

            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }                                         

        }

        //-------------------------------------------------------------------------
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        //-------------------------------------------------------------------------
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {

            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject resulting = null;

                // The search order is this table, track areas, comments, track informations,
                // external links, the table type, and finally the custom hook. The first hit in
                // that order is returned.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Each collection is tested by its own OID first and then searched inside; a null
                // collection is skipped.
                if (_fieldTrackAreas != null)
                {
                    if (_fieldTrackAreas.OID_Long == nOid)
                    {
                        return _fieldTrackAreas;
                    }

                    resulting = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTrackAreas).InternalFindObjectDeep(nOid);
                    if (resulting != null)
                    {
                        return resulting;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    resulting = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (resulting != null)
                    {
                        return resulting;
                    }
                }
                if (_fieldTrackInformations != null)
                {
                    if (_fieldTrackInformations.OID_Long == nOid)
                    {
                        return _fieldTrackInformations;
                    }

                    resulting = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTrackInformations).InternalFindObjectDeep(nOid);
                    if (resulting != null)
                    {
                        return resulting;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    resulting = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (resulting != null)
                    {
                        return resulting;
                    }
                }
                // If the type object has not been created yet but its id coupler is loaded, it is
                // created from the coupler and cached in _fieldType. A deep search therefore fills
                // that field.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler< global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableType>(SessionInstance, _fieldTypeId);
                }
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return _fieldType;
                    }

                    // The search continues inside the referenced TableType, so objects reachable
                    // only through the type can be found from the table.
                    resulting = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (resulting != null)
                    {
                        return resulting;
                    }
                }			

                // The custom hook is asked last, and its answer is returned whether it found
                // something or not.
                resulting = OnInternalFindObjectDeep(nOid);
                if (resulting != null)
                {
                    return resulting;
                }

                return resulting;

            }
            catch (Exception ex)
            {
                // Exceptions from any nested search or from lazy type resolution are logged here
                // and rethrown to the caller.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }                                         

        }
				
        //-------------------------------------------------------------------------
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the obsolete int id to long and delegates to the long overload of
            // InternalFindServerObject.
            return InternalFindServerObject((long) nServerObjectId);
        }

        //-------------------------------------------------------------------------
        #endregion Private methods (not intended to be called from the clients)

    }
}
