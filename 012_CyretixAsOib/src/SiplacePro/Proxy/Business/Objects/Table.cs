using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Table on the Siplace machine gives the arrangement of the component carrier (tape, magazine, tray)
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copy of the random-setup flag. The setter changes it only after the server call
        /// has gone through, and OnLoadData refreshes it from the table data contract.
        /// </summary>
        private bool _fieldAllowRandomSetupDuringOnlinePreparation;
        private DictionaryProxy<int, TrackArea> _fieldTrackAreas;
        /// <summary>
        /// X, Y and Z offsets are written together by OnSetOffsetBusinessRuleCheck from the three
        /// values passed to it.
        /// </summary>
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldOffsetZ;
        private DictionaryProxy<int, string> _fieldComments;
        private bool _fieldFrozen;
        private DictionaryProxy<int, TrackInformation> _fieldTrackInformations;
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private int _fieldSplitLevel;
        private TableType _fieldType;

        private readonly Coupler _fieldTypeId = new Coupler();

        /// <summary>
        /// Provides a list of feeders in the table. This list contains only actually loaded feeder tracks. Feeders that are more than one track width will only be listed once, at their start track.
        /// </summary>
        /// <returns>Dictionary of feeders present in the table.</returns>
        public Dictionary<int, IFeeder> FeederList
        {
            // Builds a new dictionary on every read, so the caller gets a snapshot. Editing it
            // does not touch the table, and later changes to the track areas do not show up in it.
            get
            {
                var feeders = new Dictionary<int, IFeeder>();
                // Only track areas that are loaded and also hold a feeder are added, under the
                // track area's own key. Example: area 1 is loaded with feeder A, area 2 is not
                // loaded, and area 3 is loaded but has no feeder; the result is {1: A}.
                foreach (var item in TrackAreas)
                {
                    var trackarea = item.Value;
                    if (trackarea.Loaded && trackarea.Feeder != null)
                    {
                        feeders.Add(item.Key, trackarea.Feeder);
                    }
                }
                // Returns an empty dictionary, not null, when no track area qualifies.
                return feeders;
            }
        }

        /// <summary>
        /// Turning on/off of random setup mode for online prepared operations.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("In case the flag is activated Setup Center allows the user to distribute the contained components of the table freely on the feeder tracks, when the table is prepared online (Random Setup).")] 
        [Model(true)]
        public bool AllowRandomSetupDuringOnlinePreparation 
        {
            get
            {
                return _fieldAllowRandomSetupDuringOnlinePreparation;
            }
            // Sends the new flag to the server first and keeps the local copy in step only once
            // the server has taken it.
            set
            {
                // An unchanged value returns here, before any transaction, server round trip or
                // rollback entry is made.
                if (_fieldAllowRandomSetupDuringOnlinePreparation.Equals(value))
                {
                    return;
                }

                // Commit is reached only when the retry loop ends normally. An exception rethrown
                // from the last catch leaves the using block without Commit.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // retryNum is passed by reference to the helper methods, so they can move the
                    // counter and change how many attempts remain.
                    for (int retryNum = 0; retryNum < SessionInstance.MaxNumberOfRetryAttempts; retryNum++)
                    {
                        try
                        {
                            // This attempt is spent on the alive check instead of the call. The
                            // setter is sent on a later pass only if the counter still allows one.
                            if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNum);
                            }
                            else
                            {
                                // call the delegate method on the contracted server via transparent proxy
                                this.GetChannel().set_AllowRandomSetupDuringOnlinePreparation_Long(
                                    this.OID_Long,
                                    value /* in parameter */);
                                // The old value goes to the rollback manager before the field is
                                // overwritten. If the two lines were swapped, the manager would
                                // record the new value, and a rollback would put back the value
                                // being set rather than the previous one.
                                RollbackManager.Set(
                                    _fieldAllowRandomSetupDuringOnlinePreparation,
                                    PropertyId.Table_AllowRandomSetupDuringOnlinePreparation,
                                    this);
                                // Assigned only after the server call returned without an
                                // exception, so a failed call leaves the local copy as it was.
                                _fieldAllowRandomSetupDuringOnlinePreparation = value;

                                // A successful call proves the channel works, so the flag is set
                                // for later callers, and break ends the retry loop.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            // Communication failures are not rethrown here; the helper decides,
                            // through retryNum, whether the loop makes another attempt.
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryNum,
                                communicationException,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            // Socket errors from the transport are handled in the same way as
                            // communication exceptions.
                            ReliableChannelHelper.HandleCommunicationError(ref retryNum, socketException, SessionInstance);
                        }
                        catch (Exception exup)
                        {
                            // Any other exception is logged with the property name and rethrown at
                            // once, with no further retry.
                            Common.Proxy.Logging.Logger.DoLog(
                                "Table:bool AllowRandomSetupDuringOnlinePreparation: Got exception!",
                                Common.Proxy.Logging.Logger.LogLevel.Error,
                                exup);
                            // A bare throw keeps the original exception and its stack trace for
                            // the caller.
                            throw;
                        }
                    }
                    // Committed after the loop whether the call ran on the first pass or on a
                    // later retry.
                    transactionScope.Commit();
                }
            }
        }

        
        /// <summary>
        /// Determines the station location of the table.
        /// </summary>
        /// <value>The station location context.</value>
        [Model(false)]
        [Obsolete("Please do not use this property. It is used in the Desk only. The returned object might cause problems when accessing its parent objects. A Table is a server object and by that it can have more than one parent. If you need to know the parents, use the Session.GetObjectsInUse() method.", false)]
        public StationLocation StationLocationContext
        {
            // Asks the server for the station location on every read; nothing is cached locally.
            get
            {
                // Stays null when the server returns no location, or when the loop ends without a
                // successful call.
                StationLocation result = null;

                // Same retry pattern as the setters, but without a TransactionScope, because this
                // read changes nothing.
                for (int retryNum = 0; retryNum < SessionInstance.MaxNumberOfRetryAttempts; retryNum++)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNum);
                        }
                        else
                        {
                            // call the delegate method on the contracted server via transparent proxy
                            var tRetVal = this.GetChannel().get_StationLocationContextNi_Long(this.OID_Long);

                            // For a non-null result a warning is logged on each read, and the data
                            // contract is turned into a proxy through the session's non-server
                            // reference helper.
                            if (tRetVal != null)
                            {
                                Common.Proxy.Logging.Logger.DoLog(Common.Proxy.Logging.Logger.LogLevel.Warn,
                                                                    "Usage of StationLocationContext detected, this might corrupt the nonserver object cache! This: {0}, returned StationLocation OID: {1}", this, tRetVal.OID_Long);
                                result = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.StationLocation, StationLocation>(SessionInstance, tRetVal, null, null);
                            }

                            SessionInstance.IsServiceAlive = true;
                            // Leaves the loop after the first successful call, whether or not a
                            // location came back.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, socketException, SessionInstance);
                    }
                    catch (Exception exup)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Table:ProxyBiz.StationLocation StationLocationContext: Got exception!",
                            Common.Proxy.Logging.Logger.LogLevel.Error, exup);
                        throw;
                    }
                }

                // The caller cannot tell "no location" from "no successful attempt"; both give
                // null.
                return result;
            }

            // Holds no local field and writes no rollback entry; the value lives only on the
            // server.
            set
            {
                // Reads the current value through the getter first. This costs a server round trip
                // and logs the cache warning whenever a location already exists.
                StationLocation oldValue = StationLocationContext;
                // Returns early when both values are null or the old value equals the new one.
                // Example: old null and new null returns without any transaction.
                if ((oldValue != null && oldValue.Equals(value)) || (oldValue == null && value == null))
                {
                    return;
                }
                // Checks value against the session before the transaction is opened, so a failing
                // check sends nothing to the server.
                ValidateObjectSessionInstances(value);
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int retryNum = 0; retryNum < SessionInstance.MaxNumberOfRetryAttempts; retryNum++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNum);
                            }
                            else
                            {
                                // call the delegate method on the contracted server via transparent proxy
                                if (value != null)
                                {
                                    // A non-null value is sent as its OID through the Ref channel
                                    // method. Null goes through a separate method with a null
                                    // long, which the server reads as clearing the link.
                                    this.GetChannel().set_StationLocationContextRef_Long(
                                        this.OID_Long,
                                        value.OID_Long /* in parameter */);
                                }
                                else
                                {
                                    this.GetChannel().set_StationLocationContext_Long(
                                        this.OID_Long,
                                        (long?)null);
                                }

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryNum, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryNum, socketException, SessionInstance);
                        }
                        catch (Exception exup)
                        {
                            Common.Proxy.Logging.Logger.DoLog("Table:ProxyBiz.StationLocation StationLocationContext: Got exception!",
                                Common.Proxy.Logging.Logger.LogLevel.Error, exup);
                            throw;
                        }
                    }
                    // Committed only when the loop ends normally; the general catch rethrows
                    // before this point.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Inserts a track area into the table.
        /// </summary>
        public bool InsertTrackArea(TrackArea pInsertTrackArea)
        {
            // The outer try only logs and rethrows. Inside the loop there is no catch for general
            // exceptions, so anything other than communication or socket errors comes straight out
            // to this handler.
            try
            {
                // get the parameter server object OID
                var pInsertTrackArea_OID = pInsertTrackArea != null ? pInsertTrackArea.OID_Long : (long?)null;

                // Two results are kept: returnValMethod_ holds the server answer and stays false
                // if no attempt succeeds, and it is copied to returnValMethod once the loop ends.
                bool returnValMethod = false;

                // declare the return type
                bool returnValMethod_ = false;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retries use the same alive-check and helper handling as the property
                    // setters.
                    for (int retryNum = 0; retryNum < SessionInstance.MaxNumberOfRetryAttempts; retryNum++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNum);
                            }
                            else
                            {
                                // call the delegate method on the contracted server via transparent proxy
                                returnValMethod_ = this.GetChannel().InsertTrackArea_Long(
                                    this.OID_Long,
                                    pInsertTrackArea_OID /* in parameter */);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryNum, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryNum, socketException, SessionInstance);
                        }
                    }

                    // The copy is made inside the scope but after the loop, so a run with no
                    // successful attempt gives false.
                    returnValMethod = returnValMethod_;

                    // The business rule check below runs only after this commit, so the reload
                    // sees the committed state.
                    transactionScope.Commit();
                }

                // Runs whether the server returned true or false. It adds the passed track area as
                // a sub-object, reloads, and returns the server result unchanged.
                returnValMethod = OnInsertTrackAreaBusinessRuleCheck(returnValMethod, pInsertTrackArea);

                return returnValMethod;
            }
            catch (Exception exup)
            {
                Common.Proxy.Logging.Logger.DoLog("Table:InsertTrackArea(): Got exception!",
                   Common.Proxy.Logging.Logger.LogLevel.Error, exup);
                throw;
            }
        }

        /// <summary>
        /// Registers the assigned feeder as a sub-object, then reloads; the server's boolean is
        /// passed back untouched.
        /// </summary>
        private bool OnAssignFeederBusinessRuleCheck(bool proxyReturn,
            IFeeder pFeeder,
            int lStartTrack,
            bool bIsFixed)
        {
            AddSubObject(pFeeder);
            
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Unlike the other hooks, this does not reload. It writes the three offsets straight into
        /// the local fields and asks the session to reload this table if the transaction is rolled
        /// back.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(double dX,
            double dY,
            double dZ)
        {
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            _fieldOffsetZ = dZ;

            // No rollback manager entry is made for the offsets here, so this registration is how
            // a rollback refreshes the directly written fields.
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Same steps as the assign hook: register the loaded feeder, reload, and return the server
        /// result as it came.
        /// </summary>
        private bool OnLoadFeederBusinessRuleCheck(bool proxyReturn,
            IFeeder pFeeder,
            int lStartTrack,
            bool bIsFixed)
        {
            AddSubObject(pFeeder);

            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Removing from a track adds no new object, so this hook only reloads the table.
        /// </summary>
        private bool OnRemoveFeederFromTrackBusinessRuleCheck(bool proxyReturn,
            int lTrack)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Removing a tray reserve also only needs a reload; the reserve is not registered or
        /// unregistered here.
        /// </summary>
        private bool OnRemoveTrayReserveBusinessRuleCheck(bool proxyReturn,
            TrayReserve pTrayReserve)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Feeder removal reloads and passes the server result through, without touching the
        /// sub-object list here.
        /// </summary>
        private bool OnRemoveFeederBusinessRuleCheck(bool proxyReturn,
            IFeeder pFeeder)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Called by InsertTrackArea with the caller's argument, which may be null if the caller
        /// passed null.
        /// </summary>
        private bool OnInsertTrackAreaBusinessRuleCheck(bool proxyReturn,
            TrackArea pInsertTrackArea)
        {
            // Adds the inserted track area before the reload so it is tracked as part of this
            // table.
            AddSubObject(pInsertTrackArea);

            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Changing a feeder's start track reloads the table; the old start track is only received.
        /// </summary>
        private bool OnChangeFeederBusinessRuleCheck(bool proxyReturn,
            IFeeder pFeeder,
            int lOldStartTrack)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Neither registers nor reloads, unlike the other hooks; the server's end track number is
        /// returned as it is.
        /// </summary>
        private int OnGetEndTrackWithOutAdditionalBlockedTracksBusinessRuleCheck(int proxyReturn,
            int startTrack,
            IFeederType feederTypr)
        {
            return proxyReturn;
        }

        /// <summary>
        /// Setting everything fixed changes feeder and component flags on the server, so the local
        /// data is reloaded.
        /// </summary>
        private void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed,
            bool bSetComponentsFixed)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// The unfix counterpart reloads in the same way as the fix hook above.
        /// </summary>
        private void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed,
            bool bSetComponentsUnFixed)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Receives a feeder type rather than a feeder instance, so it has no object to register
        /// and only reloads.
        /// </summary>
        private bool OnLoadFeeder2BusinessRuleCheck(bool proxyReturn,
            IFeederType feederType,
            int lStartTrack,
            bool bIsFixed)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Registers the feeder that the server returned, not an argument, and hands back that same
        /// instance.
        /// </summary>
        private IFeeder OnLoadFeederOnFirstAvailableTrackBusinessRuleCheck(IFeeder proxyReturn,
            IFeederType feederType)
        {
            AddSubObject(proxyReturn);

            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// This variant registers the feeder passed in by the caller before reloading.
        /// </summary>
        private bool OnLoadFeederOnFirstAvailableTrack2BusinessRuleCheck(bool proxyReturn,
            IFeeder feeder)
        {
            AddSubObject(feeder);

            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Gives the mounted feeder depending on the number of the track.
        /// </summary>
        public bool GetFeederFromStartTrack(
            int lStartTrack,
            out IFeeder ppFeeder)
        {
            // An out parameter must be set on every path, so it starts as null before the lookup.
            ppFeeder = null;

            // Uses only the local track areas, with no server call. Example: if start track 5
            // holds a feeder, the method returns true with it; for an unknown track 6, or a track
            // with no feeder, it returns false and null.
            if (TrackAreas.ContainsKey(lStartTrack))
            {
                ppFeeder = TrackAreas[lStartTrack].Feeder;
            }

            // True exactly when a feeder was found; an existing but empty track area also gives
            // false.
            return ppFeeder != null;
        }

        /// <summary>
        /// Moves a feeder from one track to another
        /// </summary>
        public bool MoveFeeder(
            int lOldStartTrack,
            int lNewStartTrack)
        {
            // Contains no explicit TransactionScope or retry loop; the channel method, this OID
            // and both track numbers go to ReliableChannelHelper.ExecuteDelegate together with the
            // session field.
            bool bRet = ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().MoveFeeder_Long,
                OID_Long,
                lOldStartTrack,
                lNewStartTrack);

            // On false nothing is reloaded, so the local track areas stay as they were before the
            // move.
            if (bRet)
            {
                // Feeder data has changed, reload (from Siplace) as the track areas are now not correct!
                Reload();
            }

            return bRet;
        }

        /// <summary>
        /// Gives back the track area with the desired number.
        /// In case no track area is found, null is returned.
        /// </summary>
        /// <param name="nTrack">Number of the requested loading track (from 1)</param>
        public TrackArea GetTrackArea(int nTrack)
        {
            // Scans the entries one by one, comparing each key with nTrack, and stops at the first
            // match. Example: with keys 1, 2 and 3 and nTrack 3, the area under key 3 is returned
            // after three comparisons; with nTrack 9, the result is null.
            TrackArea mtrackArea = null;

            foreach(var item in TrackAreas)
            {
                if (item.Key == nTrack)
                {
                    mtrackArea = item.Value;
                    break;
                }
            }

            return mtrackArea;
        }

        /// <summary>
        /// Gives the track area at the start track lStartTrack.
        /// </summary>
        public bool GetTrackArea(int lStartTrack,
            out TrackArea ppTrackArea)
        {
            // This first null is overwritten at once by the indexer result below.
            ppTrackArea = null;

            // Reads through the TrackAreas indexer, so a start track that is not present behaves
            // as that indexer does. The single-argument overload scans instead and returns null.
            ppTrackArea = TrackAreas[lStartTrack];

            // True when the indexer gave a non-null area.
            return ppTrackArea != null;
        }

        /// <summary>
        /// Lädt die Daten welche vom Typen Object-Zustand sind in diesen Proxy.
        /// </summary>
        /// <param name="dataObjectBase">Der Datenvertrag für diesen Typen als Referenz</param>
        protected override void OnLoadData(Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
        {
            // to the real serverobject
            var dataObject = dataObjectBase as Contracts.Data.Business.Objects.Table;

            // check if the class is the real one
            // via DataContract.
            if (dataObject != null)
            {
                // Only the random-setup flag is taken from the data contract here. If
                // dataObjectBase is not a table contract, the as-cast gives null and no field
                // changes.
                _fieldAllowRandomSetupDuringOnlinePreparation = dataObject.AllowRandomSetupDuringOnlinePreparation;
            }
        }

        /// <summary>
        /// Calculates the pickup correction value for a component shape at a start track.
        /// </summary>
        /// <param name="lStartTrack">Start track of the feeder to calculate the pickup shift for</param>
        /// <param name="pComponentShape">The component shape to calculate the pickup shift for</param>
        /// <param name="dPickupAngle">The measured component shape angle</param>
        /// <returns>integer value to correct Yaw component shape angle</returns>
        public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, double dPickupAngle)
        {
            // Any failure, including from the result conversion at the end, is logged by the outer
            // handler and rethrown.
            try
            {
                // The arguments are copied into locals before the loop. A null component shape is
                // sent as a null OID rather than being rejected.
                int lStartTrack_ = lStartTrack;
                var pComponentShape_OID = pComponentShape != null ? (long?)pComponentShape.OID_Long : (long?)null;
                double dPickupAngle_ = dPickupAngle;

                // Typed as object so that null can mark "no answer", distinct from a real value of
                // zero.
                object returnValMethod = null;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int retryNum = 0; retryNum < SessionInstance.MaxNumberOfRetryAttempts; retryNum++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNum);
                            }
                            else
                            {
                                // call the delegate method on the contracted server via transparent proxy
                                returnValMethod = this.GetChannel().GetPUPValue_Long(
                                    this.OID_Long,
                                    lStartTrack_, 
                                    pComponentShape_OID, 
                                    dPickupAngle_ /* in parameter */);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryNum, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryNum, socketException, SessionInstance);
                        }
                    }
                    // Committed before the result is read, so the conversion below runs outside
                    // the transaction.
                    transactionScope.Commit();
                }
                // When no attempt returned a value the method gives 0. Otherwise the object is
                // unboxed, and C# requires the boxed value to be exactly an int; any other boxed
                // type throws InvalidCastException, which the outer handler logs and rethrows.
                if (returnValMethod != null)
                {
                    return (int)returnValMethod;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception exup)
            {
                Common.Proxy.Logging.Logger.DoLog("Table:GetPUPValue(): Got exception!",
                    Common.Proxy.Logging.Logger.LogLevel.Error, exup);
                throw;
            }

        }

        /// <summary>
        /// Shifting feeders off blocked tracks moves them on the server, so the table is reloaded
        /// before the result is returned.
        /// </summary>
        private bool OnShiftFeedersFromBlockedTracksBusinessRuleCheck(bool proxyReturn)
        {
            BusinessRuleReload();
            return proxyReturn;
        }
        /// <summary>
        /// Changing the table type reloads the local data; this hook takes no arguments and returns
        /// nothing.
        /// </summary>
        private void OnBusinessRuleCheckSetType()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Fixing or unfixing feeders, and optionally components, reloads the table; both flags are
        /// only received.
        /// </summary>
        private void OnFixFeedersAndComponentsBusinessRuleCheck(bool bFix,
            bool bApplyToComponentsAlso)
        {
            BusinessRuleReload();
        }

        #region Construction


        /// <summary>
        /// Hauptkonstruktor für das Proxy-Objekt, es delegiert den Aufruf des Konstruktors
        /// an das Server-Objekt weiter. 
        /// </summary>
        /// <param name="resourceId">Die Ressourcen-ID</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public Table(ResourceIDs resourceId)
        {
            // No session is passed in, so SessionInstance is whatever the base object provides.
            // The temporary table folder is looked up inside the loop, once on each attempt that
            // reaches the create call.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int retryNum = 0; retryNum < SessionInstance.MaxNumberOfRetryAttempts; retryNum++)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNum);
                        }
                        else
                        {
                            // get the parameter server object OID
                            var folder_OID = this.SessionInstance.GetTempFolder(ObjectServerType.Table).OID_Long;
                            // call the delegate method on the contracted server via transparent proxy
                            this.LoadData((
                                this.GetChannel().CreateFromFolder_Int_Long(
                                   (int)resourceId,
                                    folder_OID)));

                            // LoadData has already filled this proxy from the data contract
                            // returned by the create call, so the object is usable once the
                            // constructor returns.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, socketException, SessionInstance);
                    }
                    catch (Exception exup)
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                            "Table(ProxyBizTypes.ResourceIDs resourceId): Got exception!",
                            Common.Proxy.Logging.Logger.LogLevel.Error,
                            exup);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Hauptkonstruktor für das Proxy-Objekt, es delegiert den Aufruf des Konstruktors
        /// an das Server-Objekt weiter. 
        /// </summary>
        /// <param name="resourceId">Die Ressourcen-ID</param>
        /// <param name="folder">Der Proxy für den Server-Ordnertyp als Referenz</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TableProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public Table(ResourceIDs resourceId,
            Folder folder)
        {
            // Creates the table in the caller's folder. folder.OID_Long is read inside the try, so
            // a null folder throws there, is logged by the general catch, and is rethrown before
            // Commit.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int retryNum = 0; retryNum < SessionInstance.MaxNumberOfRetryAttempts; retryNum++)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNum);
                        }
                        else
                        {
                            // call the delegate method on the contracted server via transparent proxy
                            this.LoadData((
                                this.GetChannel().CreateFromFolder_Int_Long(
                                   (int)resourceId,
                                    folder.OID_Long)));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, socketException, SessionInstance);
                    }
                    catch (Exception exup)
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                            "Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!",
                            Common.Proxy.Logging.Logger.LogLevel.Error,
                            exup);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Hauptkonstruktor für das Proxy-Objekt, es delegiert den Aufruf des Konstruktors
        /// an das Server-Objekt weiter. 
        /// </summary>
        /// <param name="resourceId">Die Ressourcen-ID</param>
        /// <param name="strName">Der Name</param>
        /// <param name="strUserText">Der Benutzertext</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public Table(ResourceIDs resourceId,
            string strName, string strUserText)
        {
            // Sends a name and a user text along with the temporary table folder, through the
            // create method that takes both strings.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int retryNum = 0; retryNum < SessionInstance.MaxNumberOfRetryAttempts; retryNum++)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNum);
                        }
                        else
                        {
                            // get the parameter server object OID
                            var folder_OID = this.SessionInstance.GetTempFolder(ObjectServerType.Table).OID_Long;
                            // call the delegate method on the contracted server via transparent proxy
                            this.LoadData((
                                this.GetChannel().CreateFromFolderWithNameUserText_Int_Long(
                                   (int)resourceId,
                                    folder_OID, strName, strUserText)));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, socketException, SessionInstance);
                    }
                    catch (Exception exup)
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                            "Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!",
                            Common.Proxy.Logging.Logger.LogLevel.Error,
                            exup);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Hauptkonstruktor für das Proxy-Objekt, es delegiert den Aufruf des Konstruktors
        /// an das Server-Objekt weiter. 
        /// </summary>
        /// <param name="resourceId">Die Ressourcen-ID</param>
        /// <param name="folder">Der Proxy für den Server-Ordnertyp als Referenz</param>
        /// <param name="strName">Der Name</param>
        /// <param name="strUserText">Der Benutzertext</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public Table(ResourceIDs resourceId,
            Folder folder, string strName, string strUserText)
        {
            // Combines the caller's folder with a name and a user text. As with the folder
            // constructor, a null folder fails inside the try and is rethrown.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int retryNum = 0; retryNum < SessionInstance.MaxNumberOfRetryAttempts; retryNum++)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNum);
                        }
                        else
                        {
                            // call the delegate method on the contracted server via transparent proxy
                            this.LoadData((
                                this.GetChannel().CreateFromFolderWithNameUserText_Int_Long(
                                   (int)resourceId,
                                    folder.OID_Long, strName, strUserText)));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, socketException, SessionInstance);
                    }
                    catch (Exception exup)
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                            "Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",
                            Common.Proxy.Logging.Logger.LogLevel.Error,
                            exup);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Hauptkonstruktor für das Proxy-Objekt, es delegiert den Aufruf des Konstruktors
        /// an das Server-Objekt weiter. 
        /// </summary>
        /// <param name="resourceId">Die Ressourcen-ID</param>
        /// <param name="folder">Der Proxy für den Server-Ordnertyp als Referenz</param>
        /// <param name="strName">Der Name</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public Table(ResourceIDs resourceId,
            Folder folder, string strName)
        {
            // Takes the caller's folder and a name but no user text, so it uses the name-only
            // create method on the channel.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int retryNum = 0; retryNum < SessionInstance.MaxNumberOfRetryAttempts; retryNum++)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNum);
                        }
                        else
                        {
                            // call the delegate method on the contracted server via transparent proxy
                            this.LoadData((
                                this.GetChannel().CreateFromFolderWithName_Int_Long(
                                   (int)resourceId,
                                    folder.OID_Long, strName)));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryNum, socketException, SessionInstance);
                    }
                    catch (Exception exup)
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                            "Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!",
                            Common.Proxy.Logging.Logger.LogLevel.Error,
                            exup);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Runs once the runtime has finished deserializing the object graph. The session must be
        /// set first, because the cache registration below uses _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // get the init session (initializing)
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Set proxy reference in ObjectCache as this contract type points to
            // a resource object on the server
            if (_session != null && IsResourceObject)
            {
                // Only objects that are resource objects are added to the session cache, as static
                // entries keyed by their deserialized OID.
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }

            // set all parent collections for all
            // child properties that inherit from ProxyBase
            SetParentsAfterDeserialization();
        }
        #endregion // Construction
    }
}
