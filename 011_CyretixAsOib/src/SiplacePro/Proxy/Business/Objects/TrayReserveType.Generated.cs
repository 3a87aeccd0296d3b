/*
 * Exposes a tray reserve type held by a remote service as a proxy whose properties are read and
 * written over a channel, keyed by this object's OID. The three margin values go to the service on
 * every get and set and are never kept locally. The enum, flag, base type and feeder-type
 * properties are served from local fields and reach the channel only when a setter changes them.
 * Every remote call runs in the same retry loop, which shares an attempt counter by reference with
 * ReliableChannelHelper. Setters run inside a TransactionScope on the session and commit after the
 * loop, and the cached setters also record the previous value with RollbackManager before
 * overwriting their field.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Converters;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Expressions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;
    using System.Linq.Expressions;

    #endregion

    /// <summary>
    /// TrayReserveType
    /// </summary>
    public sealed partial class TrayReserveType : ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType
    {
        #region Properties

        #region RightMargin

        /// <summary>
        /// Gets/Sets the top margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
        /// </summary>
        [RangeValue(0, 999.999)]
        [DefaultValue(2.5)]
        [Documentation("Gets/Sets the top margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Double RightMargin
        {
            // Reads the value from the service on every call, because there is no backing field.
            // Two reads can therefore differ if the server value changes between them.
            get
            {
                // Stays at 0.0 unless a channel call succeeds. If the retry loop runs out of
                // attempts without a helper throwing, the getter returns 0.0 instead of a server
                // value.
                System.Double result = default(System.Double);
                // The counter is passed by reference to ReliableChannelHelper, and nothing in this
                // loop increments it. The loop ends only on a successful call, on an exception
                // that escapes, or when a helper moves the counter up to MaxNumberOfRetryAttempts.
                int attempt = 0;
                // If MaxNumberOfRetryAttempts is zero or less, the body never runs and 0.0 is
                // returned without contacting the service.
                while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session has marked the service down, this iteration skips the
                        // call and lets ForceCheckAlive probe it, and the next iteration tries
                        // again. While the session is initializing this branch is bypassed, so the
                        // call goes ahead even with IsServiceAlive false.
                        if (!SessionInstance.IsServiceAlive &&
                            !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        else
                        {
                            // The channel is addressed by this object's OID, and its result is
                            // cast to double before it is stored.
                            result = (System.Double)GetChannel().get_RightMargin(OID);
                            // Marking the service alive after a success lets later accesses on the
                            // same session go straight to the channel instead of probing first.
                            SessionInstance.IsServiceAlive = true;
                            // Leaves the loop after the first success, so the server read is not
                            // repeated.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // WCF communication failures go to the helper together with the counter.
                        // Whether the loop tries again depends on how far the helper moves
                        // attempt.
                        ReliableChannelHelper.HandleCommunicationError(ref attempt,
                          ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        // Socket-level failures take the same path as communication failures and
                        // are not logged here.
                        ReliableChannelHelper.HandleCommunicationError(ref attempt,
                            ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged under this property name and is not
                        // retried.
                        Logger.DoLog("TrayReserveType:double RightMargin: Got exception!",
                            Logger.LogLevel.Error, ex);
                        // A bare throw keeps the original exception and its stack trace for the
                        // caller.
                        throw;
                    }
                }

                return result;
            }

            // Writes straight to the service, with no IsResourceObject check, no equality
            // short-circuit and no RollbackManager entry, unlike the cached setters below. Every
            // assignment causes a channel call, even when the value is unchanged. The RangeValue
            // limits of 0 to 999.999 appear only as attribute metadata here, and the value is
            // passed through as given.
            set
            {
                // If an exception leaves the loop, the using block disposes the scope without
                // reaching Commit.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    // Same bounded retry loop as the getter. With a non-positive maximum nothing
                    // is sent, and the scope is still committed below.
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A down service is probed instead of written to, unless the session
                            // is still initializing.
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            else
                            {
                                // Sends the new value for this OID. The proxy keeps no copy, so
                                // the next get reads the value back from the service.
                                GetChannel().set_RightMargin(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                // Exits after one successful write, so the value is not sent
                                // twice.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication failures hand control to the helper, which may move
                            // the shared counter.
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                              ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                                ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Unexpected errors are logged and rethrown, which skips Commit.
                            Logger.DoLog("TrayReserveType:double RightMargin: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Runs whenever the loop ends without an exception, whether by break or by
                    // running out of attempts.
                    ts.Commit();
                }
            }
        }
        #endregion

        #region TopMargin

        /// <summary>
        /// Gets/Sets the top margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
        /// </summary>
        [RangeValue(0, 999.999)]
        [DefaultValue(2.5)]
        [Documentation("Gets/Sets the top margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Double TopMargin
        {
            // Uses the same uncached read path as RightMargin, but through the channel's
            // get_TopMargin.
            get
            {
                // Falls back to 0.0 when no attempt reaches the channel.
                System.Double result = default(System.Double);
                int attempt = 0;
                // The loop relies on the helpers to advance attempt, since nothing here increments
                // it.
                while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Probes the service instead of calling it while the session reports it
                        // down and is not initializing.
                        if (!SessionInstance.IsServiceAlive &&
                            !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        else
                        {
                            // Reads the top margin for this OID from the service and converts the
                            // result to double.
                            result = (System.Double)GetChannel().get_TopMargin(OID);
                            // Records that the service answered, so later calls skip the probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Transport failures are delegated to the helper, along with the counter.
                        ReliableChannelHelper.HandleCommunicationError(ref attempt,
                          ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt,
                            ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged with the property name and rethrown
                        // without a retry.
                        Logger.DoLog("TrayReserveType:double TopMargin: Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return result;
            }

            // Writes straight through on every assignment, with no equality check, no
            // resource-object guard and no rollback record.
            set
            {
                // Opens the session transaction before the first attempt. An escaping exception
                // disposes it uncommitted.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            else
                            {
                                // Sends the top margin for this OID. Nothing is cached locally.
                                GetChannel().set_TopMargin(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                              ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                                ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayReserveType:double TopMargin: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits whenever the loop finishes without throwing, including after the
                    // attempts are used up.
                    ts.Commit();
                }
            }
        }
        #endregion

        #region BottomMargin

        /// <summary>
        /// Gets/Sets the bottom margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
        /// </summary>
        [RangeValue(0, 999.999)]
        [DefaultValue(2.5)]
        [Documentation("Gets/Sets the bottom margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Double BottomMargin
        {
            // Uses the same uncached read path as the other margins, through get_BottomMargin.
            get
            {
                // Stays 0.0 if the retry loop never completes a call.
                System.Double result = default(System.Double);
                int attempt = 0;
                while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked down outside initialization, the helper
                        // probes it and the call waits for a later iteration.
                        if (!SessionInstance.IsServiceAlive &&
                            !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        else
                        {
                            // Fetches the bottom margin for this OID and converts it to double.
                            result = (System.Double)GetChannel().get_BottomMargin(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication errors are handed on with the counter by reference, so the
                        // helper decides how many tries remain.
                        ReliableChannelHelper.HandleCommunicationError(ref attempt,
                          ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt,
                            ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Anything other than a communication or socket error is logged and
                        // rethrown.
                        Logger.DoLog("TrayReserveType:double BottomMargin: Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return result;
            }

            // Every assignment reaches the server. No local value or rollback entry is kept for
            // this property.
            set
            {
                // The transaction wraps all attempts, and Commit is skipped only if an exception
                // escapes.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            else
                            {
                                // Sends the bottom margin for this OID.
                                GetChannel().set_BottomMargin(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                              ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                                ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayReserveType:double BottomMargin: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits after the loop ends by break or by exhaustion.
                    ts.Commit();
                }
            }
        }
        #endregion

        #region AsymmetricDefaultMarginX

        /// <summary>
        /// AsymmetricDefaultMarginX returns whether a selected waffle pack tray will contain a left or right margin whose measurements. are inconsistent with the other margins.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
        /// </summary>
        [DefaultValue(MarginX.Left)]
        [Documentation("AsymmetricDefaultMarginX returns whether a selected waffle pack tray will contain a left or right margin whose measurements. are inconsistent with the other margins.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
        [Model(true)]
        public Types.MarginX AsymmetricDefaultMarginX
        {
            // Returns the locally held value without a channel call. It reflects the last
            // successful set through this proxy, or the field's starting value.
            get
            {
                return _fieldAsymmetricDefaultMarginX;
            }

            set
            {
                // Resource objects are treated as read-only here. The setter logs a warning and
                // returns, with the field and the server left untouched and no exception for the
                // caller.
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.AsymmetricDefaultMarginX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Compares against the cached field, not the server. For example, setting Left
                // while the field already holds Left skips the transaction, the channel call and
                // the rollback entry.
                if (_fieldAsymmetricDefaultMarginX.Equals(value))
                    return; // nothing to do

                // The transaction is opened only after both early returns, so no-op assignments
                // create no scope.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    // Same retry loop as the margin properties, with the counter advanced only by
                    // the helpers.
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Skips the write and probes the service while it is marked down and
                            // the session is not initializing.
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            else
                            {
                                // The enum is sent as its Int32 value through the _Int variant of
                                // the channel setter.
                                GetChannel().set_AsymmetricDefaultMarginX_Int(OID, (Int32)value);
                                // Records the old value, since the field is still unchanged at
                                // this point, so a rollback can restore it. Because this follows
                                // the channel call, a failed call leaves no rollback entry.
                                RollbackManager.Set(_fieldAsymmetricDefaultMarginX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricDefaultMarginX,
                                    this);
                                // The cache is updated only after the server accepted the value,
                                // which keeps the field in step with the last successful write.
                                _fieldAsymmetricDefaultMarginX = value;
                                // Marks the service reachable for later calls on the same session.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication failures leave the field and rollback state unchanged
                            // and go to the helper for retry handling.
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                              ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                                ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other errors are logged and rethrown. The field keeps its old value
                            // because the assignment comes after the channel call.
                            Logger.DoLog("TrayReserveType:ProxyBizTypes.MarginX AsymmetricDefaultMarginX: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // If the attempts run out without a successful call, the commit still happens
                    // with the field unchanged.
                    ts.Commit();
                }
            }
        }
        #endregion

        #region AsymmetricDefaultMarginY

        /// <summary>
        /// AsymmetricDefaultMarginY returns whether a selected waffle pack tray will contain a top or bottom margin whose measurements. are inconsistent with the other margins.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
        /// </summary>
        [DefaultValue(MarginY.Top)]
        [Documentation("AsymmetricDefaultMarginY returns whether a selected waffle pack tray will contain a top or bottom margin whose measurements. are inconsistent with the other margins.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
        [Model(true)]
        public Types.MarginY AsymmetricDefaultMarginY
        {
            // Served from the cached field. No server call is made on read.
            get
            {
                return _fieldAsymmetricDefaultMarginY;
            }

            set
            {
                // Resource objects ignore the assignment after logging a warning, and no exception
                // is raised.
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.AsymmetricDefaultMarginY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // An unchanged value, compared with the cached field, returns before any
                // transaction or server call.
                if (_fieldAsymmetricDefaultMarginY.Equals(value))
                    return; // nothing to do

                using (var ts = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Probes instead of writing while the service is marked down outside
                            // initialization.
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            else
                            {
                                // Sends the enum as Int32 through the channel's _Int setter.
                                GetChannel().set_AsymmetricDefaultMarginY_Int(OID, (Int32)value);
                                // Records the pre-change value with its PropertyId before the
                                // field is overwritten. This order keeps the old value available
                                // for rollback.
                                RollbackManager.Set(_fieldAsymmetricDefaultMarginY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricDefaultMarginY,
                                    this);
                                // Updates the cache only after the channel call returned.
                                _fieldAsymmetricDefaultMarginY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Transport failures hand control to the helper, and nothing local has
                            // changed yet.
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                              ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                                ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Unexpected errors are logged and rethrown, and the field is not
                            // modified.
                            Logger.DoLog("TrayReserveType:ProxyBizTypes.MarginY AsymmetricDefaultMarginY: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits once the loop ends without an exception.
                    ts.Commit();
                }
            }
        }
        #endregion

        #region AsymmetricMargins

        /// <summary>
        /// Returns 'True' if all margins of a waffle pack are not consistent.  Default: False.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Returns 'True' if all margins of a waffle pack are not consistent.  Default: False.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Boolean AsymmetricMargins
        {
            // Returns the cached flag without contacting the service.
            get
            {
                return _fieldAsymmetricMargins;
            }

            set
            {
                // Assignments on resource objects are dropped after a warning.
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.AsymmetricMargins: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Setting the flag to its current cached value does nothing, so toggling back and
                // forth only contacts the server on real changes.
                if (_fieldAsymmetricMargins.Equals(value))
                    return; // nothing to do

                using (var ts = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            else
                            {
                                // The bool is sent as is. Unlike the enums, no _Int conversion is
                                // needed.
                                GetChannel().set_AsymmetricMargins(OID, value);
                                // Stores the previous flag for rollback before the cache changes.
                                // This runs only after the server accepted the new value.
                                RollbackManager.Set(_fieldAsymmetricMargins, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricMargins,
                                    this);
                                // Updates the cached flag once the write has succeeded.
                                _fieldAsymmetricMargins = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication errors leave the flag unchanged and go to the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                              ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                                ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are logged under this property and rethrown.
                            Logger.DoLog("TrayReserveType:bool AsymmetricMargins: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits after the loop regardless of whether a write happened, provided
                    // nothing was thrown.
                    ts.Commit();
                }
            }
        }
        #endregion

        #region Comments

        /// <summary>
        /// Comments
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String)]
        [PropertyStereoType(PropertyType.Collection)]
        public Architecture.Collections.DictionaryProxy<
                    System.Int32,
                    System.String
                > Comments
        {
            // Read-only accessor for the dictionary proxy whose keys are int and values string, as
            // the CollectionType attributes declare. There is no setter, so callers change its
            // contents through the proxy itself.
            get { return _fieldComments; }
        }
        #endregion

        #region BaseTypeID

        /// <summary>
        /// BaseTypeID
        /// </summary>
        [DefaultValue(ResourceIDs.Undefined)]
        [Documentation("BaseTypeID")]
        [Model(true)]
        public Types.ResourceIDs BaseTypeID
        {
            // Returns the cached value, whose attribute default is ResourceIDs.Undefined, without
            // a server call.
            get
            {
                return _fieldBaseTypeID;
            }

            set
            {
                // Resource objects log a warning and keep their current base type.
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Returns early when the cached value already matches, so nothing is sent or
                // recorded.
                if (_fieldBaseTypeID.Equals(value))
                    return; // nothing to do

                using (var ts = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            else
                            {
                                // The ResourceIDs value is sent as Int32 through the _Int channel
                                // setter.
                                GetChannel().set_BaseTypeID_Int(OID, (Int32)value);
                                // The old base type goes to RollbackManager before the field
                                // changes, and only after the server write succeeded.
                                RollbackManager.Set(_fieldBaseTypeID, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_BaseTypeID,
                                    this);
                                // Updates the cache to match the server.
                                _fieldBaseTypeID = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication failures leave the cached value intact and defer to
                            // the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                              ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                                ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Unexpected exceptions are logged and rethrown without retry.
                            Logger.DoLog("TrayReserveType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits after the loop finishes without an exception.
                    ts.Commit();
                }
            }
        }
        #endregion

        #region DefaultFeederType

        /// <summary>
        /// Reference to the default feeder type.
        /// </summary>
        [Documentation("Reference to the default feeder type.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public IFeederType DefaultFeederType
        {
            // Returns the cached reference, which may be null, without contacting the service.
            get
            {
                return _fieldDefaultFeederType;
            }

            set
            {
                // Resource objects keep their feeder type, and the assignment is only logged.
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.DefaultFeederType: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Handles null on both sides: null to null returns, and a non-null field compares
                // through Equals. A null field with a non-null value goes on to the write.
                if ((_fieldDefaultFeederType != null && _fieldDefaultFeederType.Equals(value)) ||
                    (_fieldDefaultFeederType == null && value == null))
                    return; // nothing to do

                // The value is checked against this object's session before the transaction opens
                // and before any server call. The check is made even when the value is null.
                ValidateObjectSessionInstances(value);

                using (var ts = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Probes the service instead of writing while it is marked down and
                            // not initializing.
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            else
                            {
                                // A non-null value is linked by sending its OID, and a null value
                                // clears the link on the server.
                                if (value != null)
                                {
                                    // The server receives the referenced object's OID, not the
                                    // object itself.
                                    GetChannel().set_DefaultFeederType(OID, value.OID);
                                    // Records the previous feeder type, possibly null, before the
                                    // field is replaced, so a rollback can restore the old
                                    // reference.
                                    RollbackManager.Set(_fieldDefaultFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederType,
                                        this);
                                    // After assignment the new feeder type is given this object as
                                    // parent and added to this object's sub-object cache. Both
                                    // calls use the field, so they must follow this assignment.
                                    _fieldDefaultFeederType = value;
                                    ((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
                                                ((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
                                            }
                                else
                                {
                                    // Clears the reference on the server by sending a null OID.
                                    GetChannel().set_DefaultFeederType(OID, null);
                                    // The old reference is saved for rollback before it is dropped
                                    // locally.
                                    RollbackManager.Set(_fieldDefaultFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederType,
                                        this);

                                    // The old feeder type is removed from the named server parent
                                    // while the field still holds it, since nulling the field
                                    // first would pass null instead. The removal is skipped when
                                    // there is no named parent.
                                    if (ServerParentNamed != null)
                                        ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
                                    _fieldDefaultFeederType = null;
                                }
                                // Marks the service alive after either branch succeeded.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication failures leave the cached reference and parent links
                            // unchanged and go to the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                              ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,
                                ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other errors are logged and rethrown. Whatever the branch had done
                            // before the throw stays as it was.
                            Logger.DoLog("TrayReserveType:ProxyBizi.IFeederType DefaultFeederType: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits after the loop ends without an exception.
                    ts.Commit();
                }
            }
        }
        #endregion

        #region AssignedTrayFeederTypes

        /// <summary>
        /// Contains all tray feeder types on which the tray reserve type is usable.
        /// </summary>
        [Documentation("Contains all tray feeder types on which the tray reserve type is usable.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("IFeederType", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [CollectionType("TrayFeederAssignment", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public Architecture.Collections.DictionaryProxy<
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType,
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederAssignment
                > AssignedTrayFeederTypes
        {
            // Read-only accessor for the dictionary that maps feeder types to their
            // TrayFeederAssignment entries. It makes no server call and has no setter.
            get { return _fieldAssignedTrayFeederTypes; }
        }
        #endregion

        #endregion
    }
}
