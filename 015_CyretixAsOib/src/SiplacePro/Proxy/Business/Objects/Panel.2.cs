/*
 * Panel is a proxy class. Its obsolete per-panel properties each forward one read or write to the
 * remote business service through GetChannel(), and they identify the panel by OID_Long,
 * ParentId_Long and ServerObjectId. Each remote accessor uses the same pattern: a logging context
 * scope, a lock on LockObject, and a retry loop bounded by
 * SessionInstance.MaxNumberOfRetryAttempts that hands a dead service to ReliableChannelHelper.
 * Writes are also wrapped in a TransactionScope that is committed after the loop. The row/column
 * methods store names, omit flags and inkspot designators in dictionaries owned by the parent
 * PanelMatrix, keyed by a (row, column) pair, so every Panel under that matrix sees the same
 * entries. The private On...BusinessRuleCheck methods reload business rules, and two of them then
 * swap the returned object for the instance held in the matching collection.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives.
    // Standard
    using System;
    using System.Collections.Generic;

    // Cyretix
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.SchematicProcessors;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Production.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Factory.Entity;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Helpers;
    #endregion

    /// <summary>
    /// Class representing a Panel
    /// </summary>
    public sealed partial class Panel : NonServerObjectBase
    {
        /// <summary>
        /// Gets the column of this Panel.
        /// </summary>
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property")]
        public Int32 MatrixColumn
        {
            // Reads the column from the service on every access. Nothing is cached locally, so
            // each get costs at least one round trip and may retry several times.
            get
            {
                // The scope is held by a using block, so it is disposed on every exit path,
                // including the rethrow in the last catch.
                using (var Context = new Log4NetRuntimeContextScope("MatrixColumn"))
                {
                    // Stays 0 unless a call succeeds. If the loop ends because the retry limit is
                    // reached and no helper throws, the caller receives 0.
                    var propertyReturn = 0;
                    // This attempt counter is shared with ReliableChannelHelper through ref
                    // parameters. If MaxNumberOfRetryAttempts is 0, the loop body never runs and
                    // the getter returns 0 without contacting the service.
                    var reconnect = 0;

                    // LockObject is held for the whole retry loop. A second thread using this
                    // object waits until every attempt of the current call has finished, so calls
                    // on one object never interleave on the channel.
                    lock (LockObject)
                    {
                        // The condition is checked again after each continue and after each
                        // handled communication error. The loop therefore ends only on a break, on
                        // an escaping exception, or when the helpers have moved reconnect up to
                        // the maximum.
                        while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // The liveness test is skipped while SessionInstance.IsInitializing is
                            // true, so during start-up the remote call is attempted even if
                            // IsServiceAlive is false.
                            try
                            {
                                //// If the BizService is not alive its not communicating and client
                                //// needs time to regain communication.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // reconnect is passed by reference so the helper can advance
                                    // the shared counter while it checks the service. No channel
                                    // call is made in this pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                    // Goes back to the loop condition instead of calling the
                                    // channel, so the service state is tested again before any
                                    // remote call is made.
                                    continue;
                                }

                                // get property
                                propertyReturn = GetChannel().get_MatrixColumn_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // A successful call marks the session alive again. Later calls
                                // through this SessionInstance then skip the ForceCheckAlive
                                // branch.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the loop at once; no further attempts are made after one
                                // success.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // Communication errors are not rethrown here. The helper gets the
                                // counter and the exception, and control returns to the loop
                                // condition unless the helper throws.
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Socket errors follow the same recovery path as WCF communication
                                // errors.
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Any other exception type is not retried: it is logged with the
                                // property name and then propagated.
                                Logger.DoLog("Panel:int MatrixColumn: Got exception!",
                                Logger.LogLevel.Error, e);
                                // A bare throw keeps the original stack trace. The lock and both
                                // using scopes are released as the exception leaves.
                                throw;
                            }
                        }
                    }

                    // Returned after the lock has been released, so the caller never holds
                    // LockObject while it uses the value.
                    return propertyReturn;
                }
            }

            // Writes the column to the service inside a transaction. The value is sent as given,
            // with no local range check.
            set
            {
                using (var Context = new Log4NetRuntimeContextScope("MatrixColumn"))
                {
                    // The transaction is opened before the lock is taken and committed only after
                    // the loop. If an exception escapes, Commit is never reached and the scope is
                    // disposed uncommitted.
                    using (var Transaction = new TransactionScope(SessionInstance))
                    {
                        var reconnect = 0;

                        lock (LockObject)
                        {
                            // Same bounded loop as the getter, with the same counter semantics.
                            while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //// If the BizService is not alive its not communicating and client
                                    //// needs time to regain communication.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Same wait-for-service step as in the getter; no write is
                                        // attempted in this pass.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                        continue;
                                    }

                                    // Forwards the value unchanged, together with the three
                                    // identifiers that every channel call in this file uses.
                                    GetChannel().set_MatrixColumn_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Same liveness bookkeeping as the getter, done only after the
                                    // write has returned without an exception.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    // Handled like the getter's communication failures; the loop
                                    // condition decides whether another write attempt follows.
                                    ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // The message matches the getter's, so the log entry alone
                                    // does not show whether a read or a write failed.
                                    Logger.DoLog("Panel:int MatrixColumn: Got exception!",
                                    Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        // Reached whenever the loop ends without an exception escaping, whether by
                        // a successful write or by the counter reaching its maximum.
                        Transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the row of this Panel for Display purposes only.
        /// </summary>
        [RangeValue(1, 100000)]
        [System.ComponentModel.DefaultValue(1)]
        [Documentation("The Row of this Panel for Display purposes only")]
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property")]
        public Int32 MatrixRowDisplay
        {
            // Read-only, because there is no setter. The RangeValue and DefaultValue attributes
            // describe 1..100000 and 1, but the getter returns the server's number exactly as
            // received.
            get
            {
                using (var Context = new Log4NetRuntimeContextScope("MatrixRowDisplay"))
                {
                    // The initial 0 lies outside the declared 1..100000 range. A result of 0 can
                    // therefore come from the loop ending without a successful call.
                    var propertyReturn = 0;
                    var reconnect = 0;

                    // Serialised on the same LockObject as every other accessor of this object.
                    lock (LockObject)
                    {
                        while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //// If the BizService is not alive its not communicating and client
                                //// needs time to regain communication.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // While the service is flagged dead and the session is not
                                    // initializing, each pass here calls the helper instead of the
                                    // channel.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                    continue;
                                }

                                // get property
                                propertyReturn = GetChannel().get_MatrixRowDisplay_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // Set only after the display-row call has returned.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // The log text names MatrixRowDisplay, so failures can be told
                                // apart from the column display read below.
                                Logger.DoLog("Panel:int MatrixRowDisplay: Got exception!",
                                Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    return propertyReturn;
                }
            }
        }

        /// <summary>
        /// Gets the Column of this Panel for Display purposes only.
        /// </summary>
        [RangeValue(1, 100000)]
        [System.ComponentModel.DefaultValue(1)]
        [Documentation("The Column of this Panel for Display purposes only")]
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property")]
        public Int32 MatrixColumnDisplay
        {
            // Same read-only retry pattern as MatrixRowDisplay, calling the column display
            // operation instead.
            get
            {
                using (var Context = new Log4NetRuntimeContextScope("MatrixColumnDisplay"))
                {
                    // As with the display row, 0 is outside the declared range and also results
                    // when no call succeeds.
                    var propertyReturn = 0;
                    var reconnect = 0;

                    lock (LockObject)
                    {
                        while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //// If the BizService is not alive its not communicating and client
                                //// needs time to regain communication.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                    continue;
                                }

                                // get property
                                propertyReturn = GetChannel().get_MatrixColumnDisplay_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // A success here also clears any earlier dead flag on the session
                                // for every other accessor.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("Panel:int MatrixColumnDisplay: Got exception!",
                                Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    return propertyReturn;
                }
            }
        }

        /// <summary>
        /// Gets the name of this object.
        /// </summary>
        [RangeValue(50)]
        [System.ComponentModel.DefaultValue(" ")]
        [Documentation("Specify the panel name within the matrix. The Name property is obsolete.")]
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use PanelMatrix.GetName() method instead.")]
        public string Name
        {
            // Reads a name tied to this panel's own identifiers. GetName and SetName use
            // PanelMatrix.PanelNames instead and never call this operation.
            get
            {
                using (var Context = new Log4NetRuntimeContextScope("Name"))
                {
                    // null when no call succeeds. GetName, by contrast, returns string.Empty for a
                    // missing entry.
                    string propertyReturn = null;
                    var reconnect = 0;

                    lock (LockObject)
                    {
                        while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //// If the BizService is not alive its not communicating and client
                                //// needs time to regain communication.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                    continue;
                                }

                                // get property
                                propertyReturn = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Any exception other than a communication or socket error ends
                                // the read immediately, with no retry.
                                Logger.DoLog("Panel:string Name: Got exception!",
                                Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    return propertyReturn;
                }
            }

            // Sends the string as given. The RangeValue(50) attribute is not applied in this
            // setter, so any length limit is left to the service.
            set
            {
                using (var Context = new Log4NetRuntimeContextScope("Name"))
                {
                    // One transaction per assignment; it is committed after the loop unless an
                    // exception escapes.
                    using (var Transaction = new TransactionScope(SessionInstance))
                    {
                        var reconnect = 0;

                        lock (LockObject)
                        {
                            while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //// If the BizService is not alive its not communicating and client
                                    //// needs time to regain communication.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                        continue;
                                    }

                                    // value may be null here; it is passed to the channel
                                    // unchanged.
                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Panel:string Name: Got exception!",
                                    Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        // Committed after the loop, as in the MatrixColumn setter.
                        Transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The mirror, offset and rotation hooks in this file all share this body. Each one only
        /// reloads business rules and inspects nothing about the operation that triggered it.
        /// </summary>
        private void OnMirrorBusinessRuleCheck()
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Identical body to OnMirrorBusinessRuleCheck; the X and Y offset hooks differ only by
        /// name.
        /// </summary>
        private void OnBusinessRuleCheckSetOffsetX()
        {
            this.BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetOffsetY()
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Gets or sets a value indicating whether [omit].
        /// </summary>
        /// <value>
        /// Specify if the Panel is Omitted.
        /// </value>
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("Specify if the Panel is Omitted. This property is obsolete.")]
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use the GetOmit()/SetOmit() methods instead.")]
        public bool Omit
        {
            // Remote per-panel omit flag, kept separately from the OmittedPanels dictionary that
            // GetOmit and SetOmit use.
            get
            {
                using (var Context = new Log4NetRuntimeContextScope("Omit"))
                {
                    // Stays false when no call succeeds, so a failed read looks the same to the
                    // caller as a panel that is not omitted.
                    var propertyReturn = false;
                    var reconnect = 0;

                    lock (LockObject)
                    {
                        while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //// If the BizService is not alive its not communicating and client
                                //// needs time to regain communication.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                    continue;
                                }

                                // get property
                                propertyReturn = GetChannel().get_Omit_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("Panel:bool Omit: Got exception!",
                                Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    return propertyReturn;
                }
            }

            // Unlike the InkSpot setter, this does not compare with the current value. Writing the
            // value already held still opens a transaction and makes a remote call.
            set
            {
                using (var Context = new Log4NetRuntimeContextScope("Omit"))
                {
                    using (var Transaction = new TransactionScope(SessionInstance))
                    {
                        var reconnect = 0;

                        lock (LockObject)
                        {
                            while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //// If the BizService is not alive its not communicating and client
                                    //// needs time to regain communication.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                        continue;
                                    }

                                    // true and false both take this single write operation.
                                    GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Non-communication failures are logged and rethrown, and
                                    // Commit is skipped.
                                    Logger.DoLog("Panel:bool Omit: Got exception!",
                                    Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        Transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the inkspot name of this Panel.
        /// </summary>
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use the GetInkspotReferenceDesignator()/SetInkspotReferenceDesignator() methods instead.")]
        public string InkSpotName
        {
            // Remote designator string for this panel. It is independent of
            // PanelInkSpotReferences, which GetInkspotReferenceDesignator and
            // SetInkspotReferenceDesignator use.
            get
            {
                using (var Context = new Log4NetRuntimeContextScope("InkSpotName"))
                {
                    // null is returned both when the service reports no name and when every
                    // attempt fails.
                    string propertyReturn = null;
                    var reconnect = 0;

                    lock (LockObject)
                    {
                        while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //// If the BizService is not alive its not communicating and client
                                //// needs time to regain communication.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                    continue;
                                }

                                // get property
                                propertyReturn = GetChannel().get_InkSpotName_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("Panel:string InkSpotName: Got exception!",
                                Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    return propertyReturn;
                }
            }

            // Unlike SetInkspotReferenceDesignator, this setter does not check that the designator
            // exists in the board side's InkSpotList before sending it.
            set
            {
                using (var Context = new Log4NetRuntimeContextScope("InkSpotName"))
                {
                    using (var Transaction = new TransactionScope(SessionInstance))
                    {
                        var reconnect = 0;

                        lock (LockObject)
                        {
                            while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //// If the BizService is not alive its not communicating and client
                                    //// needs time to regain communication.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                        continue;
                                    }

                                    // The string goes to the service as given.
                                    GetChannel().set_InkSpotName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Panel:string InkSpotName: Got exception!",
                                    Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        Transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the inkspot fiducial placement of this Panel.
        /// </summary>
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use the GetInkspotFiducialPlacement()/GetInkspotReferenceDesignator()/SetInkspotReferenceDesignator() methods instead.")]
        public FiducialPlacement InkSpot
        {
            // Returns a proxy FiducialPlacement built from the server's object, not the raw
            // contract object.
            get
            {
                using (var Context = new Log4NetRuntimeContextScope("InkSpot"))
                {
                    // Stays null both when the service reports no inkspot and when no call
                    // succeeds.
                    FiducialPlacement propertyReturn = null;
                    var reconnect = 0;

                    lock (LockObject)
                    {
                        while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //// If the BizService is not alive its not communicating and client
                                //// needs time to regain communication.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                    continue;
                                }

                                // get property
                                var serverInkSpot = GetChannel().get_InkSpotNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // A null server result leaves propertyReturn null instead of
                                // creating a proxy object.
                                if (serverInkSpot != null)
                                {
                                    // Converts the contract FiducialPlacement into the proxy
                                    // FiducialPlacement type. The helper receives the session, the
                                    // server object, this panel and ServerParentNamed.
                                    propertyReturn = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(SessionInstance, serverInkSpot, this, ServerParentNamed);
                                }

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("Panel:ProxyBiz.FiducialPlacement InkSpot: Got exception!",
                                Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    return propertyReturn;
                }
            }

            // Skips all remote writes when the new value equals the current one, so assigning the
            // same placement again costs only the read.
            set
            {
                // This is a full remote get, with its own lock and retries, and it finishes before
                // the setter takes the lock itself.
                FiducialPlacement currentInkSpot = InkSpot;
                // Uses FiducialPlacement.Equals on the current value, and two nulls also count as
                // no change. For example, current null with value null returns at once, while
                // current non-null with value null goes on and clears the inkspot.
                if ((currentInkSpot != null && currentInkSpot.Equals(value)) || (currentInkSpot == null && value == null))
                {
                    return;
                }

                using (var Context = new Log4NetRuntimeContextScope("InkSpot"))
                {
                    // Runs before the transaction is opened and before any remote call, so if it
                    // throws, nothing has been sent to the service.
                    ValidateObjectSessionInstances(value);

                    using (var Transaction = new TransactionScope(SessionInstance))
                    {
                        var reconnect = 0;

                        lock (LockObject)
                        {
                            while (reconnect < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //// If the BizService is not alive its not communicating and client
                                    //// needs time to regain communication.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnect);
                                        continue;
                                    }

                                    // A placement is linked through the reference operation using
                                    // its OID_Long. Clearing uses a different channel operation
                                    // with a null argument.
                                    if (value != null)
                                    {
                                        GetChannel().set_InkSpotRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    }
                                    else
                                    {
                                        GetChannel().set_InkSpot_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    }

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref reconnect, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref reconnect, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Panel:ProxyBiz.FiducialPlacement InkSpot: Got exception!",
                                    Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        // Committed after either the link or the clear branch, whenever the loop
                        // ends without an exception.
                        Transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether panels are traced. Always false.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("If True, this property enables users to work with uniquely-named panels on a board side (for traceability purposes).  Default: False")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Obsolete("This property was removed in SIPLACE Pro 11.1 since it was not used.")]
        public bool Trace
        {
            // Fixed result; the service is never contacted.
            get
            {
                return false;
            }

            // Assignments are accepted and discarded, so setting true and then reading still gives
            // false.
            set
            {
            }
        }

        /// <summary>
        /// Sets a value indicating whether the panel is omitted.
        /// </summary>
        /// <param name="nRow">The panel matrix row.</param>
        /// <param name="nColumn">The panel matrix column.</param>
        /// <param name="bOmit">A value indicating whether the panel is omitted.</param>
        public void SetOmit(Int32 nRow, Int32 nColumn, bool bOmit)
        {
            // Does nothing when Parent is null or not a PanelMatrix, and no error tells the caller
            // that the flag was not stored.
            PanelMatrix panelMatrixParent = Parent as PanelMatrix;
            if (panelMatrixParent != null)
            {
                // The key holds only row and column, not this panel. Any Panel under the same
                // matrix that writes (2, 3) overwrites the same entry. KeyValuePair is a struct,
                // so two keys with equal row and column match in the dictionary.
                KeyValuePair<Int32, Int32> panelMatrixRowColumn = new KeyValuePair<Int32, Int32>(nRow, nColumn);
                // Update-or-add: an existing entry is overwritten, otherwise a new one is added.
                // Storing false keeps the entry rather than removing it.
                if (panelMatrixParent.OmittedPanels.ContainsKey(panelMatrixRowColumn))
                {
                    panelMatrixParent.OmittedPanels[panelMatrixRowColumn] = bOmit;
                }
                else
                {
                    panelMatrixParent.OmittedPanels.Add(panelMatrixRowColumn, bOmit);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the panel is omitted.
        /// </summary>
        /// <param name="nRow">The panel matrix row.</param>
        /// <param name="nColumn">The panel matrix column.</param>
        /// <returns>Retrieves if the panel is omitted or not.</returns>
        public bool GetOmit(Int32 nRow, Int32 nColumn)
        {
            // For example, after SetOmit(2, 3, true), GetOmit(2, 3) returns true. GetOmit(1, 1)
            // with nothing stored returns false, and so does any call when Parent is not a
            // PanelMatrix.
            PanelMatrix panelMatrixParent = Parent as PanelMatrix;
            if (panelMatrixParent != null)
            {
                KeyValuePair<Int32, Int32> panelMatrixRowColumn = new KeyValuePair<Int32, Int32>(nRow, nColumn);
                if (panelMatrixParent.OmittedPanels.ContainsKey(panelMatrixRowColumn))
                {
                    return panelMatrixParent.OmittedPanels[panelMatrixRowColumn];
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the inkspot fiducial placement of the panel on the specified panel matrix row and column.
        /// </summary>
        /// <param name="nRow">The panel matrix row.</param>
        /// <param name="nColumn">The panel matrix column.</param>
        /// <returns>The inkspot fiducial placement of the panel at the specified row and column.</returns>
        public FiducialPlacement GetInkspotFiducialPlacement(Int32 nRow, Int32 nColumn)
        {
            // Two-step lookup: the (row, column) pair gives a designator from the matrix, and that
            // designator is then looked up in the board side's InkSpotList.
            PanelMatrix panelMatrixParent = Parent as PanelMatrix;
            BoardSide boardSideParent = BoardSideOwner;
            // Both owners are required. If either is missing, the method returns null without
            // reading any dictionary.
            if (panelMatrixParent != null && boardSideParent != null)
            {
                KeyValuePair<Int32, Int32> panelMatrixRowColumn = new KeyValuePair<Int32, Int32>(nRow, nColumn);
                if (panelMatrixParent.PanelInkSpotReferences.ContainsKey(panelMatrixRowColumn))
                {
                    string strInkSpotReferenceDesignator = panelMatrixParent.PanelInkSpotReferences[panelMatrixRowColumn];
                    // A designator stored for the position but not present in InkSpotList gives
                    // null, not an exception.
                    if (boardSideParent.InkSpotList.FiducialPlacements.ContainsKey(strInkSpotReferenceDesignator))
                    {
                        return boardSideParent.InkSpotList.FiducialPlacements[strInkSpotReferenceDesignator];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the inkspot reference designator of the panel on the specified panel matrix row and column.
        /// </summary>
        /// <param name="nRow">The panel matrix row.</param>
        /// <param name="nColumn">The panel matrix column.</param>
        /// <returns>The inkspot reference designator of the panel at the specified row and column.</returns>
        public string GetInkspotReferenceDesignator(Int32 nRow, Int32 nColumn)
        {
            // Requires BoardSideOwner even though the lookup reads only the matrix dictionary. It
            // therefore returns null when the board side is missing, even if a designator is
            // stored.
            PanelMatrix panelMatrixParent = Parent as PanelMatrix;
            BoardSide boardSideParent = BoardSideOwner;
            if (panelMatrixParent != null && boardSideParent != null)
            {
                KeyValuePair<Int32, Int32> panelMatrixRowColumn = new KeyValuePair<Int32, Int32>(nRow, nColumn);
                if (panelMatrixParent.PanelInkSpotReferences.ContainsKey(panelMatrixRowColumn))
                {
                    return panelMatrixParent.PanelInkSpotReferences[panelMatrixRowColumn];
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the inkspot reference designator of the panel on the specified panel matrix row and column.
        /// </summary>
        /// <param name="nRow">The panel matrix row.</param>
        /// <param name="nColumn">The panel matrix column.</param>
        /// <param name="inkspotReferenceDesignator">The inkspot reference designator of the panel.</param>
        public void SetInkspotReferenceDesignator(Int32 nRow, Int32 nColumn, string inkspotReferenceDesignator)
        {
            // Unlike the getters, this method rejects input: the designator must already exist in
            // BoardSideOwner.InkSpotList.
            PanelMatrix panelMatrixParent = Parent as PanelMatrix;
            BoardSide boardSideParent = BoardSideOwner;
            // When either owner is missing, the method returns with no validation and no storage,
            // so no ArgumentException is thrown in that case.
            if (panelMatrixParent != null && boardSideParent != null)
            {
                KeyValuePair<Int32, Int32> panelMatrixRowColumn = new KeyValuePair<Int32, Int32>(nRow, nColumn);
                // Validation runs before the dictionary is touched, so a rejected designator
                // leaves any earlier entry for that position unchanged.
                if (!boardSideParent.InkSpotList.FiducialPlacements.ContainsKey(inkspotReferenceDesignator))
                {
                    throw new ArgumentException("There is no such Inkspot ReferenceDesignator in the BoardSide's InkspotList");
                }

                // Same update-or-add scheme as SetOmit, with the designator as the stored value.
                if (panelMatrixParent.PanelInkSpotReferences.ContainsKey(panelMatrixRowColumn))
                {
                    panelMatrixParent.PanelInkSpotReferences[panelMatrixRowColumn] = inkspotReferenceDesignator;
                }
                else
                {
                    panelMatrixParent.PanelInkSpotReferences.Add(panelMatrixRowColumn, inkspotReferenceDesignator);
                }
            }
        }

        /// <summary>
        /// Reloads business rules first, then resolves the returned matrix against ChildPanels. The
        /// size and offset arguments are not read here.
        /// </summary>
        private PanelMatrix OnCreateSubPanelBusinessRuleCheck(PanelMatrix proxyReturn, double dSizeX, double dSizeY, double dOffsetX, double dOffsetY)
        {
            BusinessRuleReload();
            // If the collection gives a non-empty key for proxyReturn, the instance stored under
            // that key replaces it. The caller then gets the object ChildPanels holds after the
            // reload; otherwise the object passed in comes back unchanged.
            var key = this.ChildPanels.KeyFromValue(proxyReturn);
            if (!string.IsNullOrEmpty(key))
            {
                proxyReturn = this.ChildPanels[key];
            }

            return proxyReturn;
        }

        /// <summary>
        /// Rotation hooks share the reload-only body of the mirror and offset hooks.
        /// </summary>
        private void OnRotateCenterBusinessRuleCheck()
        {
            this.BusinessRuleReload();
        }

        private void OnRotateOriginBusinessRuleCheck()
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Specify the panel name within the matrix.
        /// </summary>
        /// <param name="panelName">The panel name.</param>
        /// <param name="nRow">The panel matrix row.</param>
        /// <param name="nColumn">The panel matrix column.</param>
        public void SetName(Int32 nRow, Int32 nColumn, String panelName)
        {
            // Same update-or-add scheme on PanelNames, keyed by the shared (row, column) pair, and
            // likewise a no-op when Parent is not a PanelMatrix.
            PanelMatrix panelMatrixParent = Parent as PanelMatrix;
            if (panelMatrixParent != null)
            {
                KeyValuePair<Int32, Int32> panelMatrixRowColumn = new KeyValuePair<Int32, Int32>(nRow, nColumn);
                if (panelMatrixParent.PanelNames.ContainsKey(panelMatrixRowColumn))
                {
                    panelMatrixParent.PanelNames[panelMatrixRowColumn] = panelName;
                }
                else
                {
                    panelMatrixParent.PanelNames.Add(panelMatrixRowColumn, panelName);
                }
            }
        }

        /// <summary>
        /// Gets the panel name of the panel on the specified panel matrix row and column.
        /// </summary>
        /// <param name="nRow">The panel matrix row.</param>
        /// <param name="nColumn">The panel matrix column.</param>
        /// <returns>The panel name of the panel on the specified panel matrix row and column.</returns>
        public string GetName(Int32 nRow, Int32 nColumn)
        {
            // Returns string.Empty, not null, for a missing position or a parent that is not a
            // PanelMatrix. Callers therefore cannot tell a stored empty name from no entry.
            PanelMatrix panelMatrixParent = Parent as PanelMatrix;
            if (panelMatrixParent != null)
            {
                KeyValuePair<Int32, Int32> panelMatrixRowColumn = new KeyValuePair<Int32, Int32>(nRow, nColumn);
                if (panelMatrixParent.PanelNames.ContainsKey(panelMatrixRowColumn))
                {
                    return panelMatrixParent.PanelNames[panelMatrixRowColumn];
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The name, row and column arguments are not read; only the reload happens.
        /// </summary>
        private void OnSetNameAtBusinessRuleCheck(String strName, Int32 nRow, Int32 nColumn)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Same reload-then-resolve pattern as OnCreateSubPanelBusinessRuleCheck, using this
        /// panel's FiducialList.FiducialPlacements. fiducialType and strKeyRef are not read here.
        /// </summary>
        private FiducialPlacement OnAddNewFiducialBusinessRuleCheck(FiducialPlacement proxyReturn, FiducialType fiducialType, String strKeyRef)
        {
            BusinessRuleReload();
            var key = this.FiducialList.FiducialPlacements.KeyFromValue(proxyReturn);
            // A null or empty key leaves proxyReturn as it was passed in.
            if (!string.IsNullOrEmpty(key))
            {
                proxyReturn = this.FiducialList.FiducialPlacements[key];
            }

            return proxyReturn;
        }

        /// <summary>
        /// Reload only; nothing about the changed matrix dimensions is passed in or checked.
        /// </summary>
        private void OnUpdateInkspotsFromMatrixDimensionChangeBusinessRuleCheck()
        {
            this.BusinessRuleReload();
        }
    }
}
