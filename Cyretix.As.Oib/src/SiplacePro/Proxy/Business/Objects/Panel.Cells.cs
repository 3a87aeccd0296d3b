/*
 * Gives a Panel proxy its server-backed cell properties and a set of per-cell lookups held by its
 * parent panel matrix. Each server property runs the same retry loop under LockObject: if the
 * session is not marked alive and not initializing, it forces a liveness check, then calls the
 * channel with OID_Long, ParentId_Long and ServerObjectId, and marks the session alive on success.
 * Setters wrap that loop in a TransactionScope and commit once the loop ends. The Get/Set methods
 * for names, omit flags and inkspots do not use the channel from this class; they read and write
 * dictionaries on the parent PanelMatrix keyed by (row, column). Inkspot designators are also
 * checked against the owning BoardSide's InkSpotList.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Security.Cryptography;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    using ProxyArch = Architecture.Objects;
    using ContractsArch = Contracts.Data.Architecture.BaseClasses;
    using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    #region Panel

    public sealed partial class Panel : NonServerObjectBase, IDeserializationCallback, ProxyArchInterfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Reads and writes the matrix column of this panel on the server. The panel is addressed
        /// by the three identifiers passed to each channel call, so the value is never cached on
        /// this object. Each read is a fresh round trip under the retry loop.
        /// </summary>
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property")]
        public int MatrixColumn
        {
            get
            {
                // Stays 0 unless the channel call succeeds, so a loop that ends because the retry
                // counter reached the limit returns 0 rather than throwing.
                int retValue = 0;
                // This counter is only changed by the helpers that receive it by ref. Whether, and
                // how fast, the loop gives up therefore depends entirely on ReliableChannelHelper.
                int retryAttemptCount = 0;

                // The lock is held for the whole retry loop, including forced liveness checks.
                // Other code locking the same LockObject waits until the value is fetched or the
                // retries run out.
                lock (LockObject)
                {
                    // The loop ends in one of three ways: a break after success, a rethrown
                    // exception, or the counter reaching MaxNumberOfRetryAttempts. For example,
                    // with a limit of 3, once a helper has raised the counter to 3 the condition
                    // fails and the getter returns its default.
                    while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check Connection state
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a Check connection alive
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                            }

                            // OID_Long, ParentId_Long and ServerObjectId together identify this
                            // panel on the server side. All three must already be set before the
                            // property is read.
                            retValue = GetChannel().get_MatrixColumn_Long(OID_Long, ParentId_Long, ServerObjectId);

                            // Recording success here lets the next property access skip the forced
                            // liveness check.
                            SessionInstance.IsServiceAlive = true;
                            break;    // already connected, nothing todo
                        }
                        catch (CommunicationException commExp)
                        {
                            // Connection-level failures are handed to the helper together with the
                            // counter by reference. If the helper returns instead of throwing, the
                            // loop tries the call again.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Socket failures take the same recovery path as communication
                            // failures.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception ends the retries at once. It is logged with the
                            // property name and rethrown with `throw`, which keeps the original
                            // stack trace.
                            Logger.DoLog("Panel:int MatrixColumn: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return retValue;
            }

            set
            {
                // The transaction scope is opened before the lock and the retry loop. Commit at
                // the end is reached only if no exception escapes the loop; a rethrown exception
                // leaves the scope through Dispose without Commit.
                using (var transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    // Each write starts a fresh count, so earlier failed reads or writes do not
                    // use up its retries.
                    int retryAttemptCount = 0;

                    lock (LockObject)
                    {
                        while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Check Connection state
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Force a Check connection alive
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                    continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                                }

                                // The value is forwarded as given, with no range check in this
                                // class.
                                GetChannel().set_MatrixColumn_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                SessionInstance.IsServiceAlive = true;
                                // Leaving the loop here is what lets execution reach Commit after
                                // the lock is released.
                                break;    // exit retry loop
                            }
                            catch (CommunicationException commExp)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:int MatrixColumn: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Runs after the lock is released, whether the loop ended by success or by the
                    // counter reaching the limit.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// A read-only display value fetched from the server on every access. The getter does not
        /// check the RangeValue bounds itself. If the retries run out, it returns 0, which lies
        /// outside the 1 to 100000 range the attribute declares.
        /// </summary>
        [RangeValue(1, 100000), DefaultValue(1)]
        [Documentation("The Row of this Panel for Display purposes only")]
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property")]
        public int MatrixRowDisplay
        {
            get
            {
                // Default returned when no channel call succeeds.
                int retValue = 0;
                int retryAttemptCount = 0;

                lock (LockObject)
                {
                    while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check Connection state
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a Check connection alive
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                            }

                            // The server computes this display row; nothing on this object derives
                            // it.
                            retValue = GetChannel().get_MatrixRowDisplay_Long(OID_Long, ParentId_Long, ServerObjectId);

                            SessionInstance.IsServiceAlive = true;
                            break;    // already connected, nothing todo
                        }
                        catch (CommunicationException commExp)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Panel:int MatrixRowDisplay: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return retValue;
            }
        }
        /// <summary>
        /// The read-only column counterpart of MatrixRowDisplay. It has the same retry loop and the
        /// same fallback to 0 when retries are exhausted.
        /// </summary>
        [RangeValue(1, 100000)]
        [DefaultValue(1)]
        [Documentation("The Column of this Panel for Display purposes only")]
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property")]
        public int MatrixColumnDisplay
        {
            get
            {
                int retValue = 0;
                int retryAttemptCount = 0;

                lock (LockObject)
                {
                    while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check Connection state
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a Check connection alive
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                            }

                            // Fetched fresh on each access and never stored locally.
                            retValue = GetChannel().get_MatrixColumnDisplay_Long(OID_Long, ParentId_Long, ServerObjectId);

                            SessionInstance.IsServiceAlive = true;
                            break;    // already connected, nothing todo
                        }
                        catch (CommunicationException commExp)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Panel:int MatrixColumnDisplay: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return retValue;
            }
        }
        /// <summary>
        /// Gets and sets the panel name on the server through the retry loop. PanelMatrix-keyed
        /// naming per row and column is handled separately by GetName and SetName below, which do
        /// not call this property.
        /// </summary>
        [RangeValue(50), DefaultValue(" ")]
        [Documentation("Specify the panel name within the matrix. The Name property is obsolete.")]
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use PanelMatrix.GetName() method instead.")]
        public string Name
        {
            get
            {
                // Stays null when the retries run out. Callers must therefore handle null even
                // though the declared default value is a single space.
                string retValue = null;
                int retryAttemptCount = 0;

                lock (LockObject)
                {
                    while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check Connection state
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a Check connection alive
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                            }

                            // The string comes straight from the server. It is not trimmed or
                            // checked against the 50 given in RangeValue.
                            retValue = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);

                            SessionInstance.IsServiceAlive = true;
                            break;    // already connected, nothing todo
                        }
                        catch (CommunicationException commExp)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Panel:string Name: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return retValue;
            }

            set
            {
                // The write is committed only if the retry loop finishes without an exception
                // escaping.
                using (var transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryAttemptCount = 0;

                    lock (LockObject)
                    {
                        while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Check Connection state
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Force a Check connection alive
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                    continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                                }

                                // The value, including null, is passed through unchanged to the
                                // channel.
                                GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                SessionInstance.IsServiceAlive = true;
                                break;    // exit retry loop
                            }
                            catch (CommunicationException commExp)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:string Name: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// The server-side omit flag for this panel. GetOmit and SetOmit instead use the parent
        /// PanelMatrix's OmittedPanels map, so the two paths are separate and a value set through
        /// one is not written through the other by this class.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify if the Panel is Omitted. This property is obsolete.")]
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use the GetOmit()/SetOmit() methods instead.")]
        public bool Omit
        {
            get
            {
                // False is returned both when the server says not omitted and when no attempt
                // succeeds.
                bool retValue = false;
                int retryAttemptCount = 0;

                lock (LockObject)
                {
                    while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check Connection state
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a Check connection alive
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                            }

                            retValue = GetChannel().get_Omit_Long(OID_Long, ParentId_Long, ServerObjectId);

                            SessionInstance.IsServiceAlive = true;
                            break;    // already connected, nothing todo
                        }
                        catch (CommunicationException commExp)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Panel:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return retValue;
            }

            set
            {
                using (var transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryAttemptCount = 0;

                    lock (LockObject)
                    {
                        while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Check Connection state
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Force a Check connection alive
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                    continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                                }

                                // Sends the flag through the channel inside the transaction opened
                                // above.
                                GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                SessionInstance.IsServiceAlive = true;
                                break;    // exit retry loop
                            }
                            catch (CommunicationException commExp)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Gets and sets an inkspot name string on the server, independent of the InkSpot object
        /// property below. The GetInkspotReferenceDesignator family works on the parent matrix's
        /// PanelInkSpotReferences instead.
        /// </summary>
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use the GetInkspotReferenceDesignator()/SetInkspotReferenceDesignator() methods instead.")]
        public string InkSpotName
        {
            get
            {
                // Null when no channel call succeeds.
                string retValue = null;
                int retryAttemptCount = 0;

                lock (LockObject)
                {
                    while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check Connection state
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a Check connection alive
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                            }

                            retValue = GetChannel().get_InkSpotName_Long(OID_Long, ParentId_Long, ServerObjectId);

                            SessionInstance.IsServiceAlive = true;
                            break;    // already connected, nothing todo
                        }
                        catch (CommunicationException commExp)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Panel:string InkSpotName: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return retValue;
            }

            set
            {
                using (var transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryAttemptCount = 0;

                    lock (LockObject)
                    {
                        while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Check Connection state
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Force a Check connection alive
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                    continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                                }

                                // Passes the name through unchanged. This class does not check it
                                // against the board side's InkSpotList, unlike
                                // SetInkspotReferenceDesignator.
                                GetChannel().set_InkSpotName_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                SessionInstance.IsServiceAlive = true;
                                break;    // exit retry loop
                            }
                            catch (CommunicationException commExp)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:string InkSpotName: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Exposes the inkspot as a proxy FiducialPlacement. Reads convert the server contract
        /// object into a proxy instance. Writes send either a reference by OID or a null.
        /// </summary>
        [Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use the GetInkspotFiducialPlacement()/GetInkspotReferenceDesignator()/SetInkspotReferenceDesignator() methods instead.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement InkSpot
        {
            get
            {
                // Remains null when the server returns no placement or when every attempt fails.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement proxyReturn = null;
                int retryAttemptCount = 0;

                lock (LockObject)
                {
                    while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check Connection state
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a Check connection alive
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                            }

                            // The channel returns the contract-side data type. It is only turned
                            // into a proxy object below when it is not null.
                            Contracts.Data.Business.Objects.FiducialPlacement result = GetChannel().get_InkSpotNi_Long(OID_Long, ParentId_Long, ServerObjectId);

                            // Marshall if type is NonServer else ignore
                            if (result != null)
                            {
                                // Maps the contract object to a proxy FiducialPlacement bound to
                                // this session. This panel is passed as its owner and
                                // ServerParentNamed as the named parent. Get-or-create means a
                                // placement already known to the helper is returned rather than
                                // built anew.
                                proxyReturn = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(SessionInstance, result, this, ServerParentNamed);
                            }

                            SessionInstance.IsServiceAlive = true;
                            break;    // already connected, nothing todo
                        }
                        catch (CommunicationException commExp)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Panel:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                return proxyReturn;
            }

            set
            {
                // Reading the current value costs a full server round trip through the getter. It
                // happens before any transaction or lock in this setter is taken.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement currentInkSpot = InkSpot;
                // Assigning a placement equal to the current one is skipped entirely, so no
                // transaction is opened and no channel call is made.
                if (currentInkSpot != null && currentInkSpot.Equals(value))
                    return;
                // Clearing an inkspot that is already absent is also skipped.
                if (currentInkSpot == null && value == null)
                    return;

                // Checked before the transaction starts, so a placement that fails the session
                // check never opens a scope.
                ValidateObjectSessionInstances(value);

                // The transaction wraps the whole retry loop, and Commit runs only if no exception
                // escapes.
                using (var transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryAttemptCount = 0;

                    lock (LockObject)
                    {
                        while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Check Connection state
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Force a Check connection alive
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                                    continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                                }

                                // A non-null placement is sent by reference using its OID_Long, so
                                // the server links to an existing object. A null is sent through
                                // set_InkSpot_Long to clear the link.
                                if (value != null)
                                    GetChannel().set_InkSpotRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                else
                                    GetChannel().set_InkSpot_Long(OID_Long, ParentId_Long, ServerObjectId, null);

                                SessionInstance.IsServiceAlive = true;
                                break;    // exit retry loop
                            }
                            catch (CommunicationException commExp)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Kept only for compatibility. Reads always return false and writes are discarded without
        /// any server call.
        /// </summary>
        [DefaultValue(false), Model(true), PropertyStereoType(PropertyType.Primitive)]
        [Documentation("If True, this property enables users to work with uniquely-named panels on a board side (for traceability purposes).  Default: False")]
        [Obsolete("This property was removed in SIPLACE Pro 11.1 since it was not used.")]
        public bool Trace
        {
            get { return false; }
            set { }
        }

        #region Business Rule Checker

        #region BusinessRuleCheck method Implementations

        /// <summary>
        /// Each hook below reloads derived data through BusinessRuleReload after its matching
        /// operation, so cached values reflect the server's result.
        /// </summary>
        private void OnMirrorBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetOffsetX()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetOffsetY()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Reloads the panel's data and then swaps the returned sub-panel matrix for the instance
        /// held in ChildPanels, if that collection knows it. Callers then share one object per
        /// child instead of holding a separate copy.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix OnCreateSubPanelBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix proxyReturn, double dSizeX, double dSizeY, double dOffsetX, double dOffsetY)
        {
            // Reload derived object data from server if necessary
            BusinessRuleReload();

            // Marshall If necessary
            string myKey = ChildPanels.KeyFromValue(proxyReturn);

            // An empty or null key means the collection has no entry for it. In that case the
            // object from the caller is returned unchanged.
            if (!string.IsNullOrEmpty
                (myKey))
                proxyReturn = ChildPanels[myKey];

            return proxyReturn;
        }

        private void OnRotateCenterBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        private void OnRotateOriginBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        private void OnSetNameAtBusinessRuleCheck(string strName, int nRow, int nColumn)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Reloads and then replaces the new fiducial with the instance held in
        /// FiducialList.FiducialPlacements when a key for it exists. Later lookups through that
        /// list then return the same object the caller received.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement OnAddNewFiducialBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType fiducialType, string strKeyRef)
        {
            // Reload derived object data from server if necessary
            BusinessRuleReload();

            // Marshall If necessary
            string myKey = FiducialList.FiducialPlacements.KeyFromValue(proxyReturn);

            // With no key found, the proxy passed in is returned as is.
            if (!string.IsNullOrEmpty
                (myKey))
                proxyReturn = FiducialList.FiducialPlacements[myKey];

            return proxyReturn;
        }

        /// <summary>
        /// Same reload as the other hooks, after inkspots are updated for a change in matrix
        /// dimensions.
        /// </summary>
        private void OnUpdateInkspotsFromMatrixDimensionChangeBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        #endregion

        #endregion

        #region Panel Methods

        /// <summary>
        /// Looks up a panel name in the parent PanelMatrix's PanelNames map by (row, column). The
        /// key order matters: GetName(2, 3) and GetName(3, 2) read different entries.
        /// </summary>
        public string GetName(int nRow, int nColumn)
        {
            // A parent that is not a PanelMatrix, or no parent at all, falls through to the
            // empty-string result.
            PanelMatrix panelParent = Parent as PanelMatrix;
            if (panelParent != null)
            {
                System.Collections.Generic.KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
                // Checking ContainsKey first avoids the exception a missing key would raise from
                // the indexer.
                if (panelParent.PanelNames.ContainsKey(key))
                    return panelParent.PanelNames[key];
            }
            // Returns empty rather than null, both for a missing parent and for a cell without a
            // name.
            return string.Empty;
        }

        /// <summary>
        /// Inserts or replaces the name for (row, column) in the parent's PanelNames. If the parent
        /// is not a PanelMatrix, the call does nothing and reports nothing.
        /// </summary>
        public void SetName(int nRow, int nColumn, string panelName)
        {
            PanelMatrix panelParent = Parent as PanelMatrix;
            if (panelParent != null)
            {
                System.Collections.Generic.KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
                // The update branch uses the indexer, while a new cell uses Add. Add would throw
                // for a key that already exists.
                if (panelParent.PanelNames.ContainsKey(key))
                {
                    panelParent.PanelNames[key] = panelName;
                }
                else
                    panelParent.PanelNames.Add(key, panelName);
            }
        }

        /// <summary>
        /// Reads the omit flag for (row, column) from the parent's OmittedPanels map. A cell with
        /// no entry and a panel without a PanelMatrix parent both report false.
        /// </summary>
        public bool GetOmit(int nRow, int nColumn)
        {
            PanelMatrix panelParent = Parent as PanelMatrix;
            if (panelParent != null)
            {
                System.Collections.Generic.KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
                if (panelParent.OmittedPanels.ContainsKey(key))
                    return panelParent.OmittedPanels[key];
            }
            return false;
        }

        /// <summary>
        /// Inserts or overwrites the omit flag for one cell. Setting false stores an explicit entry
        /// rather than removing the key, though GetOmit returns the same false either way.
        /// </summary>
        public void SetOmit(int nRow, int nColumn, bool bOmit)
        {
            PanelMatrix panelParent = Parent as PanelMatrix;
            if (panelParent != null)
            {
                System.Collections.Generic.KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
                if (panelParent.OmittedPanels.ContainsKey(key))
                {
                    panelParent.OmittedPanels[key] = bOmit;
                }
                else
                    panelParent.OmittedPanels.Add(key, bOmit);
            }
        }

        /// <returns>FiducialPlacement object if available, null otherwise</returns>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement GetInkspotFiducialPlacement(int nRow, int nColumn)
        {
            // Both the matrix parent and the owning board side are needed. The matrix holds the
            // cell-to-designator mapping, and the board side holds the placements themselves.
            PanelMatrix panelParent = Parent as PanelMatrix;
            BoardSide boardParent = BoardSideOwner;

            // If either is missing, the method returns null without looking anything up.
            if ((panelParent != null) && (boardParent != null))
            {
                System.Collections.Generic.KeyValuePair<int, int> K = new KeyValuePair<int, int>(nRow, nColumn);
                // First step of the lookup: the cell key (row, column) maps to a reference
                // designator string.
                if (panelParent.PanelInkSpotReferences.ContainsKey(K))
                {
                    string strRefDes = panelParent.PanelInkSpotReferences[K];
                    // Second step: that designator maps to a placement in the board side's
                    // InkSpotList. A designator that is no longer in the list yields null, even
                    // though the cell still refers to it.
                    if (boardParent.InkSpotList.FiducialPlacements.ContainsKey(strRefDes))
                        return boardParent.InkSpotList.FiducialPlacements[strRefDes];
                }
            }
            return null;
        }

        /// <returns>The inkspot ReferenceDesignator if available, null otherwise</returns>
        public string GetInkspotReferenceDesignator(int nRow, int nColumn)
        {
            // Returns the stored designator for the cell without checking that it still exists in
            // the board side's InkSpotList.
            PanelMatrix panelParent = Parent as PanelMatrix;
            BoardSide boardParent = BoardSideOwner;

            // Although only the matrix map is read here, a missing BoardSideOwner still makes the
            // result null.
            if ((panelParent != null) && (boardParent != null))
            {
                System.Collections.Generic.KeyValuePair<int, int> K = new KeyValuePair<int, int>(nRow, nColumn);
                if (panelParent.PanelInkSpotReferences.ContainsKey(K))
                {
                    return panelParent.PanelInkSpotReferences[K];
                }
            }
            return null;
        }

        /// <summary>
        /// Links a cell to an existing inkspot by its reference designator. The designator must
        /// already be in the owning board side's InkSpotList. If either parent is missing, the call
        /// does nothing.
        /// </summary>
        public void SetInkspotReferenceDesignator(int nRow, int nColumn, string inkspotReferenceDesignator)
        {
            PanelMatrix panelParent = Parent as PanelMatrix;
            BoardSide boardParent = BoardSideOwner;

            if ((panelParent != null) && (boardParent != null))
            {
                System.Collections.Generic.KeyValuePair<int, int> K = new KeyValuePair<int, int>(nRow, nColumn);
                // Validation happens before the map is touched, so an unknown designator leaves
                // the previous mapping for the cell unchanged and throws.
                if (boardParent.InkSpotList.FiducialPlacements.ContainsKey(inkspotReferenceDesignator))
                {
                    // An existing mapping is overwritten through the indexer, and a new cell is
                    // added. Each cell therefore keeps at most one designator.
                    if (panelParent.PanelInkSpotReferences.ContainsKey(K))
                    {
                        panelParent.PanelInkSpotReferences[K] = inkspotReferenceDesignator;
                    }
                    else
                        panelParent.PanelInkSpotReferences.Add(K, inkspotReferenceDesignator);
                }
                else
                    throw new ArgumentException("There is no such Inkspot ReferenceDesignator in the BoardSide's InkspotList");
            }
        }

        #region IDeserializationCallback Overrides

        /// <summary>
        /// Runs once the serializer has finished rebuilding this object. At that point it attaches
        /// the object to a session and reconnects it to its parents.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first, because the cache registration below goes through
            // _session.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // A null session skips cache registration, but parent links are still restored below.
            if (_session != null)
            {
                // Only resource objects are registered. They are added to the session's object
                // cache as static non-server entries under their OID_Long.
                if (IsResourceObject == true)
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Runs last, after the session is in place, so parent restoration happens with the
            // session already set.
            SetParentsAfterDeserialization();
        }

        #endregion IDeserializationCallback Overrides

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the panel on the server and loads the returned data into this proxy. The call
        /// runs through the same retry loop as the properties, so a forced liveness check may
        /// happen before the Create call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Panel()
        {
            // The start message is only built and logged when debug logging is enabled.
            if (Logger.IsDebugEnabled == true)
                Logger.DoLog("Starting Panel()");
            // A new counter per construction, moved only by the helpers that take it by ref.
            int retryAttemptCount = 0;

            lock (LockObject)
            {
                while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check Connection state
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Force a Check connection alive
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
                            continue; // If check alive fails an exception will occur, so it is safe to jump back to the while statement
                        }

                        // Create returns the new server-side object data. LoadData fills this
                        // proxy from it, which is what sets the identifiers that the property
                        // calls use later.
                        LoadData(GetChannel().Create());

                        // Marking the session alive lets later property calls skip the forced
                        // check.
                        SessionInstance.IsServiceAlive = true;
                        break; // already connected, nothing todo
                    }
                    catch (CommunicationException commExp)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, commExp, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Panel(): Got exception!", Logger.LogLevel.Error, ex);
                        // Any non-communication failure during creation is logged and rethrown.
                        // The constructor then fails and no Panel instance is returned to the
                        // caller.
                        throw;
                    }
                }
            }
        }

        #endregion Constructors
    }

    #endregion Panel
}
