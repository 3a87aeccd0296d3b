using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using DataFeederOffset = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset;
using Session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class represents the feeder offset items, which relate to the constraints offsets
    ///  used when checking components for pickup from an auto-changer or tape feeder.
    /// </summary>
    [Serializable]
    public sealed partial class FeederOffset : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// These initial values are not written by any constructor in this file. Each constructor
        /// gets its state through LoadData from the server reply, not from these initializers.
        /// </summary>
        private double _fieldPackXTolerance = 0.5;
        private double _fieldPackYTolerance = 0.5;
        private double _fieldPackAngleTolerance = 30;
        private bool _fieldMeasurePickupPositionBeforeInitialPick;
        private bool _fieldUseAsSpareComponent;
        private BarcodeInterpolation _fieldBarcodeInterpolation;
        private double _fieldComponentLocationX;
        private double _fieldComponentLocationY;
        private double _fieldComponentLocationZ;
        private double _fieldAngle;
        private int _fieldWaitTime;
        private int _fieldComponentCutOffCount = 4;
        private double _fieldOffsetFiducialX;
        private double _fieldOffsetFiducialY;

        /// <summary>
        /// The coupler is readonly and created here, so it exists before any constructor body runs,
        /// and the same instance lives for the object's whole lifetime.
        /// </summary>
        private readonly Coupler _fieldFiducialTypeId = new Coupler();
        private FiducialType _fieldFiducialType;

        /// <summary>
        /// This initial value is 1, but an omitted nXFeederTravelProfile argument is not replaced
        /// by it. The argument is simply left out of the data sent.
        /// </summary>
        private int _fieldXFeederTravelProfile = 1;
        private int _fieldComponentChangingTime = 15;
        private int _fieldPitch;
        private int _fieldUserDefinedTapeFeederPickUpPosition;
        private double _fieldOffsetBarcodeFiducialX;
        private double _fieldOffsetBarcodeFiducialY;

        /// <summary>
        /// The barcode fiducial has its own separate coupler, so the two fiducial links can never
        /// share state.
        /// </summary>
        private readonly Coupler _fieldBarcodeFiducialTypeId = new Coupler();
        private FiducialType _fieldBarcodeFiducialType;

        private int _fieldBulkFeederXParameterIndex;
        private bool _fieldCustomWaitingTime;
        private int _fieldCustomTapeFeederPickupWindowTypeID;
        private bool _fieldUseCustomTapeFeederPickupWindow;


        #endregion

        #region Proxy Methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dPackAngleTolerance">Specifies Pack Angle Tolerance in degrees</param>
        /// <param name="dComponentLocationX">Specifies component location x when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationY">Specifies component location y when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationZ">Specifies component location z when accessing component from the feeder in mm </param>
        /// <param name="nComponentCutOffCount">Specifies Component cut off count, this specifies the number of components on a feeder before the feeder needs to be serviced</param>
        /// <param name="dOffsetFiducialX">Specifies position value X in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="dOffsetFiducialY">Specifies position value Y in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="objFiducialType">Fiducial Type (Optional - Can be set to null)</param>
        /// <param name="nComponentChangingTime">Specifies component changing time</param>
        /// <param name="nUserDefinedTapeFeederPickUpPosition">Specifies user defined tape feeder pick up positions (pocket indexes), this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dOffsetBarcodeFiducialX">Specifies barcode mark position value X in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="dOffsetBarcodeFiducialY">Specifies barcode mark position value Y in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="objBarcodeFiducialType">Specifies barcode fiducial Type (optional - can be set to null)</param>
        /// <param name="nXFeederTravelProfile">Specifies X feeder travell profile, Profile to be used for any movement in the x axis. The profiles are defined in header "mot.h" (for the corresponding profile description please have a look into the real-time knowledge base; for long-running moves please use windows profiles)</param>
        /// <param name="nPitch">Specifies component pitch in the tape feeder, this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dPackXTolerance">Specifies Pack X Tolerance in mm</param>
        /// <param name="dPackYTolerance">Specifies Pack Y Tolerance in mm</param>
        /// <param name="dAngle">Specifies angle offset for the pick up position</param>
        /// <param name="nWaitTime">Specifies waiting time after component changing movement in [ms]</param>
        /// <param name="nBulkFeederXParameterIndex">Specifies the ordinal position of the parameter with the x travel profile.</param>
        /// <param name="bCustomWaitingTime">Specifies whether custom whaiting times are used instead of default or integrated FIDs.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,int? nWaitTime, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset(double? dPackAngleTolerance,
                                double? dComponentLocationX,
                                double? dComponentLocationY,
                                double? dComponentLocationZ,
                                int? nComponentCutOffCount,
                                double? dOffsetFiducialX,
                                double? dOffsetFiducialY,
                                FiducialType objFiducialType,
                                int? nComponentChangingTime,
                                int? nUserDefinedTapeFeederPickUpPosition,
                                double? dOffsetBarcodeFiducialX,
                                double? dOffsetBarcodeFiducialY,
                                FiducialType objBarcodeFiducialType,
                                int? nBulkFeederXParameterIndex,
                                bool? bCustomWaitingTime,
                                int? nXFeederTravelProfile,
                                int? nPitch,
                                double? dPackXTolerance,
                                double? dPackYTolerance,
                                double? dAngle,
                                int? nWaitTime)
        {
            #region Logging

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting FeederOffset(" +
                    "dPackAngleTolerance," +
                    "dComponentLocationX," +
                    "dComponentLocationY," +
                    "dComponentLocationZ," +
                    "nComponentCutOffCount," +
                    "dOffsetFiducialX," +
                    "dOffsetFiducialY," +
                    "objFiducialType==null?0:objFiducialType.OID," +
                    "nComponentChangingTime," +
                    "nUserDefinedTapeFeederPickUpPosition," +
                    "dOffsetBarcodeFiducialX," +
                    "dOffsetBarcodeFiducialY," +
                    "objBarcodeFiducialType==null?0:objBarcodeFiducialType.OID," +
                    "nBulkFeederXParameterIndex," +
                    "bCustomWaitingTime," +
                    "nXFeederTravelProfile," +
                    "nPitch," +
                    "dPackXTolerance," +
                    "dPackYTolerance," +
                    "dAngle," +
                    "nWaitTime)"
                            );
            }

            #endregion Logging

            // The transaction scope wraps the whole retry loop, so any exception that leaves the
            // loop disposes the scope without reaching Commit. Only a path that falls out of the
            // loop commits.
            using (var t = new TransactionScope(SessionInstance))
            {
                // This counter is never incremented in this method. It advances only through the
                // ref arguments passed to the ReliableChannelHelper calls below. If those calls
                // stop updating it, the while loop has no other way to end except success or a
                // rethrown exception.
                var nRetryCount = 0;

                // The lock is taken inside the transaction and held across every retry, including
                // the remote call. Other work on the same LockObject waits for the full create
                // sequence, however many attempts it takes.
                lock (LockObject)
                {
                    // The session's MaxNumberOfRetryAttempts bounds the attempts. With a limit of
                    // 3, the loop runs while the counter is 0, 1 or 2. If the counter already
                    // equals the limit, no attempt is made at all.
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A dead service is probed first instead of being called. While the
                            // session is still initializing, the call goes ahead even if
                            // IsServiceAlive is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The counter is passed by ref so the probe can count toward the
                                // retry limit. The continue re-tests the loop condition without
                                // building or sending any data.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }

                            // A fresh contract object is built on every attempt, so nothing from a
                            // failed attempt is carried into the next one.
                            var objInitialData = new DataFeederOffset();
                            // Each nullable argument is copied only when it has a value. For a
                            // null argument, the contract object keeps whatever its own
                            // construction gave that member, not the defaults of this class's
                            // fields.
                            if (dPackAngleTolerance.HasValue)
                                objInitialData.PackAngleTolerance = dPackAngleTolerance.Value;

                            if (dComponentLocationX.HasValue)
                                objInitialData.ComponentLocationX = dComponentLocationX.Value;

                            if (dComponentLocationY.HasValue)
                                objInitialData.ComponentLocationY = dComponentLocationY.Value;

                            if (dComponentLocationZ.HasValue)
                                objInitialData.ComponentLocationZ = dComponentLocationZ.Value;

                            if (nComponentCutOffCount.HasValue)
                                objInitialData.ComponentCutOffCount = nComponentCutOffCount.Value;

                            if (dOffsetFiducialX.HasValue)
                                objInitialData.OffsetFiducialX = dOffsetFiducialX.Value;

                            if (dOffsetFiducialY.HasValue)
                                objInitialData.OffsetFiducialY = dOffsetFiducialY.Value;

                            // For reference arguments, null means "not given". The fiducial type
                            // is sent only as its OID_Long, not as an object.
                            if (objFiducialType != null)
                                objInitialData.FiducialType_Long = objFiducialType.OID_Long;

                            if (nComponentChangingTime.HasValue)
                                objInitialData.ComponentChangingTime = nComponentChangingTime.Value;

                            if (nUserDefinedTapeFeederPickUpPosition.HasValue)
                                objInitialData.UserDefinedTapeFeederPickUpPosition = nUserDefinedTapeFeederPickUpPosition.Value;

                            if (dOffsetBarcodeFiducialX.HasValue)
                                objInitialData.OffsetBarcodeFiducialX = dOffsetBarcodeFiducialX.Value;

                            if (dOffsetBarcodeFiducialY.HasValue)
                                objInitialData.OffsetBarcodeFiducialY = dOffsetBarcodeFiducialY.Value;

                            // This follows the same rule as the fiducial type above: a null
                            // barcode fiducial type leaves BarcodeFiducialType_Long as the
                            // contract object holds it.
                            if (objBarcodeFiducialType != null)
                                objInitialData.BarcodeFiducialType_Long = objBarcodeFiducialType.OID_Long;

                            if (nBulkFeederXParameterIndex.HasValue)
                                objInitialData.BulkFeederXParameterIndex = nBulkFeederXParameterIndex.Value;

                            if (bCustomWaitingTime.HasValue)
                                objInitialData.CustomWaitingTime = bCustomWaitingTime.Value;

                            if (nXFeederTravelProfile.HasValue)
                                objInitialData.XFeederTravelProfile = nXFeederTravelProfile.Value;

                            if (nPitch.HasValue)
                                objInitialData.Pitch = nPitch.Value;

                            if (dPackXTolerance.HasValue)
                                objInitialData.PackXTolerance = dPackXTolerance.Value;

                            if (dPackYTolerance.HasValue)
                                objInitialData.PackYTolerance = dPackYTolerance.Value;

                            if (dAngle.HasValue)
                                objInitialData.Angle = dAngle.Value;

                            // This is the last optional value. The order of these assignments does
                            // not matter, because each one writes a separate member of the same
                            // new object.
                            if (nWaitTime.HasValue)
                                objInitialData.WaitTime = nWaitTime.Value;

                            // This is the single remote call. The server's reply, not
                            // objInitialData, is what LoadData takes, so any values the service
                            // changes or fills in are the ones this object ends up with.
                            LoadData(GetChannel().CreateWithInitialData(objInitialData));
                            // The flag is raised only after a successful call, so a later attempt
                            // in this session skips the alive probe.
                            SessionInstance.IsServiceAlive = true;
                            // The break leaves the loop only on success, and control then goes to
                            // Commit.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // WCF communication faults are handed to the helper with the counter
                            // by ref. They are not rethrown here, so the loop tries again while
                            // the counter is below the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            // Socket errors are treated the same way as communication faults: they
                            // go to the helper and stay in the retry loop.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            #region Logging

                            // Any other exception is logged at Error level with the exception
                            // attached, and it is not retried.
                            Logger.DoLog(
                                "FeederOffset(" +
                                "double? dPackAngleTolerance," +
                                "double? dComponentLocationX," +
                                "double? dComponentLocationY," +
                                "double? dComponentLocationZ," +
                                "int? nComponentCutOffCount," +
                                "double? dOffsetFiducialX," +
                                "double? dOffsetFiducialY," +
                                "ProxyBiz.FiducialType objFiducialType," +
                                "int? nComponentChangingTime," +
                                "int? nUserDefinedTapeFeederPickUpPosition," +
                                "double? dOffsetBarcodeFiducialX," +
                                "double? dOffsetBarcodeFiducialY," +
                                "ProxyBiz.FiducialType objBarcodeFiducialType," +
                                "int? nBulkFeederXParameterIndex," +
                                "bool? bCustomWaitingTime," +
                                "int? nXFeederTravelProfile," +
                                "int? nPitch," +
                                "double? dPackXTolerance," +
                                "double? dPackYTolerance," +
                                "double? dAngle," +
                                "int? nWaitTime): " + "Got exception!", Logger.LogLevel.Error, ex);
                            // The rethrow keeps the original stack. Because it leaves the using
                            // block, the transaction is disposed without Commit.
                            throw;

                            #endregion //Logging
                        }
                    }
                }
                // This runs after a successful break. It also runs when the loop ends because the
                // counter reached the limit without an exception escaping.
                t.Commit();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dPackAngleTolerance">Specifies Pack Angle Tolerance in degrees</param>
        /// <param name="dComponentLocationX">Specifies component location x when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationY">Specifies component location y when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationZ">Specifies component location z when accessing component from the feeder in mm </param>
        /// <param name="nComponentCutOffCount">Specifies Component cut off count, this specifies the number of components on a feeder before the feeder needs to be serviced</param>
        /// <param name="dOffsetFiducialX">Specifies position value X in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="dOffsetFiducialY">Specifies position value Y in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="objFiducialType">Specifies fiducial Type (optional - can be set to null)</param>
        /// <param name="nComponentChangingTime">Specifies component changing time</param>
        /// <param name="nUserDefinedTapeFeederPickUpPosition">Specifies user defined tape feeder pick up positions (pocket indexes), this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dOffsetBarcodeFiducialX">Specifies barcode mark position value X in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="dOffsetBarcodeFiducialY">Specifies barcode mark position value Y in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="objBarcodeFiducialType">Specifies barcode fiducial Type (optional - can be set to null)</param>
        /// <param name="nBulkFeederXParameterIndex">Specifies the ordinal position of the parameter with the x travel profile</param>
        /// <param name="bCustomWaitingTime">Specifies whether custom whaiting times are used instead of default or integrated FIDs</param>
        /// <param name="nXFeederTravelProfile">Specifies X feeder travell profile, Profile to be used for any movement in the x axis. The profiles are defined in header "mot.h" (for the corresponding profile description please have a look into the real-time knowledge base; for long-running moves please use windows profiles)</param>
        /// <param name="nPitch">Specifies component pitch in the tape feeder, this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dPackXTolerance">Specifies Pack X Tolerance in mm</param>
        /// <param name="dPackYTolerance">Specifies Pack Y Tolerance in mm</param>
        /// <param name="dAngle">Specifies angle offset for the pick up position</param>
        /// <param name="nWaitTime">Specifies waiting time after component changing movement in [ms]</param>
        /// <param name="session">Reference to a session</param>
        public FeederOffset(double? dPackAngleTolerance,
                                double? dComponentLocationX,
                                double? dComponentLocationY,
                                double? dComponentLocationZ,
                                int? nComponentCutOffCount,
                                double? dOffsetFiducialX,
                                double? dOffsetFiducialY,
                                FiducialType objFiducialType,
                                int? nComponentChangingTime,
                                int? nUserDefinedTapeFeederPickUpPosition,
                                double? dOffsetBarcodeFiducialX,
                                double? dOffsetBarcodeFiducialY,
                                FiducialType objBarcodeFiducialType,
                                int? nBulkFeederXParameterIndex,
                                bool? bCustomWaitingTime,
                                int? nXFeederTravelProfile,
                                int? nPitch,
                                double? dPackXTolerance,
                                double? dPackYTolerance,
                                double? dAngle,
                                int? nWaitTime,
                                Session session) : base(session)
        {
            #region Logging

            // The body of this constructor repeats the session-less one step for step. The
            // difference is that SessionInstance here comes from the session passed to the base
            // constructor, so the retry limit, alive state and transaction all belong to that
            // session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting FeederOffset(" +
                    "dPackAngleTolerance," +
                    "dComponentLocationX," +
                    "dComponentLocationY," +
                    "dComponentLocationZ," +
                    "nComponentCutOffCount," +
                    "dOffsetFiducialX," +
                    "dOffsetFiducialY," +
                    "objFiducialType==null?0:objFiducialType.OID," +
                    "nComponentChangingTime," +
                    "nUserDefinedTapeFeederPickUpPosition," +
                    "dOffsetBarcodeFiducialX," +
                    "dOffsetBarcodeFiducialY," +
                    "objBarcodeFiducialType==null?0:objBarcodeFiducialType.OID," +
                    "nBulkFeederXParameterIndex," +
                    "bCustomWaitingTime," +
                    "nXFeederTravelProfile," +
                    "nPitch," +
                    "dPackXTolerance," +
                    "dPackYTolerance," +
                    "dAngle," +
                    "nWaitTime)"
                            );
            }

            #endregion Logging

            // The transaction is opened on the session given by the caller. Exceptions that escape
            // skip Commit, as in the other full constructor.
            using (var t = new TransactionScope(SessionInstance))
            {
                // As above, this counter moves only through the ref arguments of the helper calls.
                var nRetryCount = 0;

                // The lock is held across all attempts, including the remote create call.
                lock (LockObject)
                {
                    // The loop is bounded by this session's MaxNumberOfRetryAttempts. A limit of 0
                    // skips the call entirely.
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The service is probed only when it is marked dead and the session is
                            // not initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The probe can consume retry attempts through the ref counter,
                                // and the continue goes back to the loop test.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }

                            // The contract object is rebuilt on each attempt, so a failed attempt
                            // leaves nothing behind.
                            var objInitialData = new DataFeederOffset();
                            // Null arguments leave the matching member of the contract object
                            // untouched. Only values that were given are sent.
                            if (dPackAngleTolerance.HasValue)
                                objInitialData.PackAngleTolerance = dPackAngleTolerance.Value;

                            if (dComponentLocationX.HasValue)
                                objInitialData.ComponentLocationX = dComponentLocationX.Value;

                            if (dComponentLocationY.HasValue)
                                objInitialData.ComponentLocationY = dComponentLocationY.Value;

                            if (dComponentLocationZ.HasValue)
                                objInitialData.ComponentLocationZ = dComponentLocationZ.Value;

                            if (nComponentCutOffCount.HasValue)
                                objInitialData.ComponentCutOffCount = nComponentCutOffCount.Value;

                            if (dOffsetFiducialX.HasValue)
                                objInitialData.OffsetFiducialX = dOffsetFiducialX.Value;

                            if (dOffsetFiducialY.HasValue)
                                objInitialData.OffsetFiducialY = dOffsetFiducialY.Value;

                            // A null fiducial type sends no OID. Otherwise only OID_Long is
                            // copied.
                            if (objFiducialType != null)
                                objInitialData.FiducialType_Long = objFiducialType.OID_Long;

                            if (nComponentChangingTime.HasValue)
                                objInitialData.ComponentChangingTime = nComponentChangingTime.Value;

                            if (nUserDefinedTapeFeederPickUpPosition.HasValue)
                                objInitialData.UserDefinedTapeFeederPickUpPosition = nUserDefinedTapeFeederPickUpPosition.Value;

                            if (dOffsetBarcodeFiducialX.HasValue)
                                objInitialData.OffsetBarcodeFiducialX = dOffsetBarcodeFiducialX.Value;

                            if (dOffsetBarcodeFiducialY.HasValue)
                                objInitialData.OffsetBarcodeFiducialY = dOffsetBarcodeFiducialY.Value;

                            // A null barcode fiducial type is skipped in the same way.
                            if (objBarcodeFiducialType != null)
                                objInitialData.BarcodeFiducialType_Long = objBarcodeFiducialType.OID_Long;

                            if (nBulkFeederXParameterIndex.HasValue)
                                objInitialData.BulkFeederXParameterIndex = nBulkFeederXParameterIndex.Value;

                            if (bCustomWaitingTime.HasValue)
                                objInitialData.CustomWaitingTime = bCustomWaitingTime.Value;

                            if (nXFeederTravelProfile.HasValue)
                                objInitialData.XFeederTravelProfile = nXFeederTravelProfile.Value;

                            if (nPitch.HasValue)
                                objInitialData.Pitch = nPitch.Value;

                            if (dPackXTolerance.HasValue)
                                objInitialData.PackXTolerance = dPackXTolerance.Value;

                            if (dPackYTolerance.HasValue)
                                objInitialData.PackYTolerance = dPackYTolerance.Value;

                            if (dAngle.HasValue)
                                objInitialData.Angle = dAngle.Value;

                            if (nWaitTime.HasValue)
                                objInitialData.WaitTime = nWaitTime.Value;

                            // The object is loaded from the server's reply, so values chosen or
                            // adjusted by the service win over the arguments.
                            LoadData(GetChannel().CreateWithInitialData(objInitialData));
                            // The flag is marked alive only after the call returns without an
                            // exception.
                            SessionInstance.IsServiceAlive = true;
                            // Success is the only path that breaks out of the loop.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Communication faults are retried through the helper, which updates
                            // the counter by ref.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            // Socket errors share the same retry path as communication faults.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            #region Logging

                            // The log text also names the session parameter, which tells this
                            // overload apart from the session-less one in the log.
                            Logger.DoLog(
                                "FeederOffset(" +
                                "double? dPackAngleTolerance," +
                                "double? dComponentLocationX," +
                                "double? dComponentLocationY," +
                                "double? dComponentLocationZ," +
                                "int? nComponentCutOffCount," +
                                "double? dOffsetFiducialX," +
                                "double? dOffsetFiducialY," +
                                "ProxyBiz.FiducialType objFiducialType," +
                                "int? nComponentChangingTime," +
                                "int? nUserDefinedTapeFeederPickUpPosition," +
                                "double? dOffsetBarcodeFiducialX," +
                                "double? dOffsetBarcodeFiducialY," +
                                "ProxyBiz.FiducialType objBarcodeFiducialType," +
                                "int? nBulkFeederXParameterIndex," +
                                "bool? bCustomWaitingTime," +
                                "int? nXFeederTravelProfile," +
                                "int? nPitch," +
                                "double? dPackXTolerance," +
                                "double? dPackYTolerance," +
                                "double? dAngle," +
                                "int? nWaitTime, " +
                                "ProxyArch.Session session): " + "Got exception!", Logger.LogLevel.Error, ex);
                            // The rethrow ends construction, and the transaction is disposed
                            // uncommitted.
                            throw;

                            #endregion //Logging
                        }
                    }
                }
                // Commit is reached after success, or after the retry limit is used up with no
                // exception escaping.
                t.Commit();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dPackAngleTolerance">Specifies Pack Angle Tolerance in degrees</param>
        /// <param name="dComponentLocationX">Specifies component location x when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationY">Specifies component location y when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationZ">Specifies component location z when accessing component from the feeder in mm </param>
        /// <param name="nWaitTime">Specifies waiting time after component changing movement in [ms]</param>
        /// <param name="nComponentCutOffCount">Specifies Component cut off count, this specifies the number of components on a feeder before the feeder needs to be serviced</param>
        /// <param name="dOffsetFiducialX">Specifies position value X in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="dOffsetFiducialY">Specifies position value Y in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="objFiducialType">Fiducial Type (Optional - Can be set to null)</param>
        /// <param name="nComponentChangingTime">Specifies component changing time</param>
        /// <param name="nUserDefinedTapeFeederPickUpPosition">Specifies user defined tape feeder pick up positions (pocket indexes), this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dOffsetBarcodeFiducialX">Specifies barcode mark position value X in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="dOffsetBarcodeFiducialY">Specifies barcode mark position value Y in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="objBarcodeFiducialType">Specifies barcode fiducial Type (optional - can be set to null)</param>
        /// <param name="nBulkFeederXParameterIndex">Specifies the ordinal position of the parameter with the x travel profile</param>
        /// <param name="bCustomWaitingTime">Specifies whether custom whaiting times are used instead of default or integrated FIDs</param>
        /// <param name="nXFeederTravelProfile">Specifies X feeder travell profile, Profile to be used for any movement in the x axis. The profiles are defined in header "mot.h" (for the corresponding profile description please have a look into the real-time knowledge base; for long-running moves please use windows profiles)</param>
        /// <param name="nPitch">Specifies component pitch in the tape feeder, this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dPackXTolerance">Specifies Pack X Tolerance in mm</param>
        /// <param name="dPackYTolerance">Specifies Pack Y Tolerance in mm</param>
        /// <param name="dAngle">Specifies angle offset for the pick up position</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset(double? dPackAngleTolerance,
                                double? dComponentLocationX,
                                double? dComponentLocationY,
                                double? dComponentLocationZ,
                                int? nWaitTime,
                                int? nComponentCutOffCount,
                                double? dOffsetFiducialX,
                                double? dOffsetFiducialY,
                                FiducialType objFiducialType,
                                int? nComponentChangingTime,
                                int? nUserDefinedTapeFeederPickUpPosition,
                                double? dOffsetBarcodeFiducialX,
                                double? dOffsetBarcodeFiducialY,
                                FiducialType objBarcodeFiducialType,
                                int? nBulkFeederXParameterIndex,
                                bool? bCustomWaitingTime,
                                int? nXFeederTravelProfile,
                                int? nPitch,
                                double? dPackXTolerance,
                                double? dPackYTolerance,
                                double? dAngle) : this(dPackAngleTolerance,
                                                         dComponentLocationX,
                                                         dComponentLocationY,
                                                         dComponentLocationZ,
                                                         nComponentCutOffCount,
                                                         dOffsetFiducialX,
                                                         dOffsetFiducialY,
                                                         objFiducialType,
                                                         nComponentChangingTime,
                                                         nUserDefinedTapeFeederPickUpPosition,
                                                         dOffsetBarcodeFiducialX,
                                                         dOffsetBarcodeFiducialY,
                                                         objBarcodeFiducialType,
                                                         nBulkFeederXParameterIndex,
                                                         bCustomWaitingTime,
                                                         nXFeederTravelProfile,
                                                         nPitch,
                                                         dPackXTolerance,
                                                         dPackYTolerance,
                                                         dAngle,
                                                         nWaitTime)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dPackAngleTolerance">Specifies Pack Angle Tolerance in degrees</param>
        /// <param name="dComponentLocationX">Specifies component location x when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationY">Specifies component location y when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationZ">Specifies component location z when accessing component from the feeder in mm </param>
        /// <param name="nWaitTime">Specifies waiting time after component changing movement in [ms]</param>
        /// <param name="nComponentCutOffCount">Specifies Component cut off count, this specifies the number of components on a feeder before the feeder needs to be serviced</param>
        /// <param name="dOffsetFiducialX">Specifies position value X in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="dOffsetFiducialY">Specifies position value Y in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="objFiducialType">Fiducial Type (Optional - Can be set to null)</param>
        /// <param name="nComponentChangingTime">Specifies component changing time</param>
        /// <param name="nUserDefinedTapeFeederPickUpPosition">Specifies user defined tape feeder pick up positions (pocket indexes), this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dOffsetBarcodeFiducialX">Specifies barcode mark position value X in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="dOffsetBarcodeFiducialY">Specifies barcode mark position value Y in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="objBarcodeFiducialType">Specifies barcode fiducial Type (optional - can be set to null)</param>
        /// <param name="nBulkFeederXParameterIndex">Specifies the ordinal position of the parameter with the x travel profile</param>
        /// <param name="bCustomWaitingTime">Specifies whether custom whaiting times are used instead of default or integrated FIDs</param>
        /// <param name="nXFeederTravelProfile">Specifies X feeder travell profile, Profile to be used for any movement in the x axis. The profiles are defined in header "mot.h" (for the corresponding profile description please have a look into the real-time knowledge base; for long-running moves please use windows profiles)</param>
        /// <param name="nPitch">Specifies component pitch in the tape feeder, this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dPackXTolerance">Specifies Pack X Tolerance in mm</param>
        /// <param name="dPackYTolerance">Specifies Pack Y Tolerance in mm</param>
        /// <param name="dAngle">Specifies angle offset for the pick up position</param>
        /// <param name="session">Reference to a session</param>
        public FeederOffset(double? dPackAngleTolerance,
                                double? dComponentLocationX,
                                double? dComponentLocationY,
                                double? dComponentLocationZ,
                                int? nWaitTime,
                                int? nComponentCutOffCount,
                                double? dOffsetFiducialX,
                                double? dOffsetFiducialY,
                                FiducialType objFiducialType,
                                int? nComponentChangingTime,
                                int? nUserDefinedTapeFeederPickUpPosition,
                                double? dOffsetBarcodeFiducialX,
                                double? dOffsetBarcodeFiducialY,
                                FiducialType objBarcodeFiducialType,
                                int? nBulkFeederXParameterIndex,
                                bool? bCustomWaitingTime,
                                int? nXFeederTravelProfile,
                                int? nPitch,
                                double? dPackXTolerance,
                                double? dPackYTolerance,
                                double? dAngle,
                                Session session) : this(dPackAngleTolerance,
                                                        dComponentLocationX,
                                                        dComponentLocationY,
                                                        dComponentLocationZ,
                                                        nComponentCutOffCount,
                                                        dOffsetFiducialX,
                                                        dOffsetFiducialY,
                                                        objFiducialType,
                                                        nComponentChangingTime,
                                                        nUserDefinedTapeFeederPickUpPosition,
                                                        dOffsetBarcodeFiducialX,
                                                        dOffsetBarcodeFiducialY,
                                                        objBarcodeFiducialType,
                                                        nBulkFeederXParameterIndex,
                                                        bCustomWaitingTime,
                                                        nXFeederTravelProfile,
                                                        nPitch,
                                                        dPackXTolerance,
                                                        dPackYTolerance,
                                                        dAngle,
                                                        nWaitTime,
                                                        session)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dPackAngleTolerance">Specifies Pack Angle Tolerance in degrees</param>
        /// <param name="dComponentLocationX">Specifies component location x when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationY">Specifies component location y when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationZ">Specifies component location z when accessing component from the feeder in mm </param>
        /// <param name="nWaitTime">Specifies waiting time after component changing movement in [ms]</param>
        /// <param name="nComponentCutOffCount">Specifies Component cut off count, this specifies the number of components on a feeder before the feeder needs to be serviced</param>
        /// <param name="dOffsetFiducialX">Specifies position value X in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="dOffsetFiducialY">Specifies position value Y in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="objFiducialType">Fiducial Type (Optional - Can be set to null)</param>
        /// <param name="nComponentChangingTime">Specifies component changing time</param>
        /// <param name="nUserDefinedTapeFeederPickUpPosition">Specifies user defined tape feeder pick up positions (pocket indexes), this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="nXFeederTravelProfile">Specifies X feeder travell profile, Profile to be used for any movement in the x axis. The profiles are defined in header "mot.h" (for the corresponding profile description please have a look into the real-time knowledge base; for long-running moves please use windows profiles)</param>
        /// <param name="nPitch">Specifies component pitch in the tape feeder, this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dPackXTolerance">Specifies Pack X Tolerance in mm</param>
        /// <param name="dPackYTolerance">Specifies Pack Y Tolerance in mm</param>
        /// <param name="dAngle">Specifies angle offset for the pick up position</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset(double? dPackAngleTolerance,
                                double? dComponentLocationX,
                                double? dComponentLocationY,
                                double? dComponentLocationZ,
                                int? nWaitTime,
                                int? nComponentCutOffCount,
                                double? dOffsetFiducialX,
                                double? dOffsetFiducialY,
                                FiducialType objFiducialType,
                                int? nComponentChangingTime,
                                int? nUserDefinedTapeFeederPickUpPosition,
                                int? nXFeederTravelProfile,
                                int? nPitch,
                                double? dPackXTolerance,
                                double? dPackYTolerance,
                                double? dAngle) : this(dPackAngleTolerance,
                                                         dComponentLocationX,
                                                         dComponentLocationY,
                                                         dComponentLocationZ,
                                                         nWaitTime,
                                                         nComponentCutOffCount,
                                                         dOffsetFiducialX,
                                                         dOffsetFiducialY,
                                                         objFiducialType,
                                                         nComponentChangingTime,
                                                         nUserDefinedTapeFeederPickUpPosition,
                                                         0.0,
                                                         0.0,
                                                         null,
                                                         nXFeederTravelProfile,
                                                         nPitch,
                                                         dPackXTolerance,
                                                         dPackYTolerance,
                                                         dAngle)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dPackAngleTolerance">Specifies Pack Angle Tolerance in degrees</param>
        /// <param name="dComponentLocationX">Specifies component location x when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationY">Specifies component location y when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationZ">Specifies component location z when accessing component from the feeder in mm </param>
        /// <param name="nWaitTime">Specifies waiting time after component changing movement in [ms]</param>
        /// <param name="nComponentCutOffCount">Specifies Component cut off count, this specifies the number of components on a feeder before the feeder needs to be serviced</param>
        /// <param name="dOffsetFiducialX">Specifies position value X in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="dOffsetFiducialY">Specifies position value Y in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="objFiducialType">Fiducial Type (Optional - Can be set to null)</param>
        /// <param name="nComponentChangingTime">Specifies component changing time</param>
        /// <param name="nUserDefinedTapeFeederPickUpPosition">Specifies user defined tape feeder pick up positions (pocket indexes), this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="nXFeederTravelProfile">Specifies X feeder travell profile, Profile to be used for any movement in the x axis. The profiles are defined in header "mot.h" (for the corresponding profile description please have a look into the real-time knowledge base; for long-running moves please use windows profiles)</param>
        /// <param name="nPitch">Specifies component pitch in the tape feeder, this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dPackXTolerance">Specifies Pack X Tolerance in mm</param>
        /// <param name="dPackYTolerance">Specifies Pack Y Tolerance in mm</param>
        /// <param name="dAngle">Specifies angle offset for the pick up position</param>
        /// <param name="session">Reference to a session</param>
        public FeederOffset(double? dPackAngleTolerance,
                                double? dComponentLocationX,
                                double? dComponentLocationY,
                                double? dComponentLocationZ,
                                int? nWaitTime,
                                int? nComponentCutOffCount,
                                double? dOffsetFiducialX,
                                double? dOffsetFiducialY,
                                FiducialType objFiducialType,
                                int? nComponentChangingTime,
                                int? nUserDefinedTapeFeederPickUpPosition,
                                int? nXFeederTravelProfile,
                                int? nPitch,
                                double? dPackXTolerance,
                                double? dPackYTolerance,
                                double? dAngle,
                                Session session) : this(dPackAngleTolerance,
                                                         dComponentLocationX,
                                                         dComponentLocationY,
                                                         dComponentLocationZ,
                                                         nWaitTime,
                                                         nComponentCutOffCount,
                                                         dOffsetFiducialX,
                                                         dOffsetFiducialY,
                                                         objFiducialType,
                                                         nComponentChangingTime,
                                                         nUserDefinedTapeFeederPickUpPosition,
                                                         0.0,
                                                         0.0,
                                                         null,
                                                         nXFeederTravelProfile,
                                                         nPitch,
                                                         dPackXTolerance,
                                                         dPackYTolerance,
                                                         dAngle, session)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dPackAngleTolerance">Specifies Pack Angle Tolerance in degrees</param>
        /// <param name="dComponentLocationX">Specifies component location x when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationY">Specifies component location y when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationZ">Specifies component location z when accessing component from the feeder in mm </param>
        /// <param name="nWaitTime">Specifies waiting time after component changing movement in [ms]</param>
        /// <param name="nComponentCutOffCount">Specifies Component cut off count, this specifies the number of components on a feeder before the feeder needs to be serviced</param>
        /// <param name="dOffsetFiducialX">Specifies position value X in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="dOffsetFiducialY">Specifies position value Y in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="objFiducialType">Fiducial Type (Optional - Can be set to null)</param>
        /// <param name="nComponentChangingTime">Specifies component changing time</param>
        /// <param name="nUserDefinedTapeFeederPickUpPosition">Specifies user defined tape feeder pick up positions (pocket indexes), this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dOffsetBarcodeFiducialX">Specifies barcode mark position value X in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="dOffsetBarcodeFiducialY">Specifies barcode mark position value Y in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="objBarcodeFiducialType">Specifies barcode fiducial Type (optional - can be set to null)</param>
        /// <param name="nXFeederTravelProfile">Specifies X feeder travell profile, Profile to be used for any movement in the x axis. The profiles are defined in header "mot.h" (for the corresponding profile description please have a look into the real-time knowledge base; for long-running moves please use windows profiles)</param>
        /// <param name="nPitch">Specifies component pitch in the tape feeder, this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dPackXTolerance">Specifies Pack X Tolerance in mm</param>
        /// <param name="dPackYTolerance">Specifies Pack Y Tolerance in mm</param>
        /// <param name="dAngle">Specifies angle offset for the pick up position</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset(double? dPackAngleTolerance,
                                double? dComponentLocationX,
                                double? dComponentLocationY,
                                double? dComponentLocationZ,
                                int? nWaitTime,
                                int? nComponentCutOffCount,
                                double? dOffsetFiducialX,
                                double? dOffsetFiducialY,
                                FiducialType objFiducialType,
                                int? nComponentChangingTime,
                                int? nUserDefinedTapeFeederPickUpPosition,
                                double? dOffsetBarcodeFiducialX,
                                double? dOffsetBarcodeFiducialY,
                                FiducialType objBarcodeFiducialType,
                                int? nXFeederTravelProfile,
                                int? nPitch,
                                double? dPackXTolerance,
                                double? dPackYTolerance,
                                double? dAngle) : this(dPackAngleTolerance,
                                                         dComponentLocationX,
                                                         dComponentLocationY,
                                                         dComponentLocationZ,
                                                         nWaitTime,
                                                         nComponentCutOffCount,
                                                         dOffsetFiducialX,
                                                         dOffsetFiducialY,
                                                         objFiducialType,
                                                         nComponentChangingTime,
                                                         nUserDefinedTapeFeederPickUpPosition,
                                                         dOffsetBarcodeFiducialX,
                                                         dOffsetBarcodeFiducialY,
                                                         objBarcodeFiducialType,
                                                         null,
                                                         nXFeederTravelProfile,
                                                         nPitch,
                                                         dPackXTolerance,
                                                         dPackYTolerance,
                                                         dAngle)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dPackAngleTolerance">Specifies Pack Angle Tolerance in degrees</param>
        /// <param name="dComponentLocationX">Specifies component location x when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationY">Specifies component location y when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationZ">Specifies component location z when accessing component from the feeder in mm </param>
        /// <param name="nWaitTime">Specifies waiting time after component changing movement in [ms]</param>
        /// <param name="nComponentCutOffCount">Specifies Component cut off count, this specifies the number of components on a feeder before the feeder needs to be serviced</param>
        /// <param name="dOffsetFiducialX">Specifies position value X in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="dOffsetFiducialY">Specifies position value Y in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="objFiducialType">Fiducial Type (Optional - Can be set to null)</param>
        /// <param name="nComponentChangingTime">Specifies component changing time</param>
        /// <param name="nUserDefinedTapeFeederPickUpPosition">Specifies user defined tape feeder pick up positions (pocket indexes), this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dOffsetBarcodeFiducialX">Specifies barcode mark position value X in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="dOffsetBarcodeFiducialY">Specifies barcode mark position value Y in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="objBarcodeFiducialType">Specifies barcode fiducial Type (optional - can be set to null)</param>
        /// <param name="nXFeederTravelProfile">Specifies X feeder travell profile, Profile to be used for any movement in the x axis. The profiles are defined in header "mot.h" (for the corresponding profile description please have a look into the real-time knowledge base; for long-running moves please use windows profiles)</param>
        /// <param name="nPitch">Specifies component pitch in the tape feeder, this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dPackXTolerance">Specifies Pack X Tolerance in mm</param>
        /// <param name="dPackYTolerance">Specifies Pack Y Tolerance in mm</param>
        /// <param name="dAngle">Specifies angle offset for the pick up position</param>
        /// <param name="session">Reference to a session</param>
        public FeederOffset(double? dPackAngleTolerance,
                                double? dComponentLocationX,
                                double? dComponentLocationY,
                                double? dComponentLocationZ,
                                int? nWaitTime,
                                int? nComponentCutOffCount,
                                double? dOffsetFiducialX,
                                double? dOffsetFiducialY,
                                FiducialType objFiducialType,
                                int? nComponentChangingTime,
                                int? nUserDefinedTapeFeederPickUpPosition,
                                double? dOffsetBarcodeFiducialX,
                                double? dOffsetBarcodeFiducialY,
                                FiducialType objBarcodeFiducialType,
                                int? nXFeederTravelProfile,
                                int? nPitch,
                                double? dPackXTolerance,
                                double? dPackYTolerance,
                                double? dAngle,
                                Session session) : this(dPackAngleTolerance,
                                                        dComponentLocationX,
                                                        dComponentLocationY,
                                                        dComponentLocationZ,
                                                        nWaitTime,
                                                        nComponentCutOffCount,
                                                        dOffsetFiducialX,
                                                        dOffsetFiducialY,
                                                        objFiducialType,
                                                        nComponentChangingTime,
                                                        nUserDefinedTapeFeederPickUpPosition,
                                                        dOffsetBarcodeFiducialX,
                                                        dOffsetBarcodeFiducialY,
                                                        objBarcodeFiducialType,
                                                        null,
                                                        nXFeederTravelProfile,
                                                        nPitch,
                                                        dPackXTolerance,
                                                        dPackYTolerance,
                                                        dAngle,
                                                        session)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dPackAngleTolerance">Specifies Pack Angle Tolerance in degrees</param>
        /// <param name="dComponentLocationX">Specifies component location x when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationY">Specifies component location y when accessing component from the feeder in mm </param>
        /// <param name="dComponentLocationZ">Specifies component location z when accessing component from the feeder in mm </param>
        /// <param name="nWaitTime">Specifies waiting time after component changing movement in [ms]</param>
        /// <param name="nComponentCutOffCount">Specifies Component cut off count, this specifies the number of components on a feeder before the feeder needs to be serviced</param>
        /// <param name="dOffsetFiducialX">Specifies position value X in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="dOffsetFiducialY">Specifies position value Y in work plane coordinates for the fiducial relative to the top left centre of the component.</param>
        /// <param name="objFiducialType">Fiducial Type (Optional - Can be set to null)</param>
        /// <param name="nComponentChangingTime">Specifies component changing time</param>
        /// <param name="nUserDefinedTapeFeederPickUpPosition">Specifies user defined tape feeder pick up positions (pocket indexes), this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dOffsetBarcodeFiducialX">Specifies barcode mark position value X in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="dOffsetBarcodeFiducialY">Specifies barcode mark position value Y in work plane coordinates for the fiducial relative to the top left centre of the component</param>
        /// <param name="objBarcodeFiducialType">Specifies barcode fiducial Type (optional - can be set to null)</param>
        /// <param name="nBulkFeederXParameterIndex">Specifies the ordinal position of the parameter with the x travel profile</param>
        /// <param name="nXFeederTravelProfile">Specifies X feeder travell profile, Profile to be used for any movement in the x axis. The profiles are defined in header "mot.h" (for the corresponding profile description please have a look into the real-time knowledge base; for long-running moves please use windows profiles)</param>
        /// <param name="nPitch">Specifies component pitch in the tape feeder, this parameter has no effect when using managed & bulk component supply</param>
        /// <param name="dPackXTolerance">Specifies Pack X Tolerance in mm</param>
        /// <param name="dPackYTolerance">Specifies Pack Y Tolerance in mm</param>
        /// <param name="dAngle">Specifies angle offset for the pick up position</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset(double? dPackAngleTolerance,
                                double? dComponentLocationX,
                                double? dComponentLocationY,
                                double? dComponentLocationZ,
                                int? nWaitTime,
                                int? nComponentCutOffCount,
                                double? dOffsetFiducialX,
                                double? dOffsetFiducialY,
                                FiducialType objFiducialType,
                                int? nComponentChangingTime,
                                int? nUserDefinedTapeFeederPickUpPosition,
                                double? dOffsetBarcodeFiducialX,
                                double? dOffsetBarcodeFiducialY,
                                FiducialType objBarcodeFiducialType,
                                int? nBulkFeederXParameterIndex,
                                int? nXFeederTravelProfile,
                                int? nPitch,
                                double? dPackXTolerance,
                                double? dPackYTolerance,
                                double? dAngle) : this(dPackAngleTolerance,
                                                         dComponentLocationX,
                                                         dComponentLocationY,
                                                         dComponentLocationZ,
                                                         nComponentCutOffCount,
                                                         dOffsetFiducialX,
                                                         dOffsetFiducialY,
                                                         objFiducialType,
                                                         nComponentChangingTime,
                                                         nUserDefinedTapeFeederPickUpPosition,
                                                         dOffsetBarcodeFiducialX,
                                                         dOffsetBarcodeFiducialY,
                                                         objBarcodeFiducialType,
                                                         nBulkFeederXParameterIndex,
                                                         null,
                                                         nXFeederTravelProfile,
                                                         nPitch,
                                                         dPackXTolerance,
                                                         dPackYTolerance,
                                                         dAngle,
                                                         nWaitTime)
        {
        }

        #endregion
    }
}
