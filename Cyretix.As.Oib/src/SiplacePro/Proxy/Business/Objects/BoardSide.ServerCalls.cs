/*
 * Forwards BoardSide operations to a remote IBoardSide service channel and turns the replies into
 * local proxy objects or plain values. Every remote call uses one pattern. It holds the object's
 * LockObject and loops while retryCount is below the session's MaxNumberOfRetryAttempts. If the
 * session reports the service down and is not initializing, the pass runs a liveness check;
 * otherwise it calls the channel, marks the service alive and leaves the loop. Object-creating
 * calls also run inside a TransactionScope on the session, call Reload, map the returned data
 * contract to a proxy, commit, and pass the result through an On...BusinessRuleCheck hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using System;

    public sealed partial class BoardSide
        : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
        System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Auto implemented functions

        #region public functions (Long)

        /// <summary>
        /// Asks the service to add a detection ink-spot placement to this side for the given
        /// fiducial type. The FiducialPlacement proxy returned to the caller is whatever the
        /// business-rule hook hands back after the transaction commits.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement AddNewDetectionInkspot(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType fiducialType)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("AddNewDetectionInkspot_Long"))
            {
                try
                {
                    // A null fiducialType is not rejected here. It is sent to the service as a
                    // null OID, so the channel call still happens.
                    long? vfiducialTypeServerOid = fiducialType == null ? (long?)null : fiducialType.OID_Long;

                    // opVal is the proxy handed back to the caller. opResult is the raw data
                    // contract from the service. Both stay null when no channel call succeeds.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement opVal = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement opResult = null;

                    // The scope covers the channel call, the Reload and the proxy mapping. An
                    // exception from any of them leaves the using block before Commit, so the
                    // scope is disposed without a commit.
                    using (TransactionScope _scope = new TransactionScope(this.SessionInstance))
                    {
                        // This method never increments retryCount itself. It is passed by
                        // reference to ReliableChannelHelper, so only those helper calls can move
                        // it toward MaxNumberOfRetryAttempts and end the loop without a result.
                        int retryCount = 0;

                        // Every server call in this class takes the same LockObject. Calls on one
                        // BoardSide therefore run one at a time, and the Reload and mapping below
                        // finish before another call on this object can start.
                        lock (this.LockObject)
                        {
                            // Example: with MaxNumberOfRetryAttempts of 3 and a service that
                            // answers at once, the first pass calls the channel and breaks with
                            // retryCount still 0. With a limit of 0 the body never runs, opResult
                            // stays null and the method goes straight on to Reload.
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the session marks the service as down, this pass does a
                                    // liveness check instead of the real call. While the session
                                    // is still initializing, the call is attempted even though the
                                    // service is not marked alive.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The service gets this side's three identifiers plus the
                                        // fiducial type's OID. GetChannel is called again on each
                                        // pass, so a retry uses whatever channel the session
                                        // manager returns at that moment.
                                        opResult = GetChannel().AddNewDetectionInkspot_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, vfiducialTypeServerOid);

                                        // A successful reply marks the session's service as alive
                                        // again. Later calls through this session then go straight
                                        // to the channel instead of checking liveness first.
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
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

                            // Reload is called whether or not a result arrived, and it is called
                            // before the returned data is mapped to a proxy.
                            this.Reload();

                            // A null opResult leaves opVal null. This happens when the service
                            // returns null or when the loop ended without a successful call.
                            if (opResult != null)
                            {
                                // The data contract is turned into a FiducialPlacement proxy in
                                // this session through ObjectInstanceHelper, with this BoardSide
                                // and true also passed to the helper.
                                opVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, opResult, this, true);
                            }
                        }
                        // Commit is reached only when the loop, Reload and mapping all completed
                        // without throwing.
                        _scope.Commit();
                    }

                    // The hook runs after the commit and outside the lock. It receives the
                    // original fiducialType, and its return value replaces opVal, so it can alter
                    // or substitute the result even when that result is null.
                    opVal = OnAddNewDetectionInkspotBusinessRuleCheck(opVal, fiducialType);

                    return opVal;
                }
                catch (Exception ex)
                {
                    // Any failure, including one raised by the hook, is logged with the method
                    // name. It is then rethrown with a bare throw, so the caller sees the original
                    // exception and stack trace.
                    Logger.DoLog("BoardSide.AddNewDetectionInkspot(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Queries the service for the number of representative panels on this side. Unlike the
        /// creating methods, it uses no TransactionScope, no Reload and no business-rule hook.
        /// </summary>
        public int CalculateCountOfRepresentativePanels()
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("CalculateCountOfRepresentativePanels_Long"))
            {
                try
                {
                    // This starting value of 0 is what the method returns when the loop ends
                    // without a successful call. The caller cannot tell that case apart from a
                    // real count of zero.
                    int vCountOfRepresentativePanelsRetVal = 0;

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
                                }
                                else
                                {
                                    // Only this side's identifiers are sent, and the integer reply
                                    // becomes the return value directly.
                                    vCountOfRepresentativePanelsRetVal = GetChannel().CalculateCountOfRepresentativePanels_Long(OID_Long, this.ParentId_Long, this.ServerObjectId);

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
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

                    return vCountOfRepresentativePanelsRetVal;
                }
                catch (Exception ex)
                {
                    // Errors escaping the lock are logged with the method name and rethrown
                    // unchanged.
                    Logger.DoLog("BoardSide.CalculateCountOfRepresentativePanels(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the service to create a sub-panel of the given size at the given offset on this
        /// side. It returns the resulting PanelMatrix proxy after the business-rule hook, and
        /// follows the same transaction, Reload and mapping steps as AddNewDetectionInkspot.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix CreateSubPanel(double dSizeX, double dSizeY, double dOffsetX, double dOffsetY)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("CreateSubPanel_Long"))
            {
                try
                {
                    // The casts leave each value unchanged. These copies are what the channel
                    // receives, while the hook later receives the original parameters.
                    double vSizeX = (double)dSizeX;
                    double vSizeY = (double)dSizeY;
                    double vOffsetX = (double)dOffsetX;
                    double vOffsetY = (double)dOffsetY;

                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix opVal = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix opResult = null;

                    using (TransactionScope _scope = new TransactionScope(this.SessionInstance))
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
                                    }
                                    else
                                    {
                                        // Size and offset are sent in the order SizeX, SizeY,
                                        // OffsetX, OffsetY, after this side's identifiers.
                                        opResult = GetChannel().CreateSubPanel_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, vSizeX, vSizeY, vOffsetX, vOffsetY);

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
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

                            // As in the other creating methods, Reload runs even if the loop
                            // produced no result, and it runs before mapping.
                            this.Reload();

                            if (opResult != null)
                            {
                                // A non-null reply is mapped to a PanelMatrix proxy owned through
                                // this BoardSide. A null reply leaves opVal null.
                                opVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix>(this.SessionInstance, opResult, this, true);
                            }
                        }
                        // Commit runs only if nothing above threw.
                        _scope.Commit();
                    }

                    // The hook sees the caller's four values and the possibly null PanelMatrix,
                    // and its return value is what the caller gets.
                    opVal = OnCreateSubPanelBusinessRuleCheck(opVal, dSizeX, dSizeY, dOffsetX, dOffsetY);

                    return opVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardSide.CreateSubPanel(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the service whether the component with the given reference designator is a panel
        /// ink spot. The call needs no transaction, Reload or hook, and it returns false when no
        /// call succeeds.
        /// </summary>
        public bool IsPanelInkSpot(string strRefDes)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("IsPanelInkSpot_Long"))
            {
                try
                {
                    // A null strRefDes is passed through to the service unchanged.
                    string vstrRefDes = (string)strRefDes;

                    bool opVal = false;
                    bool opResult = false;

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
                                }
                                else
                                {
                                    // The boolean reply is kept only if the call returns normally.
                                    // A communication or socket error leaves opResult at false for
                                    // the next pass.
                                    opResult = GetChannel().IsPanelInkSpot_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, vstrRefDes);

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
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

                    // The reply is copied as is. It is still false if every pass ended in a
                    // liveness check or a handled error.
                    opVal = opResult;

                    return opVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardSide.IsPanelInkSpot(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the service whether the given component placement lies on this side. Only the
        /// placement's OID is sent, not the proxy object.
        /// </summary>
        public bool IsComponentPlacementOnSide(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentPlacement cp)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("IsComponentPlacementOnSide_Long"))
            {
                try
                {
                    // A null placement is sent as a null OID instead of failing here.
                    long? vcpServerOid = cp == null ? (long?)null : cp.OID_Long;

                    bool opVal = false;
                    bool opResult = false;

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
                                }
                                else
                                {
                                    // The placement OID follows this side's identifiers. A true
                                    // reply is returned without further checks.
                                    opResult = GetChannel().IsComponentPlacementOnSide_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, vcpServerOid);

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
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

                    // false is returned both for a negative answer and when the loop ended without
                    // a successful call.
                    opVal = opResult;

                    return opVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardSide.IsComponentPlacementOnSide(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds a fiducial placement of the given type under the key reference strKeyRef. It uses
        /// the transaction, Reload, mapping and hook sequence of AddNewDetectionInkspot, with
        /// strKeyRef as an extra argument and the AddNewFiducial_Long endpoint.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement AddNewFiducial(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType fiducialType, string strKeyRef)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("AddNewFiducial_Long"))
            {
                try
                {
                    long? vfiducialTypeServerOid = fiducialType == null ? (long?)null : fiducialType.OID_Long;

                    // strKeyRef is passed through as is, including null or an empty string.
                    string vstrKeyRef = (string)strKeyRef;

                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement opVal = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement opResult = null;

                    using (TransactionScope _scope = new TransactionScope(this.SessionInstance))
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
                                    }
                                    else
                                    {
                                        // The fiducial type OID and key reference are sent after
                                        // this side's identifiers.
                                        opResult = GetChannel().AddNewFiducial_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, vfiducialTypeServerOid, vstrKeyRef);

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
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

                            // Reload runs inside the lock before mapping, whether or not the
                            // service replied.
                            this.Reload();

                            if (opResult != null)
                            {
                                opVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, opResult, this, true);
                            }
                        }
                        _scope.Commit();
                    }

                    // The hook receives the original fiducialType and strKeyRef, and its result
                    // replaces the mapped placement.
                    opVal = OnAddNewFiducialBusinessRuleCheck(opVal, fiducialType, strKeyRef);

                    return opVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardSide.AddNewFiducial(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds an ink-spot placement with a key reference. It has the same shape as
        /// AddNewFiducial, but calls the AddNewInkspot_Long endpoint and its own hook.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement AddNewInkspot(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType fiducialType, string strKeyRef)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("AddNewInkspot_Long"))
            {
                try
                {
                    long? vfiducialTypeServerOid = fiducialType == null ? (long?)null : fiducialType.OID_Long;

                    string vstrKeyRef = (string)strKeyRef;

                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement opVal = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement opResult = null;

                    using (TransactionScope _scope = new TransactionScope(this.SessionInstance))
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
                                    }
                                    else
                                    {
                                        // A null fiducialType reaches the service here as a null
                                        // OID, next to the unchanged key reference.
                                        opResult = GetChannel().AddNewInkspot_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, vfiducialTypeServerOid, vstrKeyRef);

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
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

                            // Reload precedes mapping, so it runs even when opResult is still
                            // null.
                            this.Reload();

                            if (opResult != null)
                            {
                                opVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, opResult, this, true);
                            }
                        }
                        _scope.Commit();
                    }

                    // The hook can substitute its own result for the mapped placement.
                    opVal = OnAddNewInkspotBusinessRuleCheck(opVal, fiducialType, strKeyRef);

                    return opVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardSide.AddNewInkspot(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds a global ink-spot placement for the given fiducial type. Unlike AddNewInkspot it
        /// takes no key reference, and otherwise it runs the same transaction, Reload, mapping and
        /// hook steps.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement AddNewGlobalInkspot(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType fiducialType)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("AddNewGlobalInkspot_Long"))
            {
                try
                {
                    long? vfiducialTypeServerOid = fiducialType == null ? (long?)null : fiducialType.OID_Long;

                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement opVal = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement opResult = null;

                    using (TransactionScope _scope = new TransactionScope(this.SessionInstance))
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
                                    }
                                    else
                                    {
                                        // Only this side's identifiers and the fiducial type's OID
                                        // are sent.
                                        opResult = GetChannel().AddNewGlobalInkspot_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, vfiducialTypeServerOid);

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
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

                            // Reload runs before the reply is mapped, whether or not a reply
                            // arrived.
                            this.Reload();

                            if (opResult != null)
                            {
                                opVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, opResult, this, true);
                            }
                        }
                        _scope.Commit();
                    }

                    // The hook gets the possibly null placement and the original fiducialType.
                    opVal = OnAddNewGlobalInkspotBusinessRuleCheck(opVal, fiducialType);

                    return opVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardSide.AddNewGlobalInkspot(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the service whether this side is empty. Unlike the other boolean queries, it runs
        /// inside a TransactionScope and ends with a business-rule hook, but it does not call
        /// Reload.
        /// </summary>
        public bool IsBoardSideEmpty()
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("IsBoardSideEmpty_Long"))
            {
                try
                {
                    bool opVal = false;
                    bool opResult = false;

                    // Commit is reached only if the loop finishes without an unhandled exception.
                    // A false result from running out of retries still commits.
                    using (TransactionScope _scope = new TransactionScope(this.SessionInstance))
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
                                    }
                                    else
                                    {
                                        // The boolean reply is stored only when the call returns
                                        // normally.
                                        opResult = GetChannel().IsBoardSideEmpty_Long(OID_Long, this.ParentId_Long, this.ServerObjectId);

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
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

                            // The result is copied while the lock is still held. It remains false
                            // if no pass reached the service successfully.
                            opVal = opResult;
                        }
                        _scope.Commit();
                    }

                    // The hook's return value replaces the service's answer, so it decides what
                    // the caller finally sees.
                    opVal = OnIsBoardSideEmptyBusinessRuleCheck(opVal);

                    return opVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardSide.IsBoardSideEmpty(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion public functions (Long)

        #endregion Auto implemented functions

        #region protected functions

        /// <summary>
        /// Tells the service that this side's association has changed, sending _aid as an int.
        /// There is no outer try here. Instead a catch-all inside the loop logs and rethrows any
        /// error other than the two retried kinds, ending the loop on that pass.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                // The start message is written only when debug logging is enabled, so normal runs
                // skip it.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardSide.OnUpdatedAssociation()");
                }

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
                            }
                            else
                            {
                                // The association id is cast to int for the _Int_Long endpoint.
                                // Nothing is returned, and success only marks the service alive
                                // and ends the loop.
                                GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardSide.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion protected functions

        #region private functions

        /// <summary>
        /// Resolves the IBoardSide channel by its contract name through SessionManager for this
        /// object's session. Every retry pass calls this again instead of keeping a channel in a
        /// field.
        /// </summary>
        private IBoardSide GetChannel()
        {
            return SessionManager.GetChannel<IBoardSide>("IBoardSide", this.SessionInstance);
        }

        #endregion private functions

        #region IProxy Members

        /// <summary>
        /// The explicit IProxy implementation returns the service channel for this session, not
        /// this BoardSide object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion IProxy Members
    }
}
