/*
 * Client-side proxy for a station setup object: it forwards station queries to a remote service
 * channel and keeps its sub-object fields in step with create and delete notifications from the
 * server. The remote calls share one pattern: take LockObject, loop until a channel call succeeds
 * or the session's retry limit is reached, and run a liveness check instead of the call whenever
 * the session marks the service dead outside initialization. Two queries also run inside a
 * TransactionScope on the session and pass the raw server answer through a business-rule hook that
 * decides what the caller finally gets. Notification handlers route messages by association id or
 * object id to collection fields or single-object fields, and hand anything unmatched to custom
 * hooks.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Threading;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// StationSetup - this class contains the stationsetup related specific information
    /// </summary>
    public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Methods

        #region ChangeNotification
        /// <see cref="IStationSetup.Supports_Int"/>
        public bool Supports(StationRestrictionElements sre, ConfigureType configureType)
        {
            // The logging scope is labelled with the service operation name, Supports_Int_Long,
            // rather than with the public method name.
            using (new Log4NetRuntimeContextScope("Supports_Int_Long"))
            {
                try
                {
                    // Convert.ToInt32 turns each enum into its underlying number, the form the
                    // channel operation accepts; an enum value with no named member still passes
                    // through as its number.
                    Int32 nsre = Convert.ToInt32(sre);
                    Int32 nconfigureType = Convert.ToInt32(configureType);

                    // ret keeps false if no attempt reaches the service before the retry limit, so
                    // false is what the caller sees in that case as well as for a real negative
                    // answer.
                    bool ret = false;
                    int retryAttempts = 0;

                    // LockObject serialises the remote calls made by this object, so two threads
                    // never run interleaved retry loops or liveness checks on the same proxy; the
                    // lock is held for the whole loop.
                    lock (LockObject)
                    {
                        // The counter is passed by ref to both helpers, which is how the loop
                        // moves on; it ends on a successful call's break, when the counter reaches
                        // MaxNumberOfRetryAttempts, or when any other exception escapes. With a
                        // limit of 0 the channel is never called and false is returned.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session marks the service as dead and is not
                                // initializing, this pass runs a liveness check instead of the
                                // call; during initialization the call is tried even if
                                // IsServiceAlive is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // OID_Long, ParentId_Long and ServerObjectId identify this
                                    // object to the server; GetChannel is called again on every
                                    // attempt, so a retry after a failure does not reuse a channel
                                    // held in a local.
                                    ret = GetChannel().Supports_Int_Long(OID_Long, ParentId_Long, ServerObjectId, nsre, nconfigureType);
                                    // A successful reply marks the service alive, so later calls
                                    // on the same session go straight to the channel without a
                                    // liveness check.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                }
                            catch (System.ServiceModel.CommunicationException err)
                            {
                                // Only communication and socket failures are retried; the helper
                                // receives the counter by ref and the session, and the loop tries
                                // again while the counter stays below the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException err)
                            {
                                // SocketException does not derive from CommunicationException, so
                                // it needs its own catch to get the same retry treatment.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                        }
                    }

                    return ret;
                }
                catch (Exception ex)
                {
                    // Anything that escapes the retry loop, such as an exception of any other
                    // type, is logged under this method's name and rethrown with a bare throw,
                    // which keeps the original stack trace for the caller.
                    Logger.DoLog("StationSetup.Supports_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <see cref="IStationSetup.Supports2_Int"/>
        public bool Supports(StationRestrictionElements sre1, StationRestrictionElements sre2, ConfigureType configureType)
        {
            using (new Log4NetRuntimeContextScope("Supports2_Int_Long"))
            {
                try
                {
                    // The two restriction elements are sent as separate numbers together with the
                    // configure type, each converted the same way as in the single-element
                    // overload.
                    Int32 nsre1 = Convert.ToInt32(sre1);
                    Int32 nsre2 = Convert.ToInt32(sre2);
                    Int32 nconfigureType = Convert.ToInt32(configureType);

                    bool ret = false;
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // This overload calls its own operation, Supports2_Int_Long,
                                    // with both element numbers; the lock, retry and liveness
                                    // handling around it match the single-element overload.
                                    ret = GetChannel().Supports2_Int_Long(OID_Long, ParentId_Long, ServerObjectId, nsre1, nsre2, nconfigureType);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                        }
                    }

                    // When every attempt fails without an escaping exception, false is returned
                    // just as in the single-element overload.
                    return ret;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationSetup.Supports2_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <see cref="IStationSetup.GetConfiguredType_Int"/>
        public ConfigureType GetConfiguredType(StationRestrictionElements sre1, StationRestrictionElements sre2)
        {
            using (new Log4NetRuntimeContextScope("GetConfiguredType_Int_Long"))
            {
                try
                {
                    Int32 nsre1 = Convert.ToInt32(sre1);
                    Int32 nsre2 = Convert.ToInt32(sre2);

                    // nret starts at 0, so if no attempt succeeds the method returns
                    // (ConfigureType)0, whichever member, if any, has that value.
                    Int32 nret = 0;
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The server answers with a plain number rather than the enum,
                                    // which is why the result is held in an Int32 and cast
                                    // afterwards.
                                    nret = GetChannel().GetConfiguredType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, nsre1, nsre2);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                        }
                    }

                    // The cast does not check that the number names a ConfigureType member; a
                    // reply of 7, for example, becomes (ConfigureType)7 even if no member has that
                    // value.
                    return (ConfigureType)nret;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationSetup.GetConfiguredType_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <see cref="IStationSetup.IsPCBAtReverseStopper_Int"/>
        public bool IsPCBAtReverseStopper(int nTargetPlacingArea, int nStopperPositionIndex, ConveyorLaneType conveyorLaneType)
        {
            using (new Log4NetRuntimeContextScope("IsPCBAtReverseStopper_Int_Long"))
            {
                try
                {
                    // int and Int32 are the same type, so these copies leave the values unchanged;
                    // only the lane type enum is converted to a number.
                    Int32 lPlacingAreaId = nTargetPlacingArea;
                    Int32 lStopperPositionIndex = nStopperPositionIndex;
                    Int32 nLaneType = Convert.ToInt32(conveyorLaneType);

                    bool ret = false;
                    // The raw server answer is held apart from ret so that the business-rule hook
                    // below receives it as its input.
                    Boolean pisPCBAtReverseStopper = false;

                    #region CreatedInContextOfATransaction
                    // The call runs inside a TransactionScope bound to the session; the scope is
                    // opened before the lock is taken, and an exception leaves it through disposal
                    // without reaching Commit.
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;


                        lock (LockObject)
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // The placing area, stopper position index and lane number
                                        // are sent in that order after the three object
                                        // identifiers.
                                        pisPCBAtReverseStopper = GetChannel().IsPCBAtReverseStopper_Int_Long(OID_Long, ParentId_Long, ServerObjectId, lPlacingAreaId, lStopperPositionIndex, nLaneType);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                    }
                                catch (System.ServiceModel.CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                                }
                            }
                            // Assigned after the loop, so ret is false whenever no attempt reached
                            // the server.
                            ret = pisPCBAtReverseStopper;
                    }
                        // Commit runs after the lock has been released and is reached even when
                        // all attempts failed, as long as no exception escaped.
                        ts.Commit();
                    }
                    #endregion

                    // The hook receives the server's answer plus the original, unconverted
                    // arguments, and its return value replaces ret, so what the caller gets is
                    // whatever the hook returns.
                    ret = OnIsPCBAtReverseStopper_IntBusinessRuleCheck(ret, nTargetPlacingArea, nStopperPositionIndex, conveyorLaneType);

                    return ret;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationSetup.IsPCBAtReverseStopper_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <see cref="IStationSetup.GetNonLBOStopperRange_Long"/>
        public void GetNonLBOStopperRange(int nbPa, 
            out double dMin,
            out double dMax)
        {
            using (new Log4NetRuntimeContextScope("GetNonLBOStopperRange_Long"))
            {
                try
                {
                    Int32 plbPAId = nbPa;
                    // The channel writes into these locals, and they are copied to the outputs
                    // only after the loop, so both bounds are 0 when no attempt succeeds.
                    Double pdMin = 0;
                    Double pdMax = 0;

                    dMin = 0;
                    dMax = 0;
                 
                    #region CreatedInContextOfATransaction
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;


                        lock (LockObject)
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Both bounds for the placing area nbPa come back through
                                        // the out arguments of one operation.
                                        GetChannel().GetNonLBOStopperRange_Long(OID_Long, ParentId_Long, ServerObjectId, plbPAId, out pdMin, out pdMax);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                    }
                                catch (System.ServiceModel.CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                                }
                            }
                            // The copy happens inside the lock and before Commit, so the outputs
                            // are set even if the transaction step later fails.
                            dMin = pdMin;
                            dMax = pdMax;
                    }
                        ts.Commit();
                    }
                    #endregion

                    // The hook gets both bounds by ref after the commit and may change either one;
                    // whatever values it leaves are what the caller receives.
                    OnGetNonLBOStopperRangeBusinessRuleCheck(nbPa, ref dMin, ref dMax);
                   }
                catch (Exception ex)
                {
                    Logger.DoLog("StationSetup.GetNonLBOStopperRange(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                
             }
        }
        /// <see cref="IStationSetup.GetMaxBoardWidth_Int"/>
        public double GetMaxBoardWidth(ConveyorLaneType nLaneId)
        {
            using (new Log4NetRuntimeContextScope("GetMaxBoardWidth_Int_Long"))
            {
                try
                {
                    // The lane enum goes over as its number; the double reply is returned
                    // unchanged, or 0 when no attempt succeeds.
                    Int32 nnLaneType = Convert.ToInt32(nLaneId);

                    double ret = 0;
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    ret = GetChannel().GetMaxBoardWidth_Int_Long(OID_Long, ParentId_Long, ServerObjectId, nnLaneType);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                        }
                    }

                    return ret;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationSetup.GetMaxBoardWidth_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <see cref="IStationSetup.GetPCBStopEdge_Int"/>
        public Point3d GetPCBStopEdge(int lPlacingAreaId, ConveyorLaneType nLaneId)
        {
            using (new Log4NetRuntimeContextScope("GetPCBStopEdge_Int_Long"))
            {
                try
                {
                    Int32 llPlacingAreaId = lPlacingAreaId;
                    Int32 nnLaneType = Convert.ToInt32(nLaneId);

                    Point3d ret = null;
                    // The channel returns the contract data Point3d, a different type from the
                    // proxy Point3d this method returns, so the reply is kept in its own local and
                    // converted afterwards.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d pppnt = null;
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    pppnt = GetChannel().GetPCBStopEdge_Int_Long(OID_Long, ParentId_Long, ServerObjectId, llPlacingAreaId, nnLaneType);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                }
                            catch (System.ServiceModel.CommunicationException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                        }
                    }

                    // A null reply, including the case where no attempt succeeded, yields null
                    // rather than a point.
                    if(pppnt!=null)
                    {        
                        // GetOrCreateNonserver turns the contract point into the proxy Point3d,
                        // with the session and this object passed in; the conversion runs after
                        // the lock is released.
                        ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, pppnt, this, true);
                    }
                    return ret;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationSetup.GetPCBStopEdge_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <see cref="IStationSetup.GetPCBStopEdge_Int2"/>
        public Point3d GetPCBStopEdge(int lPlacingAreaId, int nStopperIndex, ConveyorLaneType nLaneId)
        {
            using (new Log4NetRuntimeContextScope("GetPCBStopEdge2_Int_Long"))
            {
                try
                {
                    // Besides the placing area, this overload sends a stopper index, so the server
                    // can report the edge for a particular stopper rather than for the placing
                    // area alone.
                    Int32 llPlacingAreaId = lPlacingAreaId;
                    Int32 lnStopperIndex = nStopperIndex;
                    Int32 nnLaneType = Convert.ToInt32(nLaneId);

                    Point3d ret = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d ppt = null;
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // This overload calls GetPCBStopEdge2_Int_Long; its null
                                    // handling and conversion below match the single-stopper
                                    // overload.
                                    ppt = GetChannel().GetPCBStopEdge2_Int_Long(OID_Long, ParentId_Long, ServerObjectId, llPlacingAreaId, lnStopperIndex, nnLaneType);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                }
                            catch (System.ServiceModel.CommunicationException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                        }
                    }

                    if(ppt!=null)
                    {        
                        ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, ppt, this, true);
                    }
                    return ret;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationSetup.GetPCBStopEdge2_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <see cref="IStationSetup.IsConveyorLaneSettingValid_Long"/>
        public bool IsConveyorLaneSettingValid(int lLaneId)
        {
            using (new Log4NetRuntimeContextScope("IsConveyorLaneSettingValid_Long"))
            {
                try
                {
                    // Here the lane id is a plain int rather than a ConveyorLaneType, and it
                    // reaches the server unchanged.
                    Int32 nlLaneId = lLaneId;

                    bool ret = false;
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The server's bool is returned directly; no business-rule
                                    // hook follows, so false also stands for every attempt
                                    // failing.
                                    ret = GetChannel().IsConveyorLaneSettingValid_Long(OID_Long, ParentId_Long, ServerObjectId, nlLaneId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (System.ServiceModel.CommunicationException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                        }
                    }

                    return ret;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationSetup.IsConveyorLaneSettingValid(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <see cref="IStationSetup.GetFixedConveyorRailPosition_Long"/>
        public bool GetFixedConveyorRailPosition(int lLaneId, out double pdFixedRailPosition)
        {
            using (new Log4NetRuntimeContextScope("GetFixedConveyorRailPosition_Long"))
            {
                try
                {
                    Int32 nlLaneId = lLaneId;
                    Double ppdFixedRailPosition = 0;

                    pdFixedRailPosition = 0;

                    // The bool result and the rail position come from the same reply: ret is the
                    // operation's return value and the position arrives through its out argument.
                    bool ret = false;
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // ppdFixedRailPosition receives the position only when this
                                    // call returns; a failed attempt leaves it at 0 for the next
                                    // pass.
                                    ret = GetChannel().GetFixedConveyorRailPosition_Long(OID_Long, ParentId_Long, ServerObjectId, nlLaneId, out ppdFixedRailPosition);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                }
                            catch (System.ServiceModel.CommunicationException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                            }
                        }
                    }
                    // The position is copied out after the lock is released; when no attempt
                    // succeeds the method returns false with a position of 0.
                    pdFixedRailPosition = ppdFixedRailPosition;
                    return ret;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationSetup.GetFixedConveyorRailPosition(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion //ChangeNotification
        /// <summary>
        /// Notify server that this object is now running and inAssocateValid.
        /// The server will not handle DeletedAssociation/ClearAssociation messages 
        /// from this client until this method is called.
        /// This to ensure that all associations from a server to this new 
        /// client object is loaded first and then we may see when some assocation
        /// references is deleted.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                // The start message is written only when debug logging is enabled.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting StationSetup.OnUpdatedAssociation()");
                }

                int retryAttempts = 0;
            
                // Unlike the query methods there is no outer try here; the catch-all sits inside
                // the loop, logs and rethrows, so any error of another type ends the loop and
                // leaves the lock.
                lock (LockObject)
                {
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else
                            {
                                // ServerObjectId is passed in both the first and third positions,
                                // and the association id held in _aid is cast to Int32 for the
                                // operation.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }

                            }
                        catch (System.ServiceModel.CommunicationException err)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException err)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("StationSetup.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #region OIBService
        /// <summary>
        /// Get a channel with the operation contract for this object
        /// </summary>
        private IStationSetup GetChannel()
        {
            // The channel is looked up by the contract name IStationSetup for this object's
            // session on each call, so every attempt in the retry loops asks SessionManager again
            // instead of keeping a channel in a field.
            return SessionManager.GetChannel<IStationSetup>("IStationSetup", SessionInstance);
        }
        #endregion //OIBService

        #region IProxy
        /// <see cref="IProxy.GetProxy"/>
        /// <remarks>Used internally.</remarks>
        object IProxy.GetProxy()
        {
            // Exposes the same typed channel as an object through IProxy; unlike the query methods
            // it takes no lock and does no retry.
            return GetChannel();
        }
        #endregion //IProxy

        /// <summary>
        /// PRIVATE: Process create sub-object notifications from the server
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Notifications are routed by association id: the two collection associations hand the
            // message to their collection field, while the two single-object associations create
            // their field object here.
            switch (notificationCreate.AID_Int)
            {
                case (int)AssociationId.StationSetup_m_spStationLocations:
                    _fieldStationLocations.ProcessCreateNotification(notificationCreate);
                    break;
                case (int)AssociationId.StationSetup_m_spVisionSystem:
                    // A field that is null, or whose OID_Long is still 0, is filled from the
                    // notification; one already bound to a nonzero id is kept, so a repeated
                    // create notification does not replace it.
                    if (_fieldVisionSystem == null || _fieldVisionSystem.OID_Long == 0)
                    {
                        _fieldVisionSystem = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<VisionSystem>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case (int)AssociationId.StationSetup_m_spPlacingAreas:
                    _fieldPlacingAreas.ProcessCreateNotification(notificationCreate);
                    break;
                case (int)AssociationId.StationSetup_m_spStationConveyorSystemSetup:
                    // Same rule as VisionSystem: the conveyor system setup is built from the
                    // notification only while the field is null or still has OID_Long 0.
                    if (_fieldStationConveyorSystemSetup == null || _fieldStationConveyorSystemSetup.OID_Long == 0)
                    {
                        _fieldStationConveyorSystemSetup = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StationConveyorSystemSetup>(SessionInstance, notificationCreate, this);
                    }
                    break;

                // Custom code < OIB-677 >
                default:
                    // Association ids not listed above go to the custom hook, so new sub-object
                    // kinds can be handled without changing this switch.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        /// <summary>
        /// PRIVATE: Process delete sub-object notifications from the server
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            #region StationLocations
            // Each association is checked in turn and the first that owns the id handles it and
            // returns true; the collection fields are used without a null check, so they must
            // exist before delete notifications arrive.
            if (_fieldStationLocations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            #endregion
            #region VisionSystem
            // The single-object field matches only when its OID_Long equals the deleted id; the id
            // is read through the IObject interface.
            if (_fieldVisionSystem != null && ((IObject)_fieldVisionSystem).OID_Long == nDeleteSubObjectOid)
            {
                // The sub-object is removed from the named server parent when there is one, and
                // the field is cleared either way, so a later create notification passes the null
                // check in ProcessCreateNotification and builds a fresh instance.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldVisionSystem);
                }
                _fieldVisionSystem = null;
                return true;
            }
            #endregion
            #region PlacingAreas
            if (_fieldPlacingAreas.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            #endregion
            #region StationConveyorSystemSetup
            // Handled like VisionSystem: unlink from the named parent if present, clear the field,
            // and report the id as handled; an id matching no association falls through to the
            // custom hook.
            if (_fieldStationConveyorSystemSetup != null && ((IObject)_fieldStationConveyorSystemSetup).OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldStationConveyorSystemSetup);
                }
                _fieldStationConveyorSystemSetup = null;
                return true;
            }
            #endregion

            // Custom code < OIB-677 >
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion //Methods
    }
}
