/*
 * Mirrors one feeder pick-offset object held by a remote service. The class caches the object's
 * settings (pick location, pack tolerances, fiducial offsets, timing, pitch) in private fields and
 * reaches the service through a per-session channel from SessionManager. Constructors either have
 * the service create the object and copy the returned data contract in with LoadData, or wrap
 * data, a create notification or an association id handed over by a parent. Stored-property
 * setters call the service, log the old value with RollbackManager and then update the field, all
 * inside a TransactionScope and a ReliableChannelHelper retry loop. Update notifications and IUndo
 * write the same fields directly.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Net.Sockets;
    using System.Diagnostics;
    
    
    // ==========================================================================================
    // = CLASS: FeederOffset
    // = FILE:  FeederOffset.cs
    // ==========================================================================================
    //! <summary>
    //! The FeederOffset object supports changes to size, location, orientation, angular tolerance and waiting
    //! after the pick of a component being fed in a pin, tape, or optional waffle pack feeder module. 
    //! </summary>
    // ==========================================================================================
    
    [Serializable]
    public sealed class FeederOffset : Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        #region Fields
        /// <summary>
        /// Cached FiducialType instance behind the FiducialType property. Null means either that no
        /// reference is held or that it has not been resolved yet; _fieldFiducialTypeId is what
        /// decides which. LoadData sets this back to null after every load, so the next getter call
        /// resolves it again from the coupler's new OID instead of returning an object from before
        /// the reload.
        /// </summary>
        private FiducialType _fieldFiducialType;
        /// <summary>
        /// Cached instance for BarcodeFiducialType, kept apart from _fieldFiducialType. Null
        /// follows the same rule: either empty or not resolved yet, and _fieldBarcodeFiducialTypeId
        /// tells the two apart. The barcode reference and the plain fiducial reference never share
        /// a field or a coupler, so one can be cleared while the other stays set.
        /// </summary>
        private FiducialType _fieldBarcodeFiducialType;
        /// <summary>
        /// The field initializers match the DefaultValue attributes on the properties: 30 here, 4
        /// for the cut-off count, 15 for the changing time, 1 for the travel profile and 0.5 for
        /// both pack tolerances. They are only what a proxy holds before any data arrives. LoadData
        /// overwrites them all. The association-id constructor loads no data and keeps them as they
        /// are, while still marking the proxy loaded.
        /// </summary>
        private double _fieldPackAngleTolerance = 30;
        private double _fieldComponentLocationX = 0;
        private double _fieldComponentLocationY = 0;
        private double _fieldComponentLocationZ = 0;
        private int _fieldComponentCutOffCount = 4;
        private double _fieldOffsetFiducialX = 0;
        private double _fieldOffsetFiducialY = 0;
        /// <summary>
        /// Being readonly only fixes the Coupler instance. Its OID changes through SetOID in
        /// LoadData, in the FiducialType setter and in undo, and update notifications hand the
        /// coupler to SetVersionAndUpdateReference. Its IsLoaded flag is what the getter and the
        /// search methods test before they try to resolve a FiducialType from the stored OID.
        /// </summary>
        private readonly Coupler _fieldFiducialTypeId = new Coupler();
        private int _fieldComponentChangingTime = 15;
        private int _fieldUserDefinedTapeFeederPickUpPosition = 0;
        private double _fieldOffsetBarcodeFiducialX = 0;
        private double _fieldOffsetBarcodeFiducialY = 0;
        /// <summary>
        /// Coupler for the barcode fiducial reference. It is handled exactly like
        /// _fieldFiducialTypeId but under its own PropertyId and its own service operations. An OID
        /// set here has no effect on the plain fiducial reference.
        /// </summary>
        private readonly Coupler _fieldBarcodeFiducialTypeId = new Coupler();
        private int _fieldBulkFeederXParameterIndex = 0;
        private bool _fieldCustomWaitingTime = false;
        private int _fieldXFeederTravelProfile = 1;
        private int _fieldPitch = 0;
        private double _fieldPackXTolerance = 0.5;
        private double _fieldPackYTolerance = 0.5;
        /// <summary>
        /// Only storage for the angle. AngleDegrees keeps no field of its own and converts from
        /// this value on every access. A change that arrives through a notification or an undo is
        /// therefore visible at once in both properties.
        /// </summary>
        private double _fieldAngle = 0;
        private int _fieldWaitTime = 0;
        #endregion Fields
        
        #region Constructors & Destructors
        //! <summary>
        //! Constructor.
        //! </summary>
        /// <param name="dPackAngleTolerance">
        //! Initial value for {@link dPackAngleTolerance}
        //! </param> 
        /// <param name="dComponentLocationX">
        //! Initial value for {@link dComponentLocationX}
        //! </param> 
        /// <param name="dComponentLocationY">
        //! Initial value for {@link dComponentLocationY}
        //! </param> 
        /// <param name="dComponentLocationZ">
        //! Initial value for {@link dComponentLocationZ}
        //! </param> 
        /// <param name="nComponentCutOffCount">
        //! Initial value for {@link nComponentCutOffCount}
        //! </param> 
        /// <param name="dOffsetFiducialX">
        //! Initial value for {@link dOffsetFiducialX}
        //! </param> 
        /// <param name="dOffsetFiducialY">
        //! Initial value for {@link dOffsetFiducialY}
        //! </param> 
        /// <param name="objFiducialType">
        //! Initial value for {@link objFiducialType}
        //! </param> 
        /// <param name="nComponentChangingTime">
        //! Initial value for {@link nComponentChangingTime}
        //! </param> 
        /// <param name="nUserDefinedTapeFeederPickUpPosition">
        //! Initial value for {@link nUserDefinedTapeFeederPickUpPosition}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialX">
        //! Initial value for {@link dOffsetBarcodeFiducialX}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialY">
        //! Initial value for {@link dOffsetBarcodeFiducialY}
        //! </param> 
        /// <param name="objBarcodeFiducialType">
        //! Initial value for {@link objBarcodeFiducialType}
        //! </param> 
        /// <param name="nBulkFeederXParameterIndex">
        //! Initial value for {@link nBulkFeederXParameterIndex}
        //! </param> 
        /// <param name="bCustomWaitingTime">
        //! Initial value for {@link bCustomWaitingTime}
        //! </param> 
        /// <param name="nXFeederTravelProfile">
        //! Initial value for {@link nXFeederTravelProfile}
        //! </param> 
        /// <param name="nPitch">
        //! Initial value for {@link nPitch}
        //! </param> 
        /// <param name="dPackXTolerance">
        //! Initial value for {@link dPackXTolerance}
        //! </param> 
        /// <param name="dPackYTolerance">
        //! Initial value for {@link dPackYTolerance}
        //! </param> 
        /// <param name="dAngle">
        //! Initial value for {@link dAngle}
        //! </param> 
        /// <param name="nWaitTime">
        //! Initial value for {@link nWaitTime}
        //! </param> 
        //!
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,int? nWaitTime, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset(System.Nullable<double> dPackAngleTolerance, 
                    System.Nullable<double> dComponentLocationX, 
                    System.Nullable<double> dComponentLocationY, 
                    System.Nullable<double> dComponentLocationZ, 
                    System.Nullable<int> nComponentCutOffCount, 
                    System.Nullable<double> dOffsetFiducialX, 
                    System.Nullable<double> dOffsetFiducialY, 
                    FiducialType objFiducialType, 
                    System.Nullable<int> nComponentChangingTime, 
                    System.Nullable<int> nUserDefinedTapeFeederPickUpPosition, 
                    System.Nullable<double> dOffsetBarcodeFiducialX, 
                    System.Nullable<double> dOffsetBarcodeFiducialY, 
                    FiducialType objBarcodeFiducialType, 
                    System.Nullable<int> nBulkFeederXParameterIndex, 
                    System.Nullable<bool> bCustomWaitingTime, 
                    System.Nullable<int> nXFeederTravelProfile, 
                    System.Nullable<int> nPitch, 
                    System.Nullable<double> dPackXTolerance, 
                    System.Nullable<double> dPackYTolerance, 
                    System.Nullable<double> dAngle, 
                    System.Nullable<int> nWaitTime)
        {
            // Guarded by IsDebugEnabled, so it costs nothing when debug logging is off. The
            // message is a fixed string literal that lists the parameter names and expressions.
            // The argument values themselves are not formatted into it.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederOffset(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType==null?0:objFiducialType.OID,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,dOffsetBarcodeFiducialX,dOffsetBarcodeFiducialY,objBarcodeFiducialType==null?0:objBarcodeFiducialType.OID,nBulkFeederXParameterIndex,bCustomWaitingTime,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle,nWaitTime)");
            // The whole create runs in one TransactionScope tied to the session. Commit is reached
            // only when control leaves the retry loop normally. A rethrown exception skips Commit,
            // and the using block then just disposes the scope.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
        		// i counts attempts, but nothing in this loop increments it. Only ForceCheckAlive
        		// and HandleCommunicationError change it, through their ref parameter. How many
        		// passes the loop makes, and whether it ends by exhaustion or by a thrown
        		// exception, therefore depends entirely on those helpers.
        		int i = 0;
        		while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
            		try
                    {
                        // When the session is marked as not alive and is not initializing, this
                        // pass only runs the liveness check and sends no create. The next pass
                        // evaluates the same condition again. While the session is initializing,
                        // the create is attempted even if IsServiceAlive is false.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        else
                        {
                            // A fresh data contract is filled only from arguments that carry a
                            // value. A null argument leaves whatever the contract's own
                            // constructor put there, so null means "not specified", not zero.
                            // Example: dPackAngleTolerance = 25 with every other argument null
                            // sends a contract whose PackAngleTolerance is 25 and all other
                            // members untouched.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset dataFeederOffset = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset();
                            if (dPackAngleTolerance.HasValue)
                                dataFeederOffset.PackAngleTolerance = dPackAngleTolerance.Value;
                            if (dComponentLocationX.HasValue)
                                dataFeederOffset.ComponentLocationX = dComponentLocationX.Value;
                            if (dComponentLocationY.HasValue)
                                dataFeederOffset.ComponentLocationY = dComponentLocationY.Value;
                            if (dComponentLocationZ.HasValue)
                                dataFeederOffset.ComponentLocationZ = dComponentLocationZ.Value;
                            if (nComponentCutOffCount.HasValue)
                                dataFeederOffset.ComponentCutOffCount = nComponentCutOffCount.Value;
                            if (dOffsetFiducialX.HasValue)
                                dataFeederOffset.OffsetFiducialX = dOffsetFiducialX.Value;
                            if (dOffsetFiducialY.HasValue)
                                dataFeederOffset.OffsetFiducialY = dOffsetFiducialY.Value;
                            // Object references travel as OIDs. A null objFiducialType leaves the
                            // contract's FiducialType member unset instead of writing an OID, and
                            // the same holds for objBarcodeFiducialType below.
                            if (objFiducialType != null)
                                dataFeederOffset.FiducialType = objFiducialType.OID;
                            if (nComponentChangingTime.HasValue)
                                dataFeederOffset.ComponentChangingTime = nComponentChangingTime.Value;
                            if (nUserDefinedTapeFeederPickUpPosition.HasValue)
                                dataFeederOffset.UserDefinedTapeFeederPickUpPosition = nUserDefinedTapeFeederPickUpPosition.Value;
                            if (dOffsetBarcodeFiducialX.HasValue)
                                dataFeederOffset.OffsetBarcodeFiducialX = dOffsetBarcodeFiducialX.Value;
                            if (dOffsetBarcodeFiducialY.HasValue)
                                dataFeederOffset.OffsetBarcodeFiducialY = dOffsetBarcodeFiducialY.Value;
                            if (objBarcodeFiducialType != null)
                                dataFeederOffset.BarcodeFiducialType = objBarcodeFiducialType.OID;
                            if (nBulkFeederXParameterIndex.HasValue)
                                dataFeederOffset.BulkFeederXParameterIndex = nBulkFeederXParameterIndex.Value;
                            if (bCustomWaitingTime.HasValue)
                                dataFeederOffset.CustomWaitingTime = bCustomWaitingTime.Value;
                            if (nXFeederTravelProfile.HasValue)
                                dataFeederOffset.XFeederTravelProfile = nXFeederTravelProfile.Value;
                            if (nPitch.HasValue)
                                dataFeederOffset.Pitch = nPitch.Value;
                            if (dPackXTolerance.HasValue)
                                dataFeederOffset.PackXTolerance = dPackXTolerance.Value;
                            if (dPackYTolerance.HasValue)
                                dataFeederOffset.PackYTolerance = dPackYTolerance.Value;
                            if (dAngle.HasValue)
                                dataFeederOffset.Angle = dAngle.Value;
                            if (nWaitTime.HasValue)
                                dataFeederOffset.WaitTime = nWaitTime.Value;
                            // CreateWithInitialData returns the contract as the service stored it.
                            // LoadData then assigns the OID, fills the fields and registers the
                            // proxy in the session's object cache. The proxy's state therefore
                            // comes from the returned contract, not from the arguments, so any
                            // value the service adjusts is what the fields end up holding.
                            LoadData(GetChannel().CreateWithInitialData(dataFeederOffset));
                            // A completed round trip shows the service is reachable. Setting the
                            // flag keeps later calls on this session out of the ForceCheckAlive
                            // branch. The break leaves the loop so that Commit runs.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        // Communication and socket failures are handed to the helper together with
                        // the attempt counter by ref. The helper decides whether another pass
                        // happens. If it returns normally, the loop re-evaluates its condition
                        // with the updated count.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        // SocketException gets the same handling as CommunicationException. A lost
                        // connection below the service channel is therefore retried like a channel
                        // fault instead of being rethrown.
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        // Any other exception is not retried. It is logged with the full overload
                        // signature and rethrown unchanged, which also skips Commit. No partial
                        // state is loaded, because LoadData is only reached after the service call
                        // has returned.
                        Logger.DoLog("FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,int? nWaitTime): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit runs after a successful break. It also runs if the helpers push i up to
                // MaxNumberOfRetryAttempts without throwing, in which case LoadData was never
                // called for this proxy.
                scope.Commit();
            }
        }
        
        //! <summary>
        //! Constructor.
        //! </summary>
        /// <param name="dPackAngleTolerance">
        //! Initial value for {@link dPackAngleTolerance}
        //! </param> 
        /// <param name="dComponentLocationX">
        //! Initial value for {@link dComponentLocationX}
        //! </param> 
        /// <param name="dComponentLocationY">
        //! Initial value for {@link dComponentLocationY}
        //! </param> 
        /// <param name="dComponentLocationZ">
        //! Initial value for {@link dComponentLocationZ}
        //! </param> 
        /// <param name="nComponentCutOffCount">
        //! Initial value for {@link nComponentCutOffCount}
        //! </param> 
        /// <param name="dOffsetFiducialX">
        //! Initial value for {@link dOffsetFiducialX}
        //! </param> 
        /// <param name="dOffsetFiducialY">
        //! Initial value for {@link dOffsetFiducialY}
        //! </param> 
        /// <param name="objFiducialType">
        //! Initial value for {@link objFiducialType}
        //! </param> 
        /// <param name="nComponentChangingTime">
        //! Initial value for {@link nComponentChangingTime}
        //! </param> 
        /// <param name="nUserDefinedTapeFeederPickUpPosition">
        //! Initial value for {@link nUserDefinedTapeFeederPickUpPosition}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialX">
        //! Initial value for {@link dOffsetBarcodeFiducialX}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialY">
        //! Initial value for {@link dOffsetBarcodeFiducialY}
        //! </param> 
        /// <param name="objBarcodeFiducialType">
        //! Initial value for {@link objBarcodeFiducialType}
        //! </param> 
        /// <param name="nBulkFeederXParameterIndex">
        //! Initial value for {@link nBulkFeederXParameterIndex}
        //! </param> 
        /// <param name="bCustomWaitingTime">
        //! Initial value for {@link bCustomWaitingTime}
        //! </param> 
        /// <param name="nXFeederTravelProfile">
        //! Initial value for {@link nXFeederTravelProfile}
        //! </param> 
        /// <param name="nPitch">
        //! Initial value for {@link nPitch}
        //! </param> 
        /// <param name="dPackXTolerance">
        //! Initial value for {@link dPackXTolerance}
        //! </param> 
        /// <param name="dPackYTolerance">
        //! Initial value for {@link dPackYTolerance}
        //! </param> 
        /// <param name="dAngle">
        //! Initial value for {@link dAngle}
        //! </param> 
        /// <param name="nWaitTime">
        //! Initial value for {@link nWaitTime}
        //! </param> 
        /// <param name="session">
        //! session
        //! </param> 
        //!
        public FeederOffset(System.Nullable<double> dPackAngleTolerance, 
                    System.Nullable<double> dComponentLocationX, 
                    System.Nullable<double> dComponentLocationY, 
                    System.Nullable<double> dComponentLocationZ, 
                    System.Nullable<int> nComponentCutOffCount, 
                    System.Nullable<double> dOffsetFiducialX, 
                    System.Nullable<double> dOffsetFiducialY, 
                    FiducialType objFiducialType, 
                    System.Nullable<int> nComponentChangingTime, 
                    System.Nullable<int> nUserDefinedTapeFeederPickUpPosition, 
                    System.Nullable<double> dOffsetBarcodeFiducialX, 
                    System.Nullable<double> dOffsetBarcodeFiducialY, 
                    FiducialType objBarcodeFiducialType, 
                    System.Nullable<int> nBulkFeederXParameterIndex, 
                    System.Nullable<bool> bCustomWaitingTime, 
                    System.Nullable<int> nXFeederTravelProfile, 
                    System.Nullable<int> nPitch, 
                    System.Nullable<double> dPackXTolerance, 
                    System.Nullable<double> dPackYTolerance, 
                    System.Nullable<double> dAngle, 
                    System.Nullable<int> nWaitTime, 
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
        			base(session)
        {
            // Same sequence as the session-less overload, except that base(session) binds the
            // proxy to the given session first. SessionInstance, the retry limit, the liveness
            // flags and the channel lookup in GetChannel therefore all come from that session.
            // Every other session-taking overload with initial values chains down to this one.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederOffset(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType==null?0:objFiducialType.OID,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,dOffsetBarcodeFiducialX,dOffsetBarcodeFiducialY,objBarcodeFiducialType==null?0:objBarcodeFiducialType.OID,nBulkFeederXParameterIndex,bCustomWaitingTime,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle,nWaitTime)");
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
        		int i = 0;
        		while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
            		try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        else
                        {
                            // This contract is filled exactly as in the session-less constructor.
                            // Neither constructor delegates to the other, so a member added to one
                            // mapping has to be added to the other as well, or the two overloads
                            // will send different data.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset dataFeederOffset = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset();
                            if (dPackAngleTolerance.HasValue)
                                dataFeederOffset.PackAngleTolerance = dPackAngleTolerance.Value;
                            if (dComponentLocationX.HasValue)
                                dataFeederOffset.ComponentLocationX = dComponentLocationX.Value;
                            if (dComponentLocationY.HasValue)
                                dataFeederOffset.ComponentLocationY = dComponentLocationY.Value;
                            if (dComponentLocationZ.HasValue)
                                dataFeederOffset.ComponentLocationZ = dComponentLocationZ.Value;
                            if (nComponentCutOffCount.HasValue)
                                dataFeederOffset.ComponentCutOffCount = nComponentCutOffCount.Value;
                            if (dOffsetFiducialX.HasValue)
                                dataFeederOffset.OffsetFiducialX = dOffsetFiducialX.Value;
                            if (dOffsetFiducialY.HasValue)
                                dataFeederOffset.OffsetFiducialY = dOffsetFiducialY.Value;
                            if (objFiducialType != null)
                                dataFeederOffset.FiducialType = objFiducialType.OID;
                            if (nComponentChangingTime.HasValue)
                                dataFeederOffset.ComponentChangingTime = nComponentChangingTime.Value;
                            if (nUserDefinedTapeFeederPickUpPosition.HasValue)
                                dataFeederOffset.UserDefinedTapeFeederPickUpPosition = nUserDefinedTapeFeederPickUpPosition.Value;
                            if (dOffsetBarcodeFiducialX.HasValue)
                                dataFeederOffset.OffsetBarcodeFiducialX = dOffsetBarcodeFiducialX.Value;
                            if (dOffsetBarcodeFiducialY.HasValue)
                                dataFeederOffset.OffsetBarcodeFiducialY = dOffsetBarcodeFiducialY.Value;
                            if (objBarcodeFiducialType != null)
                                dataFeederOffset.BarcodeFiducialType = objBarcodeFiducialType.OID;
                            if (nBulkFeederXParameterIndex.HasValue)
                                dataFeederOffset.BulkFeederXParameterIndex = nBulkFeederXParameterIndex.Value;
                            if (bCustomWaitingTime.HasValue)
                                dataFeederOffset.CustomWaitingTime = bCustomWaitingTime.Value;
                            if (nXFeederTravelProfile.HasValue)
                                dataFeederOffset.XFeederTravelProfile = nXFeederTravelProfile.Value;
                            if (nPitch.HasValue)
                                dataFeederOffset.Pitch = nPitch.Value;
                            if (dPackXTolerance.HasValue)
                                dataFeederOffset.PackXTolerance = dPackXTolerance.Value;
                            if (dPackYTolerance.HasValue)
                                dataFeederOffset.PackYTolerance = dPackYTolerance.Value;
                            if (dAngle.HasValue)
                                dataFeederOffset.Angle = dAngle.Value;
                            if (nWaitTime.HasValue)
                                dataFeederOffset.WaitTime = nWaitTime.Value;
                            // As in the other primary constructor, the returned contract and not
                            // the argument list becomes the proxy's state. The OID assigned by the
                            // service is known only after this call, so nothing may use OID before
                            // this line has run.
                            LoadData(GetChannel().CreateWithInitialData(dataFeederOffset));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        // The logged signature ends in the session parameter, which distinguishes
                        // this overload from the session-less one in error logs.
                        Logger.DoLog("FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,int? nWaitTime, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        
        //! <summary>
        //! Constructor.
        //! </summary>
        /// <param name="dPackAngleTolerance">
        //! Initial value for {@link dPackAngleTolerance}
        //! </param> 
        /// <param name="dComponentLocationX">
        //! Initial value for {@link dComponentLocationX}
        //! </param> 
        /// <param name="dComponentLocationY">
        //! Initial value for {@link dComponentLocationY}
        //! </param> 
        /// <param name="dComponentLocationZ">
        //! Initial value for {@link dComponentLocationZ}
        //! </param> 
        /// <param name="nWaitTime">
        //! Initial value for {@link nWaitTime}
        //! </param> 
        /// <param name="nComponentCutOffCount">
        //! Initial value for {@link nComponentCutOffCount}
        //! </param> 
        /// <param name="dOffsetFiducialX">
        //! Initial value for {@link dOffsetFiducialX}
        //! </param> 
        /// <param name="dOffsetFiducialY">
        //! Initial value for {@link dOffsetFiducialY}
        //! </param> 
        /// <param name="objFiducialType">
        //! Initial value for {@link objFiducialType}
        //! </param> 
        /// <param name="nComponentChangingTime">
        //! Initial value for {@link nComponentChangingTime}
        //! </param> 
        /// <param name="nUserDefinedTapeFeederPickUpPosition">
        //! Initial value for {@link nUserDefinedTapeFeederPickUpPosition}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialX">
        //! Initial value for {@link dOffsetBarcodeFiducialX}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialY">
        //! Initial value for {@link dOffsetBarcodeFiducialY}
        //! </param> 
        /// <param name="objBarcodeFiducialType">
        //! Initial value for {@link objBarcodeFiducialType}
        //! </param> 
        /// <param name="nBulkFeederXParameterIndex">
        //! Initial value for {@link nBulkFeederXParameterIndex}
        //! </param> 
        /// <param name="bCustomWaitingTime">
        //! Initial value for {@link bCustomWaitingTime}
        //! </param> 
        /// <param name="nXFeederTravelProfile">
        //! Initial value for {@link nXFeederTravelProfile}
        //! </param> 
        /// <param name="nPitch">
        //! Initial value for {@link nPitch}
        //! </param> 
        /// <param name="dPackXTolerance">
        //! Initial value for {@link dPackXTolerance}
        //! </param> 
        /// <param name="dPackYTolerance">
        //! Initial value for {@link dPackYTolerance}
        //! </param> 
        /// <param name="dAngle">
        //! Initial value for {@link dAngle}
        //! </param> 
        //!
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset(System.Nullable<double> dPackAngleTolerance, 
                    System.Nullable<double> dComponentLocationX, 
                    System.Nullable<double> dComponentLocationY, 
                    System.Nullable<double> dComponentLocationZ, 
                    System.Nullable<int> nWaitTime, 
                    System.Nullable<int> nComponentCutOffCount, 
                    System.Nullable<double> dOffsetFiducialX, 
                    System.Nullable<double> dOffsetFiducialY, 
                    FiducialType objFiducialType, 
                    System.Nullable<int> nComponentChangingTime, 
                    System.Nullable<int> nUserDefinedTapeFeederPickUpPosition, 
                    System.Nullable<double> dOffsetBarcodeFiducialX, 
                    System.Nullable<double> dOffsetBarcodeFiducialY, 
                    FiducialType objBarcodeFiducialType, 
                    System.Nullable<int> nBulkFeederXParameterIndex, 
                    System.Nullable<bool> bCustomWaitingTime, 
                    System.Nullable<int> nXFeederTravelProfile, 
                    System.Nullable<int> nPitch, 
                    System.Nullable<double> dPackXTolerance, 
                    System.Nullable<double> dPackYTolerance, 
                    System.Nullable<double> dAngle) : 
                this(dPackAngleTolerance, dComponentLocationX, dComponentLocationY, dComponentLocationZ, nComponentCutOffCount, dOffsetFiducialX, dOffsetFiducialY, objFiducialType, nComponentChangingTime, nUserDefinedTapeFeederPickUpPosition, dOffsetBarcodeFiducialX, dOffsetBarcodeFiducialY, objBarcodeFiducialType, nBulkFeederXParameterIndex, bCustomWaitingTime, nXFeederTravelProfile, nPitch, dPackXTolerance, dPackYTolerance, dAngle, nWaitTime)
        {
        }
        
        /// <summary>
        /// Session-taking overload that expects nWaitTime in fifth place. It only reorders
        /// arguments and forwards to the primary constructor, which takes nWaitTime just before the
        /// session. nWaitTime and nComponentCutOffCount are both int?, so a caller that confuses
        /// the two orders still compiles and silently sends each value into the other property.
        /// </summary>
        public FeederOffset(System.Nullable<double> dPackAngleTolerance, 
                    System.Nullable<double> dComponentLocationX, 
                    System.Nullable<double> dComponentLocationY, 
                    System.Nullable<double> dComponentLocationZ, 
                    System.Nullable<int> nWaitTime, 
                    System.Nullable<int> nComponentCutOffCount, 
                    System.Nullable<double> dOffsetFiducialX, 
                    System.Nullable<double> dOffsetFiducialY, 
                    FiducialType objFiducialType, 
                    System.Nullable<int> nComponentChangingTime, 
                    System.Nullable<int> nUserDefinedTapeFeederPickUpPosition, 
                    System.Nullable<double> dOffsetBarcodeFiducialX, 
                    System.Nullable<double> dOffsetBarcodeFiducialY, 
                    FiducialType objBarcodeFiducialType, 
                    System.Nullable<int> nBulkFeederXParameterIndex, 
                    System.Nullable<bool> bCustomWaitingTime, 
                    System.Nullable<int> nXFeederTravelProfile, 
                    System.Nullable<int> nPitch, 
                    System.Nullable<double> dPackXTolerance, 
                    System.Nullable<double> dPackYTolerance, 
                    System.Nullable<double> dAngle, 
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                this(dPackAngleTolerance, dComponentLocationX, dComponentLocationY, dComponentLocationZ, nComponentCutOffCount, dOffsetFiducialX, dOffsetFiducialY, objFiducialType, nComponentChangingTime, nUserDefinedTapeFeederPickUpPosition, dOffsetBarcodeFiducialX, dOffsetBarcodeFiducialY, objBarcodeFiducialType, nBulkFeederXParameterIndex, bCustomWaitingTime, nXFeederTravelProfile, nPitch, dPackXTolerance, dPackYTolerance, dAngle, nWaitTime, session)
        {
        }
        
        //! <summary>
        //! Constructor.
        //! </summary>
        /// <param name="dPackAngleTolerance">
        //! Initial value for {@link dPackAngleTolerance}
        //! </param> 
        /// <param name="dComponentLocationX">
        //! Initial value for {@link dComponentLocationX}
        //! </param> 
        /// <param name="dComponentLocationY">
        //! Initial value for {@link dComponentLocationY}
        //! </param> 
        /// <param name="dComponentLocationZ">
        //! Initial value for {@link dComponentLocationZ}
        //! </param> 
        /// <param name="nWaitTime">
        //! Initial value for {@link nWaitTime}
        //! </param> 
        /// <param name="nComponentCutOffCount">
        //! Initial value for {@link nComponentCutOffCount}
        //! </param> 
        /// <param name="dOffsetFiducialX">
        //! Initial value for {@link dOffsetFiducialX}
        //! </param> 
        /// <param name="dOffsetFiducialY">
        //! Initial value for {@link dOffsetFiducialY}
        //! </param> 
        /// <param name="objFiducialType">
        //! Initial value for {@link objFiducialType}
        //! </param> 
        /// <param name="nComponentChangingTime">
        //! Initial value for {@link nComponentChangingTime}
        //! </param> 
        /// <param name="nUserDefinedTapeFeederPickUpPosition">
        //! Initial value for {@link nUserDefinedTapeFeederPickUpPosition}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialX">
        //! Initial value for {@link dOffsetBarcodeFiducialX}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialY">
        //! Initial value for {@link dOffsetBarcodeFiducialY}
        //! </param> 
        /// <param name="objBarcodeFiducialType">
        //! Initial value for {@link objBarcodeFiducialType}
        //! </param> 
        /// <param name="nBulkFeederXParameterIndex">
        //! Initial value for {@link nBulkFeederXParameterIndex}
        //! </param> 
        /// <param name="bCustomWaitingTime">
        //! Initial value for {@link bCustomWaitingTime}
        //! </param> 
        /// <param name="nXFeederTravelProfile">
        //! Initial value for {@link nXFeederTravelProfile}
        //! </param> 
        /// <param name="nPitch">
        //! Initial value for {@link nPitch}
        //! </param> 
        /// <param name="dPackXTolerance">
        //! Initial value for {@link dPackXTolerance}
        //! </param> 
        /// <param name="dPackYTolerance">
        //! Initial value for {@link dPackYTolerance}
        //! </param> 
        /// <param name="dAngle">
        //! Initial value for {@link dAngle}
        //! </param> 
        //!
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset(System.Nullable<double> dPackAngleTolerance, 
                    System.Nullable<double> dComponentLocationX, 
                    System.Nullable<double> dComponentLocationY, 
                    System.Nullable<double> dComponentLocationZ, 
                    System.Nullable<int> nWaitTime, 
                    System.Nullable<int> nComponentCutOffCount, 
                    System.Nullable<double> dOffsetFiducialX, 
                    System.Nullable<double> dOffsetFiducialY, 
                    FiducialType objFiducialType, 
                    System.Nullable<int> nComponentChangingTime, 
                    System.Nullable<int> nUserDefinedTapeFeederPickUpPosition, 
                    System.Nullable<int> nXFeederTravelProfile, 
                    System.Nullable<int> nPitch, 
                    System.Nullable<double> dPackXTolerance, 
                    System.Nullable<double> dPackYTolerance, 
                    System.Nullable<double> dAngle) : 
                this(dPackAngleTolerance, dComponentLocationX, dComponentLocationY, dComponentLocationZ, nWaitTime, nComponentCutOffCount, dOffsetFiducialX, dOffsetFiducialY, objFiducialType, nComponentChangingTime, nUserDefinedTapeFeederPickUpPosition, ((System.Nullable<double>)(0)), ((System.Nullable<double>)(0)), ((FiducialType)(null)), nXFeederTravelProfile, nPitch, dPackXTolerance, dPackYTolerance, dAngle)
        {
        }
        
        //! <summary>
        //! Constructor.
        //! </summary>
        /// <param name="dPackAngleTolerance">
        //! Initial value for {@link dPackAngleTolerance}
        //! </param> 
        /// <param name="dComponentLocationX">
        //! Initial value for {@link dComponentLocationX}
        //! </param> 
        /// <param name="dComponentLocationY">
        //! Initial value for {@link dComponentLocationY}
        //! </param> 
        /// <param name="dComponentLocationZ">
        //! Initial value for {@link dComponentLocationZ}
        //! </param> 
        /// <param name="nWaitTime">
        //! Initial value for {@link nWaitTime}
        //! </param> 
        /// <param name="nComponentCutOffCount">
        //! Initial value for {@link nComponentCutOffCount}
        //! </param> 
        /// <param name="dOffsetFiducialX">
        //! Initial value for {@link dOffsetFiducialX}
        //! </param> 
        /// <param name="dOffsetFiducialY">
        //! Initial value for {@link dOffsetFiducialY}
        //! </param> 
        /// <param name="objFiducialType">
        //! Initial value for {@link objFiducialType}
        //! </param> 
        /// <param name="nComponentChangingTime">
        //! Initial value for {@link nComponentChangingTime}
        //! </param> 
        /// <param name="nUserDefinedTapeFeederPickUpPosition">
        //! Initial value for {@link nUserDefinedTapeFeederPickUpPosition}
        //! </param> 
        /// <param name="nXFeederTravelProfile">
        //! Initial value for {@link nXFeederTravelProfile}
        //! </param> 
        /// <param name="nPitch">
        //! Initial value for {@link nPitch}
        //! </param> 
        /// <param name="dPackXTolerance">
        //! Initial value for {@link dPackXTolerance}
        //! </param> 
        /// <param name="dPackYTolerance">
        //! Initial value for {@link dPackYTolerance}
        //! </param> 
        /// <param name="dAngle">
        //! Initial value for {@link dAngle}
        //! </param> 
        /// <param name="session">
        //! session
        //! </param> 
        //!
        public FeederOffset(System.Nullable<double> dPackAngleTolerance, 
                    System.Nullable<double> dComponentLocationX, 
                    System.Nullable<double> dComponentLocationY, 
                    System.Nullable<double> dComponentLocationZ, 
                    System.Nullable<int> nWaitTime, 
                    System.Nullable<int> nComponentCutOffCount, 
                    System.Nullable<double> dOffsetFiducialX, 
                    System.Nullable<double> dOffsetFiducialY, 
                    FiducialType objFiducialType, 
                    System.Nullable<int> nComponentChangingTime, 
                    System.Nullable<int> nUserDefinedTapeFeederPickUpPosition, 
                    System.Nullable<int> nXFeederTravelProfile, 
                    System.Nullable<int> nPitch, 
                    System.Nullable<double> dPackXTolerance, 
                    System.Nullable<double> dPackYTolerance, 
                    System.Nullable<double> dAngle, 
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                this(dPackAngleTolerance, dComponentLocationX, dComponentLocationY, dComponentLocationZ, nWaitTime, nComponentCutOffCount, dOffsetFiducialX, dOffsetFiducialY, objFiducialType, nComponentChangingTime, nUserDefinedTapeFeederPickUpPosition, ((System.Nullable<double>)(0)), ((System.Nullable<double>)(0)), ((FiducialType)(null)), nXFeederTravelProfile, nPitch, dPackXTolerance, dPackYTolerance, dAngle, session)
        {
        }
        
        //! <summary>
        //! Constructor.
        //! </summary>
        /// <param name="dPackAngleTolerance">
        //! Initial value for {@link dPackAngleTolerance}
        //! </param> 
        /// <param name="dComponentLocationX">
        //! Initial value for {@link dComponentLocationX}
        //! </param> 
        /// <param name="dComponentLocationY">
        //! Initial value for {@link dComponentLocationY}
        //! </param> 
        /// <param name="dComponentLocationZ">
        //! Initial value for {@link dComponentLocationZ}
        //! </param> 
        /// <param name="nWaitTime">
        //! Initial value for {@link nWaitTime}
        //! </param> 
        /// <param name="nComponentCutOffCount">
        //! Initial value for {@link nComponentCutOffCount}
        //! </param> 
        /// <param name="dOffsetFiducialX">
        //! Initial value for {@link dOffsetFiducialX}
        //! </param> 
        /// <param name="dOffsetFiducialY">
        //! Initial value for {@link dOffsetFiducialY}
        //! </param> 
        /// <param name="objFiducialType">
        //! Initial value for {@link objFiducialType}
        //! </param> 
        /// <param name="nComponentChangingTime">
        //! Initial value for {@link nComponentChangingTime}
        //! </param> 
        /// <param name="nUserDefinedTapeFeederPickUpPosition">
        //! Initial value for {@link nUserDefinedTapeFeederPickUpPosition}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialX">
        //! Initial value for {@link dOffsetBarcodeFiducialX}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialY">
        //! Initial value for {@link dOffsetBarcodeFiducialY}
        //! </param> 
        /// <param name="objBarcodeFiducialType">
        //! Initial value for {@link objBarcodeFiducialType}
        //! </param> 
        /// <param name="nXFeederTravelProfile">
        //! Initial value for {@link nXFeederTravelProfile}
        //! </param> 
        /// <param name="nPitch">
        //! Initial value for {@link nPitch}
        //! </param> 
        /// <param name="dPackXTolerance">
        //! Initial value for {@link dPackXTolerance}
        //! </param> 
        /// <param name="dPackYTolerance">
        //! Initial value for {@link dPackYTolerance}
        //! </param> 
        /// <param name="dAngle">
        //! Initial value for {@link dAngle}
        //! </param> 
        //!
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset(System.Nullable<double> dPackAngleTolerance, 
                    System.Nullable<double> dComponentLocationX, 
                    System.Nullable<double> dComponentLocationY, 
                    System.Nullable<double> dComponentLocationZ, 
                    System.Nullable<int> nWaitTime, 
                    System.Nullable<int> nComponentCutOffCount, 
                    System.Nullable<double> dOffsetFiducialX, 
                    System.Nullable<double> dOffsetFiducialY, 
                    FiducialType objFiducialType, 
                    System.Nullable<int> nComponentChangingTime, 
                    System.Nullable<int> nUserDefinedTapeFeederPickUpPosition, 
                    System.Nullable<double> dOffsetBarcodeFiducialX, 
                    System.Nullable<double> dOffsetBarcodeFiducialY, 
                    FiducialType objBarcodeFiducialType, 
                    System.Nullable<int> nXFeederTravelProfile, 
                    System.Nullable<int> nPitch, 
                    System.Nullable<double> dPackXTolerance, 
                    System.Nullable<double> dPackYTolerance, 
                    System.Nullable<double> dAngle) : 
                this(dPackAngleTolerance, dComponentLocationX, dComponentLocationY, dComponentLocationZ, nWaitTime, nComponentCutOffCount, dOffsetFiducialX, dOffsetFiducialY, objFiducialType, nComponentChangingTime, nUserDefinedTapeFeederPickUpPosition, dOffsetBarcodeFiducialX, dOffsetBarcodeFiducialY, objBarcodeFiducialType, ((System.Nullable<int>)(null)), nXFeederTravelProfile, nPitch, dPackXTolerance, dPackYTolerance, dAngle)
        {
        }
        
        /// <summary>
        /// Overload without the bulk-feeder index and the custom-waiting flag. It passes null as
        /// the index to the overload that takes the index but not the flag, and that one passes
        /// null for the flag. Both therefore stay unset in the contract rather than becoming zero
        /// or false. The no-barcode overloads chain into this one, passing 0, 0 and null, so they
        /// send an explicit 0 for both barcode offsets but leave the barcode type unset.
        /// </summary>
        public FeederOffset(System.Nullable<double> dPackAngleTolerance, 
                    System.Nullable<double> dComponentLocationX, 
                    System.Nullable<double> dComponentLocationY, 
                    System.Nullable<double> dComponentLocationZ, 
                    System.Nullable<int> nWaitTime, 
                    System.Nullable<int> nComponentCutOffCount, 
                    System.Nullable<double> dOffsetFiducialX, 
                    System.Nullable<double> dOffsetFiducialY, 
                    FiducialType objFiducialType, 
                    System.Nullable<int> nComponentChangingTime, 
                    System.Nullable<int> nUserDefinedTapeFeederPickUpPosition, 
                    System.Nullable<double> dOffsetBarcodeFiducialX, 
                    System.Nullable<double> dOffsetBarcodeFiducialY, 
                    FiducialType objBarcodeFiducialType, 
                    System.Nullable<int> nXFeederTravelProfile, 
                    System.Nullable<int> nPitch, 
                    System.Nullable<double> dPackXTolerance, 
                    System.Nullable<double> dPackYTolerance, 
                    System.Nullable<double> dAngle, 
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                this(dPackAngleTolerance, dComponentLocationX, dComponentLocationY, dComponentLocationZ, nWaitTime, nComponentCutOffCount, dOffsetFiducialX, dOffsetFiducialY, objFiducialType, nComponentChangingTime, nUserDefinedTapeFeederPickUpPosition, dOffsetBarcodeFiducialX, dOffsetBarcodeFiducialY, objBarcodeFiducialType, ((System.Nullable<int>)(null)), nXFeederTravelProfile, nPitch, dPackXTolerance, dPackYTolerance, dAngle, session)
        {
        }
        
        //! <summary>
        //! Constructor.
        //! </summary>
        /// <param name="dPackAngleTolerance">
        //! Initial value for {@link dPackAngleTolerance}
        //! </param> 
        /// <param name="dComponentLocationX">
        //! Initial value for {@link dComponentLocationX}
        //! </param> 
        /// <param name="dComponentLocationY">
        //! Initial value for {@link dComponentLocationY}
        //! </param> 
        /// <param name="dComponentLocationZ">
        //! Initial value for {@link dComponentLocationZ}
        //! </param> 
        /// <param name="nWaitTime">
        //! Initial value for {@link nWaitTime}
        //! </param> 
        /// <param name="nComponentCutOffCount">
        //! Initial value for {@link nComponentCutOffCount}
        //! </param> 
        /// <param name="dOffsetFiducialX">
        //! Initial value for {@link dOffsetFiducialX}
        //! </param> 
        /// <param name="dOffsetFiducialY">
        //! Initial value for {@link dOffsetFiducialY}
        //! </param> 
        /// <param name="objFiducialType">
        //! Initial value for {@link objFiducialType}
        //! </param> 
        /// <param name="nComponentChangingTime">
        //! Initial value for {@link nComponentChangingTime}
        //! </param> 
        /// <param name="nUserDefinedTapeFeederPickUpPosition">
        //! Initial value for {@link nUserDefinedTapeFeederPickUpPosition}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialX">
        //! Initial value for {@link dOffsetBarcodeFiducialX}
        //! </param> 
        /// <param name="dOffsetBarcodeFiducialY">
        //! Initial value for {@link dOffsetBarcodeFiducialY}
        //! </param> 
        /// <param name="objBarcodeFiducialType">
        //! Initial value for {@link objBarcodeFiducialType}
        //! </param> 
        /// <param name="nBulkFeederXParameterIndex">
        //! Initial value for {@link nBulkFeederXParameterIndex}
        //! </param> 
        /// <param name="nXFeederTravelProfile">
        //! Initial value for {@link nXFeederTravelProfile}
        //! </param> 
        /// <param name="nPitch">
        //! Initial value for {@link nPitch}
        //! </param> 
        /// <param name="dPackXTolerance">
        //! Initial value for {@link dPackXTolerance}
        //! </param> 
        /// <param name="dPackYTolerance">
        //! Initial value for {@link dPackYTolerance}
        //! </param> 
        /// <param name="dAngle">
        //! Initial value for {@link dAngle}
        //! </param> 
        //!
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset(System.Nullable<double> dPackAngleTolerance, 
                    System.Nullable<double> dComponentLocationX, 
                    System.Nullable<double> dComponentLocationY, 
                    System.Nullable<double> dComponentLocationZ, 
                    System.Nullable<int> nWaitTime, 
                    System.Nullable<int> nComponentCutOffCount, 
                    System.Nullable<double> dOffsetFiducialX, 
                    System.Nullable<double> dOffsetFiducialY, 
                    FiducialType objFiducialType, 
                    System.Nullable<int> nComponentChangingTime, 
                    System.Nullable<int> nUserDefinedTapeFeederPickUpPosition, 
                    System.Nullable<double> dOffsetBarcodeFiducialX, 
                    System.Nullable<double> dOffsetBarcodeFiducialY, 
                    FiducialType objBarcodeFiducialType, 
                    System.Nullable<int> nBulkFeederXParameterIndex, 
                    System.Nullable<int> nXFeederTravelProfile, 
                    System.Nullable<int> nPitch, 
                    System.Nullable<double> dPackXTolerance, 
                    System.Nullable<double> dPackYTolerance, 
                    System.Nullable<double> dAngle) : 
                this(dPackAngleTolerance, dComponentLocationX, dComponentLocationY, dComponentLocationZ, nComponentCutOffCount, dOffsetFiducialX, dOffsetFiducialY, objFiducialType, nComponentChangingTime, nUserDefinedTapeFeederPickUpPosition, dOffsetBarcodeFiducialX, dOffsetBarcodeFiducialY, objBarcodeFiducialType, nBulkFeederXParameterIndex, ((System.Nullable<bool>)(null)), nXFeederTravelProfile, nPitch, dPackXTolerance, dPackYTolerance, dAngle, nWaitTime)
        {
        }
        
        /// <summary>
        /// Adds null for bCustomWaitingTime, so the flag is not sent and the contract's default
        /// applies. It also moves nWaitTime back to the last value position, where the primary
        /// constructor expects it. This is the last hop before the constructor that actually calls
        /// the service.
        /// </summary>
        public FeederOffset(System.Nullable<double> dPackAngleTolerance, 
                    System.Nullable<double> dComponentLocationX, 
                    System.Nullable<double> dComponentLocationY, 
                    System.Nullable<double> dComponentLocationZ, 
                    System.Nullable<int> nWaitTime, 
                    System.Nullable<int> nComponentCutOffCount, 
                    System.Nullable<double> dOffsetFiducialX, 
                    System.Nullable<double> dOffsetFiducialY, 
                    FiducialType objFiducialType, 
                    System.Nullable<int> nComponentChangingTime, 
                    System.Nullable<int> nUserDefinedTapeFeederPickUpPosition, 
                    System.Nullable<double> dOffsetBarcodeFiducialX, 
                    System.Nullable<double> dOffsetBarcodeFiducialY, 
                    FiducialType objBarcodeFiducialType, 
                    System.Nullable<int> nBulkFeederXParameterIndex, 
                    System.Nullable<int> nXFeederTravelProfile, 
                    System.Nullable<int> nPitch, 
                    System.Nullable<double> dPackXTolerance, 
                    System.Nullable<double> dPackYTolerance, 
                    System.Nullable<double> dAngle, 
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                this(dPackAngleTolerance, dComponentLocationX, dComponentLocationY, dComponentLocationZ, nComponentCutOffCount, dOffsetFiducialX, dOffsetFiducialY, objFiducialType, nComponentChangingTime, nUserDefinedTapeFeederPickUpPosition, dOffsetBarcodeFiducialX, dOffsetBarcodeFiducialY, objBarcodeFiducialType, nBulkFeederXParameterIndex, ((System.Nullable<bool>)(null)), nXFeederTravelProfile, nPitch, dPackXTolerance, dPackYTolerance, dAngle, nWaitTime, session)
        {
        }
        #endregion Constructors & Destructors
        
        #region Properties
        //! <summary>
        //! Assign the angle of rotation (degrees)
        //! </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0d)]
        public double AngleDegrees
        {
            // Computed on every read as Globals.RADTODEG times Angle. Nothing is cached, so the
            // result always follows the current _fieldAngle, including changes that arrive through
            // notifications or undo.
            get
            { 
                return Globals.RADTODEG * Angle;
            }
            // Setting degrees goes through the Angle setter after multiplying by Globals.DEGTORAD.
            // It therefore gets the same equality short-circuit, service call, rollback record and
            // retry loop. AngleDegrees has no PropertyId of its own, so undo and notifications
            // only ever act on Angle.
            set 
            { 
                Angle = value * Globals.DEGTORAD;
            }
        }
        #endregion Properties
        
        #region Event Handlers
        /// <summary>
        /// Runs after SetFeederTolerances(Component) has committed. The service call can change
        /// tolerance values that this proxy caches, and BusinessRuleReload is the only local
        /// follow-up; the component argument is not read.
        /// </summary>
        private void OnSetFeederTolerancesBusinessRuleCheck(Component component)
        {
            BusinessRuleReload();
        }
        
        /// <summary>
        /// Counterpart for the ComponentShape overload. It runs after that overload's commit, and
        /// the shape argument is not read either.
        /// </summary>
        private void OnSetFeederTolerances2BusinessRuleCheck(ComponentShape componentShape)
        {
            BusinessRuleReload();
        }
        #endregion Event Handlers
        
        #region Public Methods
        //! <summary>
        //! Updates the packAngleTolerance, packXTolerance, and ackYTolerance based on the pitch or
        //! geometric size of the specified component.  
        //! </summary>
        //! 
        /// <returns>None</returns> 
        /// <param name="objComponent">
        //! The component for which the updated tolerances are applicable.
        //! </param> 
        public void SetFeederTolerances(Component component)
        {
            // The outer try covers the service call and the reload that follows it. The inner loop
            // catches only communication and socket errors, so anything else, including a failure
            // in BusinessRuleReload, ends up here to be logged and rethrown.
            try
            {
                // A null component is not rejected. It is sent as a null OID, and what that means
                // is left to the service.
                System.Nullable<int> param0 = component != null ? ((System.Nullable<int>)(component.OID)) : ((System.Nullable<int>)(null));
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                // The object is identified by its own OID, its ParentId and its
                                // ServerObjectId, as in every channel call in this class. The
                                // service performs the tolerance update itself. No local field is
                                // written here, and no RollbackManager record is made, so this
                                // change is outside IUndo.
                                GetChannel().SetFeederTolerances(OID, ParentId, ServerObjectId, param0);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                    }
                    // Commit precedes the reload call below, so the reload runs after the
                    // transaction has been committed.
                    scope.Commit();
                }
                // Runs only when the using block completed without an exception; a rethrow from
                // the loop skips it.
                OnSetFeederTolerancesBusinessRuleCheck(component);
            }
            catch (System.Exception e)
            {
                // Every failure, whether from the retry loop or from the reload, is logged under
                // this one label and rethrown unchanged.
                Logger.DoLog("FeederOffset:SetFeederTolerances(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        //! <summary>
        //! Updates the packAngleTolerance, packXTolerance, and packYTolerance based on the 
        //! default tolerances of corresponding component shape.  
        //! </summary>
        //! 
        /// <returns>None</returns> 
        /// <param name="objComponentShape">
        //! The component shape for which the updated tolerances are applicable.
        //! </param> 
        public void SetFeederTolerances(ComponentShape componentShape)
        {
            try
            {
                // Same null handling as the Component overload: a null shape becomes a null OID.
                System.Nullable<int> param0 = componentShape != null ? ((System.Nullable<int>)(componentShape.OID)) : ((System.Nullable<int>)(null));
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                // The shape form uses the service operation SetFeederTolerances2.
                                // The two overloads differ only in this operation and in whose OID
                                // is sent as the last argument.
                                GetChannel().SetFeederTolerances2(OID, ParentId, ServerObjectId, param0);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                    }
                    scope.Commit();
                }
                // Shape-specific reload hook, run after commit exactly like the Component
                // overload's.
                OnSetFeederTolerances2BusinessRuleCheck(componentShape);
            }
            catch (System.Exception e)
            {
                // Logged under the service operation name SetFeederTolerances2 rather than the
                // overload name, which is the text to search for in logs.
                Logger.DoLog("FeederOffset:SetFeederTolerances2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Reload trigger used by SetXFeederTravelProfile after its commit. The travel profile
        /// argument is not read.
        /// </summary>
        private void OnSetXFeederTravelProfileBusinessRuleCheck(int xFeederTravelProfile)
        {
            BusinessRuleReload();
        }
        /// <summary>
        /// Empty hook called at the end of GetFeederPickpoint. It receives the pick point by ref,
        /// so code placed here would change the X and Y values the caller finally receives.
        /// </summary>
        private void OnGetFeederPickpointBusinessRuleCheck(DIPF pDipf,ref double dXPoint,ref double dYPoint)
        {
        }
        #endregion Public Methods
        
        #region IDeserializationCallback implementation
        /// <summary>
        /// Runs after the runtime has rebuilt this object from a serialized stream, when no
        /// constructor has run. It first attaches the proxy to the session designated for
        /// deserialization, because the cache registration and parent restoration below depend on
        /// having a session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization); 
            
            // Resource objects are registered in the static non-server cache under their OID. A
            // null _session skips only that registration; SetParentsAfterDeserialization runs
            // regardless.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            
            // Parent links are restored last, once the session and cache registration are in
            // place.
            SetParentsAfterDeserialization();
            
        
        }
        #endregion IDeserializationCallback implementation
        
        #region Constructors
        //! <summary>
        //! Constructs a client proxy object that is not associated with any server
        //! object yet.
        //! </summary>
        //! <remarks>
        //! The OID of the object is retrieved from the server when Create() is called.
        //! </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset() 
        {
            // Obsolete parameterless form. No session is passed to the base, so it relies on
            // whatever session the base's default constructor supplies. It asks the service for a
            // blank object and loads the result, so the fields end up with the service's defaults
            // rather than the initializers above.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        else
                        {
                            // Create() takes no initial data. Every field value comes from the
                            // contract the service returns.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("FeederOffset(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Reached after a successful create, or when the retry helpers stop the loop
                // without throwing.
                scope.Commit();
            }
        }

        //! <summary>
        //! Constructor.
        //! </summary>
        /// <param name="initObj">
        //! Initial value for {@link ComponentPackage}
        //! </param> 
        //!
        public FeederOffset(ComponentPackage initObj) 
        {
            // Creates the service object from a ComponentPackage. The package's OID is sent to
            // Create, and the package's session drives the transaction, the retry limit and the
            // liveness bookkeeping. A null initObj fails with NullReferenceException on this first
            // line, before anything is sent.
            using (TransactionScope scope = new TransactionScope(initObj.SessionInstance))
            {
                int i = 0;
                while (i < initObj.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Liveness is checked and recorded on the package's session. A successful
                        // create below therefore marks that session alive.
                        if (initObj.SessionInstance.IsServiceAlive == false && initObj.SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref i);
                        else
                        {
                            // Only the package's OID is sent. The package's own settings are not
                            // copied into this proxy here; the fields come from whatever contract
                            // the service returns.
                            LoadData(GetChannel().Create(initObj.OID));
                            initObj.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, initObj.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, initObj.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("FeederOffset(ProxyBiz.ComponentPackage initObj): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
    
        //! <summary>
        //! Constructs a client proxy object that is not associated with any server
        //! object yet.
        //! </summary>
        //! <remarks>
        //! The OID of the object is retrieved from the server when Create() is called.
        //! </remarks>
    	public FeederOffset(Session session) : base(session)
        {
            // Session-bound counterpart of the parameterless constructor. base(session) fixes
            // SessionInstance before the create, and the blank object the service returns is
            // loaded as-is.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        else
                        {
                            // As in the session-less form, every field value comes from the
                            // returned contract.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("FeederOffset(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        
        //! <summary>
        //! Constructor.
        //! </summary>
        /// <param name="initObj">
        //! Initial value for {@link ComponentPackage}
        //! </param> 
        /// <param name="session">
        //! session
        //! </param>
        //!
        public FeederOffset(ComponentPackage initObj, 
                    Session session) : 
        			base(session)
        {
            // Like the package constructor, but here the session argument governs the transaction,
            // the retries and the liveness flags. Only initObj.OID is read from the package, so a
            // null initObj fails when the create call is built.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        else
                        {
                            // On success the package-based object the service created becomes this
                            // proxy's state through LoadData.
                            LoadData(GetChannel().Create(initObj.OID));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("FeederOffset(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        
        /// <summary>
        /// Wraps a contract already delivered by the service, for example as part of a parent's
        /// data. No service call and no transaction happen. The parent is attached first, then the
        /// data is loaded, then the proxy is added to the parent's sub-object cache, which
        /// therefore sees the OID LoadData has just set.
        /// </summary>
        internal FeederOffset(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset data, Architecture.Interfaces.IObject parent, Session session) : 
        			base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same as the previous internal constructor, plus the association id under which the
        /// parent holds this object. _aid is stored after LoadData and is what OnUpdatedAssociation
        /// later sends to the service as an int.
        /// </summary>
        internal FeederOffset(Contracts.Data.Business.Objects.FeederOffset data, 
                    Architecture.Interfaces.IObject parent, 
                    Types.AssociationId aid, 
                    Session session) : 
                    base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Built from a create notification pushed by the service. The base constructor receives
        /// the notification, and the object type is fixed to FeederOffset. An embedded update block
        /// is applied through the same ProcessUpdateNotification path used for later updates.
        /// Fields the update does not mention keep their initializer defaults.
        /// </summary>
        internal FeederOffset(Architecture.Interfaces.IObject parent, 
                    Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, 
                    Session session) : 
                    base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.FeederOffset);
            // A create notification may carry no update block, in which case no field is changed
            // here.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            // Set by hand because LoadData is never called on this path. With IsLoaded true, a
            // later LoadData on a resource object returns without copying anything.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Bare proxy for an association. There is no data and no notification, so every field
        /// keeps its initializer default (for example PackAngleTolerance 30 and PackXTolerance 0.5)
        /// while IsLoaded reports true.
        /// </summary>
        internal FeederOffset(Architecture.Interfaces.IObject parent, 
                    Types.AssociationId aid, 
                    Session session) : 
                    base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.FeederOffset);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Constructors
        
        #region Public Functions
        /// <summary>
        /// Fetches the current contract and loads it into the fields. No TransactionScope is opened
        /// because nothing is written. The return ends the method on success. If the helpers end
        /// the loop by exhausting the attempts, control falls out of the loop and nothing is
        /// loaded.
        /// </summary>
        public override void Reload()
        {
        	int i = 0;
        	while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
        		try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    else
                    {
                        // The same three identifiers used by the setters select the object; the
                        // returned contract replaces every cached value through LoadData.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // LoadData returns early for a resource object that is already loaded. For
                        // such objects this Reload fetches data but leaves the fields as they
                        // were.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                }
                catch (SocketException sokex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                }
                catch (System.Exception e)
                {
                    Logger.DoLog("FeederOffset.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Type-checked entry point for generic loaders. A contract of any other type, or null, is
        /// ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.FeederOffset data1 = data as Contracts.Data.Business.Objects.FeederOffset;
            if (data1 != null)
                LoadData(data1);
        }
        
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset data)
        {
            // The lock serializes LoadData calls on this proxy. The setters, notification handlers
            // and undo in this class do not take LockObject themselves, so the lock only orders
            // loads among each other.
            lock (LockObject)
            {
                // This log line has no debug guard. It runs on every load, including loads that
                // return early just below.
                Logger.DoLog("Loading FeederOffset with OID: {0}", data.OID);
                
                // A resource object is loaded once. A second LoadData returns before touching
                // anything, so afterwards its fields change only through setters, notifications or
                // undo.
                if (IsLoaded == true
                    && IsResourceObject == true)
                    return;
                
                // IsLoaded stays false while the copy runs. If any step below throws, it remains
                // false.
                IsLoaded = false;
    
                // Negative OIDs are looked up in the session's MapOids. When a mapping exists, the
                // contract itself is rewritten before SetOid. Example: data.OID = -7 with
                // MapOids[-7] = 1204 makes both data.OID and this proxy's OID 1204; a -7 without a
                // mapping is kept as is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                         data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                
                // The OID has to be set before the cache insert below, which keys the proxy by it.
                SetOid(data.OID);
                base.LoadData(data);
                // Registered as newly created under the final OID. A resource object is added to
                // the static cache as well, further down.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // Plain values are copied unconditionally. Unlike the setters, this path makes no
                // service call and records nothing for rollback, so a load cannot be undone
                // through IUndo.
                _fieldPackAngleTolerance = data.PackAngleTolerance;
                _fieldComponentLocationX = data.ComponentLocationX;
                _fieldComponentLocationY = data.ComponentLocationY;
                _fieldComponentLocationZ = data.ComponentLocationZ;
                _fieldComponentCutOffCount = data.ComponentCutOffCount;
                _fieldOffsetFiducialX = data.OffsetFiducialX;
                _fieldOffsetFiducialY = data.OffsetFiducialY;
                _fieldComponentChangingTime = data.ComponentChangingTime;
                _fieldUserDefinedTapeFeederPickUpPosition = data.UserDefinedTapeFeederPickUpPosition;
                _fieldOffsetBarcodeFiducialX = data.OffsetBarcodeFiducialX;
                _fieldOffsetBarcodeFiducialY = data.OffsetBarcodeFiducialY;
                _fieldBulkFeederXParameterIndex = data.BulkFeederXParameterIndex;
                _fieldCustomWaitingTime = data.CustomWaitingTime;
                _fieldXFeederTravelProfile = data.XFeederTravelProfile;
                _fieldPitch = data.Pitch;
                _fieldPackXTolerance = data.PackXTolerance;
                _fieldPackYTolerance = data.PackYTolerance;
                _fieldAngle = data.Angle;
                _fieldWaitTime = data.WaitTime;
                // References are stored as OIDs in the couplers, and the cached objects are
                // cleared so the next getter call resolves them against the new OIDs. Without the
                // null assignments a reload could keep returning a FiducialType from before the
                // reload.
                _fieldFiducialTypeId.SetOID(data.FiducialType, SessionInstance);
                _fieldFiducialType = null;
                _fieldBarcodeFiducialTypeId.SetOID(data.BarcodeFiducialType, SessionInstance);
                _fieldBarcodeFiducialType = null;
                
                // Resource objects go into the static non-server cache as well, the same
                // registration the deserialization callback makes.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                
                // The object type is set on every load, so later code that checks it sees
                // FeederOffset whichever constructor created the proxy.
                UpdateObjectType(Types.ObjectType.FeederOffset);
                // OnLoadDataComplete runs before IsLoaded becomes true, so anything it calls still
                // sees the proxy as not loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion Public Functions
        
        #region Public Properties
        //! <summary>
        //! Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system. Values set in ComponentPackage's ToleranceAngle property will overwrite values set in this property.Note:  Only PackAngleTolerance and ToleranceAngle (ComponentPackage) work with degrees rather than radians.
        //! </summary>
        [RangeValue(0.01, 35)]
        [DefaultValue(30)]
        [Documentation("Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system. Values set in ComponentPackage's ToleranceAngle property will overwrite values set in this property.Note:  Only PackAngleTolerance and ToleranceAngle (ComponentPackage) work with degrees rather than radians.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double PackAngleTolerance
        {
            // Getters of the primitive stored properties only return the cached field and never
            // contact the service. They show whatever the last load, set, notification or undo
            // left there.
            get
            {
                return _fieldPackAngleTolerance;
            }
            // Setter order: equality check, service call, rollback record of the old value, then
            // the field. If the service call throws, neither the record nor the field changes. The
            // RangeValue of 0.01 to 35 is not checked in this setter; any double is sent and the
            // service decides.
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting 30
                // while the field already holds 30 therefore returns at once, with no transaction,
                // no service call and no rollback entry.
                if (_fieldPackAngleTolerance.Equals(value)) return;
		        
                // Each set opens its own TransactionScope for this single write and commits it
                // after the loop.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                // The cast to System.Double changes nothing for a double property.
                                // The service operation is named after the property it writes.
                                GetChannel().set_PackAngleTolerance(OID, ParentId, ServerObjectId, (System.Double)value);
                                // RollbackManager keeps the old value, not the new one. Changing
                                // 30 to 20 records 30 under FeederOffset_PackAngleTolerance, and
                                // IUndo.Undo later writes that 30 back into the field.
                                RollbackManager.Set(_fieldPackAngleTolerance, PropertyId.FeederOffset_PackAngleTolerance, this);
                                // The field is written only after both the service call and the
                                // rollback record succeeded. A failed call therefore leaves the
                                // proxy showing the old value.
                                _fieldPackAngleTolerance = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double PackAngleTolerance: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Use this property to adjust the X coordinate from which a component will be picked up in a feeder (X is the direction of board travel).    Values set in ComponentPackage's Offset X property will overwrite values set those set in this property.
        //! </summary>
        [RangeValue(-999.999, 999.999)]
        [DefaultValue(0)]
        [Documentation("Use this property to adjust the X coordinate from which a component will be picked up in a feeder (X is the direction of board travel).    Values set in ComponentPackage's Offset X property will overwrite values set those set in this property.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double ComponentLocationX
        {
            get
            {
                return _fieldComponentLocationX;
            }
            // Same write sequence as PackAngleTolerance. The RangeValue of -999.999 to 999.999 is
            // metadata only here; a value such as 1200 still goes to set_ComponentLocationX
            // unchanged.
            set
            {
                if (_fieldComponentLocationX.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_ComponentLocationX(OID, ParentId, ServerObjectId, (System.Double)value);
                                // Recorded under its own PropertyId, so undoing X never touches Y
                                // or Z.
                                RollbackManager.Set(_fieldComponentLocationX, PropertyId.FeederOffset_ComponentLocationX, this);
                                _fieldComponentLocationX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double ComponentLocationX: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Use this property to adjust the Y coordinate from which a component will be picked up in a feeder (Y is perpendicular to the direction of board travel).  Values set in ComponentPackage's Offset Y property will overwrite values set those set in this property.
        //! </summary>
        [RangeValue(-999.999, 999.999)]
        [DefaultValue(0)]
        [Documentation("Use this property to adjust the Y coordinate from which a component will be picked up in a feeder (Y is perpendicular to the direction of board travel).  Values set in ComponentPackage's Offset Y property will overwrite values set those set in this property.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double ComponentLocationY
        {
            get
            {
                return _fieldComponentLocationY;
            }
            // Same sequence as X. Y has an independent PropertyId, field and notification case, so
            // X and Y changes are tracked and undone separately.
            set
            {
                if (_fieldComponentLocationY.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_ComponentLocationY(OID, ParentId, ServerObjectId, (System.Double)value);
                                RollbackManager.Set(_fieldComponentLocationY, PropertyId.FeederOffset_ComponentLocationY, this);
                                _fieldComponentLocationY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double ComponentLocationY: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Use this property to adjust the Z coordinate from which a component will be picked up in a feeder. By setting this property to 1.0, for example, ensures a component will be picked up 1 mm above its nominal position.  Values set in ComponentPackage's Offset Z property will overwrite values set those set in this property.
        //! </summary>
        [RangeValue(-999.999, 999.999)]
        [DefaultValue(0)]
        [Documentation("Use this property to adjust the Z coordinate from which a component will be picked up in a feeder. By setting this property to 1.0, for example, ensures a component will be picked up 1 mm above its nominal position.  Values set in ComponentPackage's Offset Z property will overwrite values set those set in this property.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double ComponentLocationZ
        {
            get
            {
                return _fieldComponentLocationZ;
            }
            // No unit conversion happens on the client. The double goes to set_ComponentLocationZ
            // as given, and the field takes that same value once the call and the rollback record
            // have succeeded.
            set
            {
                if (_fieldComponentLocationZ.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_ComponentLocationZ(OID, ParentId, ServerObjectId, (System.Double)value);
                                RollbackManager.Set(_fieldComponentLocationZ, PropertyId.FeederOffset_ComponentLocationZ, this);
                                _fieldComponentLocationZ = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double ComponentLocationZ: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! No of components on the tape after which the tape will be cut
        //! </summary>
        [RangeValue(1, 255)]
        [DefaultValue(4)]
        [Documentation("No of components on the tape after which the tape will be cut")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int ComponentCutOffCount
        {
            get
            {
                return _fieldComponentCutOffCount;
            }
            // Integer property with a declared range of 1 to 255 and default 4, neither checked
            // here. int.Equals short-circuits a set to the value already held, so setting 4 on a
            // field holding 4 sends nothing.
            set
            {
                if (_fieldComponentCutOffCount.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                // System.Int32 is the type the channel operation takes; no
                                // narrowing or widening happens on the way.
                                GetChannel().set_ComponentCutOffCount(OID, ParentId, ServerObjectId, (System.Int32)value);
                                RollbackManager.Set(_fieldComponentCutOffCount, PropertyId.FeederOffset_ComponentCutOffCount, this);
                                _fieldComponentCutOffCount = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:int ComponentCutOffCount: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Offset Vector X of optional fiducial measured from Pickup point.
        //! </summary>
        [RangeValue(0, 100)]
        [DefaultValue(0)]
        [Documentation("Offset Vector X of optional fiducial measured from Pickup point.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetFiducialX
        {
            get
            {
                return _fieldOffsetFiducialX;
            }
            // The declared range is 0 to 100, but this setter does not reject a negative offset.
            // It sends it like any other value.
            set
            {
                if (_fieldOffsetFiducialX.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_OffsetFiducialX(OID, ParentId, ServerObjectId, (System.Double)value);
                                RollbackManager.Set(_fieldOffsetFiducialX, PropertyId.FeederOffset_OffsetFiducialX, this);
                                _fieldOffsetFiducialX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double OffsetFiducialX: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Offset Vector Y of optional fiducial measured from Pickup point.
        //! </summary>
        [RangeValue(0, 100)]
        [DefaultValue(0)]
        [Documentation("Offset Vector Y of optional fiducial measured from Pickup point.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetFiducialY
        {
            get
            {
                return _fieldOffsetFiducialY;
            }
            // Same sequence as OffsetFiducialX, with its own PropertyId and field.
            set
            {
                if (_fieldOffsetFiducialY.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_OffsetFiducialY(OID, ParentId, ServerObjectId, (System.Double)value);
                                RollbackManager.Set(_fieldOffsetFiducialY, PropertyId.FeederOffset_OffsetFiducialY, this);
                                _fieldOffsetFiducialY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double OffsetFiducialY: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Use TypeRef object property to maintain a connection to a live 'type' object (e.g., StationType for Station).
        //! </summary>
        [Documentation("Use TypeRef object property to maintain a connection to a live 'type' object (e.g., StationType for Station).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public FiducialType FiducialType
        {
            // Lazy resolution. When no instance is cached and the coupler is loaded, the helper
            // supplies a FiducialType for the stored OID and the result is cached. When the
            // coupler is not loaded, null is returned, which callers also see for an empty
            // reference.
            get
            {
                try
                {
                    if (_fieldFiducialType == null)
                    {
                        if (_fieldFiducialTypeId.IsLoaded)
                        {
                            _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                        }
                    }
                    return _fieldFiducialType;
                }
                catch (System.Exception e)
                {
                    Logger.DoLog("FeederOffset:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            // Early exit when the cached instance already equals value, or when no reference is
            // held and null is requested. The check looks only at the cached instance. If the
            // coupler holds an OID that has not been resolved yet, assigning the same FiducialType
            // still goes to the service.
            set
            {
                if ((_fieldFiducialType != null && _fieldFiducialType.Equals(value)) ||
                    (!_fieldFiducialTypeId.IsLoaded && value == null)) return;
                // Runs before the transaction opens, so if it throws, nothing is sent and no field
                // changes.
                ValidateObjectSessionInstances(value);
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                // A non-null value is sent by OID through set_FiducialTypeRef.
                                // Clearing uses a different operation, set_FiducialType with null,
                                // and resets the coupler to OID 0.
                                if (value != null)
                                {
                                    GetChannel().set_FiducialTypeRef(OID, ParentId, ServerObjectId, value.OID);
                                    // The coupler gets the new OID before the rollback record is
                                    // taken. The record stores the previously cached FiducialType
                                    // object, possibly null, and Undo later re-derives the coupler
                                    // OID from that object.
                                    _fieldFiducialTypeId.SetOID(value.OID, SessionInstance);
                                    RollbackManager.Set(_fieldFiducialType, PropertyId.FeederOffset_FiducialTypeRef, this);
                                    _fieldFiducialType = value;
                                }
                                else
                                {
                                    // The clear path always sends null and writes 0 to the
                                    // coupler, whatever the coupler held before.
                                    GetChannel().set_FiducialType(OID, ParentId, ServerObjectId, null);
                                    _fieldFiducialTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldFiducialType, PropertyId.FeederOffset_FiducialTypeRef, this);
                                    _fieldFiducialType = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! This time describes the time needed to switch from another component sort to this one. (e.g. level change.) This time is introduced to enable the user to adjust the timing for the wafer feeder.
        //! </summary>
        [RangeValue(0, 9999)]
        [DefaultValue(15)]
        [Documentation("This time describes the time needed to switch from another component sort to this one. (e.g. level change.) This time is introduced to enable the user to adjust the timing for the wafer feeder.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int ComponentChangingTime
        {
            get
            {
                return _fieldComponentChangingTime;
            }
            // Declared default 15 and range 0 to 9999. The same write sequence as the other
            // integer properties applies, with rollback under FeederOffset_ComponentChangingTime.
            set
            {
                if (_fieldComponentChangingTime.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_ComponentChangingTime(OID, ParentId, ServerObjectId, (System.Int32)value);
                                RollbackManager.Set(_fieldComponentChangingTime, PropertyId.FeederOffset_ComponentChangingTime, this);
                                _fieldComponentChangingTime = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:int ComponentChangingTime: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Contains the pick up position value of a tape feeder, in case it had been changed from the calculated default value. 0 represents an unchanged value.
        //! </summary>
        [RangeValue(0, 999)]
        [DefaultValue(0)]
        [Documentation("Contains the pick up position value of a tape feeder, in case it had been changed from the calculated default value. 0 represents an unchanged value.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int UserDefinedTapeFeederPickUpPosition
        {
            get
            {
                return _fieldUserDefinedTapeFeederPickUpPosition;
            }
            // 0 is the documented "unchanged" value, and the initializer is also 0. Setting 0 on a
            // proxy that already holds 0 sends nothing. This stored value is separate from
            // TapeFeederPickUpPosition, which is read from the service on every access.
            set
            {
                if (_fieldUserDefinedTapeFeederPickUpPosition.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_UserDefinedTapeFeederPickUpPosition(OID, ParentId, ServerObjectId, (System.Int32)value);
                                RollbackManager.Set(_fieldUserDefinedTapeFeederPickUpPosition, PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition, this);
                                _fieldUserDefinedTapeFeederPickUpPosition = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:int UserDefinedTapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Offset Vector X of optional barcode fiducial measured from pickup point.
        //! </summary>
        [RangeValue(-500, 500)]
        [DefaultValue(0)]
        [Documentation("Offset Vector X of optional barcode fiducial measured from pickup point.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetBarcodeFiducialX
        {
            get
            {
                return _fieldOffsetBarcodeFiducialX;
            }
            // Declared range -500 to 500, so unlike the plain fiducial offsets, negative values
            // are in range here. The write sequence is the same.
            set
            {
                if (_fieldOffsetBarcodeFiducialX.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_OffsetBarcodeFiducialX(OID, ParentId, ServerObjectId, (System.Double)value);
                                RollbackManager.Set(_fieldOffsetBarcodeFiducialX, PropertyId.FeederOffset_OffsetBarcodeFiducialX, this);
                                _fieldOffsetBarcodeFiducialX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double OffsetBarcodeFiducialX: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Offset Vector Y of optional barcode fiducial measured from pickup point.
        //! </summary>
        [RangeValue(-500, 500)]
        [DefaultValue(0)]
        [Documentation("Offset Vector Y of optional barcode fiducial measured from pickup point.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetBarcodeFiducialY
        {
            get
            {
                return _fieldOffsetBarcodeFiducialY;
            }
            // Same sequence as OffsetBarcodeFiducialX, with its own PropertyId and field.
            set
            {
                if (_fieldOffsetBarcodeFiducialY.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_OffsetBarcodeFiducialY(OID, ParentId, ServerObjectId, (System.Double)value);
                                RollbackManager.Set(_fieldOffsetBarcodeFiducialY, PropertyId.FeederOffset_OffsetBarcodeFiducialY, this);
                                _fieldOffsetBarcodeFiducialY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double OffsetBarcodeFiducialY: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Reference to the optional barcode fiducial type.
        //! </summary>
        [Documentation("Reference to the optional barcode fiducial type.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public FiducialType BarcodeFiducialType
        {
            // Resolved lazily from _fieldBarcodeFiducialTypeId exactly as FiducialType is from its
            // coupler. It returns null when the coupler is not loaded.
            get
            {
                try
                {
                    if (_fieldBarcodeFiducialType == null)
                    {
                        if (_fieldBarcodeFiducialTypeId.IsLoaded)
                        {
                            _fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
                        }
                    }
                    return _fieldBarcodeFiducialType;
                }
                catch (System.Exception e)
                {
                    Logger.DoLog("FeederOffset:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            // Mirrors the FiducialType setter, with its own coupler, PropertyId and service
            // operations set_BarcodeFiducialTypeRef and set_BarcodeFiducialType. Clearing one
            // reference never affects the other.
            set
            {
                if ((_fieldBarcodeFiducialType != null && _fieldBarcodeFiducialType.Equals(value)) ||
                    (!_fieldBarcodeFiducialTypeId.IsLoaded && value == null)) return;
                ValidateObjectSessionInstances(value);
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                if (value != null)
                                {
                                    GetChannel().set_BarcodeFiducialTypeRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldBarcodeFiducialTypeId.SetOID(value.OID, SessionInstance);
                                    RollbackManager.Set(_fieldBarcodeFiducialType, PropertyId.FeederOffset_BarcodeFiducialTypeRef, this);
                                    _fieldBarcodeFiducialType = value;
                                }
                                else
                                {
                                    // Clearing sends null and resets the barcode coupler to 0,
                                    // just as clearing FiducialType does for its own coupler.
                                    GetChannel().set_BarcodeFiducialType(OID, ParentId, ServerObjectId, null);
                                    _fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldBarcodeFiducialType, PropertyId.FeederOffset_BarcodeFiducialTypeRef, this);
                                    _fieldBarcodeFiducialType = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Index of the handling data set which should be used in case of a Bulk Feeder X.
        //! </summary>
        [RangeValue(0, 100)]
        [DefaultValue(0)]
        [Documentation("Index of the handling data set which should be used in case of a Bulk Feeder X.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int BulkFeederXParameterIndex
        {
            get
            {
                return _fieldBulkFeederXParameterIndex;
            }
            // Declared range 0 to 100 and default 0. The same write sequence and short-circuit
            // apply.
            set
            {
                if (_fieldBulkFeederXParameterIndex.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_BulkFeederXParameterIndex(OID, ParentId, ServerObjectId, (System.Int32)value);
                                RollbackManager.Set(_fieldBulkFeederXParameterIndex, PropertyId.FeederOffset_BulkFeederXParameterIndex, this);
                                _fieldBulkFeederXParameterIndex = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:int BulkFeederXParameterIndex: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Specifies if the waiting time value is customized (always true for linear reserves, optionally on tape reserves)
        //! </summary>
        [DefaultValue(false)]
        [Documentation("Specifies if the waiting time value is customized (always true for linear reserves, optionally on tape reserves)")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool CustomWaitingTime
        {
            get
            {
                return _fieldCustomWaitingTime;
            }
            // bool.Equals skips a set to the current value. The flag is written independently of
            // WaitTime, which has its own setter, PropertyId and rollback entry.
            set
            {
                if (_fieldCustomWaitingTime.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_CustomWaitingTime(OID, ParentId, ServerObjectId, (System.Boolean)value);
                                RollbackManager.Set(_fieldCustomWaitingTime, PropertyId.FeederOffset_CustomWaitingTime, this);
                                _fieldCustomWaitingTime = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:bool CustomWaitingTime: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        /// <summary>
        /// Stored copy of the travel profile, declared range 1 to 1000 and default 1. This setter
        /// records rollback. SetXFeederTravelProfile reaches the service through a different
        /// operation, records nothing and does not write this field.
        /// </summary>
        [RangeValue(1, 1000)]
        [DefaultValue(1)]
        [Documentation("")]
        [Model]
        public int XFeederTravelProfile
        {
            get
            {
                return _fieldXFeederTravelProfile;
            }
            set
            {
                if (_fieldXFeederTravelProfile.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_XFeederTravelProfile(OID, ParentId, ServerObjectId, (System.Int32)value);
                                RollbackManager.Set(_fieldXFeederTravelProfile, PropertyId.FeederOffset_XFeederTravelProfile, this);
                                _fieldXFeederTravelProfile = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:int XFeederTravelProfile: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Pitch (spacing between successive components).  The pitch values defined in the IFeederOffset of a component overrides the one which is defined in the IFeederOffset of a ComponentShape.
        //! </summary>
        [RangeValue(0, 999)]
        [DefaultValue(0)]
        [Documentation("Pitch (spacing between successive components).  The pitch values defined in the IFeederOffset of a component overrides the one which is defined in the IFeederOffset of a ComponentShape.")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Lookup("SupportedPitches")]
        [Model]
        public int Pitch
        {
            get
            {
                return _fieldPitch;
            }
            // The SupportedPitches lookup on the property only names the list editors offer. The
            // setter itself sends any int and applies the usual short-circuit and rollback.
            set
            {
                if (_fieldPitch.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_Pitch(OID, ParentId, ServerObjectId, (System.Int32)value);
                                RollbackManager.Set(_fieldPitch, PropertyId.FeederOffset_Pitch, this);
                                _fieldPitch = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:int Pitch: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the x axis (direction of board travel).  Values set in ComponentPackage's ToleranceX property will overwrite values set in this property.
        //! </summary>
        [RangeValue(0.001, 350)]
        [DefaultValue(0.5)]
        [Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the x axis (direction of board travel).  Values set in ComponentPackage's ToleranceX property will overwrite values set in this property.")]
        [Model]
        public double PackXTolerance
        {
            get
            {
                return _fieldPackXTolerance;
            }
            // Declared default 0.5 and range 0.001 to 350. SetFeederTolerances and
            // CalculateFeederTolerances go through service operations instead of this setter, so
            // any tolerance change they make has no rollback entry here.
            set
            {
                if (_fieldPackXTolerance.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_PackXTolerance(OID, ParentId, ServerObjectId, (System.Double)value);
                                RollbackManager.Set(_fieldPackXTolerance, PropertyId.FeederOffset_PackXTolerance, this);
                                _fieldPackXTolerance = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double PackXTolerance: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the Y axis (perpendicular to the direction of board travel).  Values set in ComponentPackage's ToleranceY property will overwrite values set in this property.
        //! </summary>
        [RangeValue(0.001, 350)]
        [DefaultValue(0.5)]
        [Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the Y axis (perpendicular to the direction of board travel).  Values set in ComponentPackage's ToleranceY property will overwrite values set in this property.")]
        [Model]
        public double PackYTolerance
        {
            get
            {
                return _fieldPackYTolerance;
            }
            // Same sequence as PackXTolerance, tracked under its own PropertyId.
            set
            {
                if (_fieldPackYTolerance.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_PackYTolerance(OID, ParentId, ServerObjectId, (System.Double)value);
                                RollbackManager.Set(_fieldPackYTolerance, PropertyId.FeederOffset_PackYTolerance, this);
                                _fieldPackYTolerance = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double PackYTolerance: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        //! <summary>
        //! Angle as expressed in radians to adjust for the component's angle in a feeder. Note: Values set in this property will be overwritten by values set in ComponentPackage's Angle property.
        //! </summary>
        [DefaultValue(0)]
        [Documentation("Angle as expressed in radians to adjust for the component's angle in a feeder. Note: Values set in this property will be overwritten by values set in ComponentPackage's Angle property.")]
        [Model]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
            // Angle is stored and sent without conversion, and AngleDegrees converts on top of it.
            // Undoing this property restores _fieldAngle, which also changes what AngleDegrees
            // returns.
            set
            {
                if (_fieldAngle.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_Angle(OID, ParentId, ServerObjectId, (System.Double)value);
                                RollbackManager.Set(_fieldAngle, PropertyId.FeederOffset_Angle, this);
                                _fieldAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:double Angle: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        /// <summary>
        /// Read-only value computed by the service on each access. There is no field, no cache and
        /// no transaction. Model(false) on it sets it apart from the stored properties above.
        /// </summary>
        [Model(false)]
        public bool CanOverrideAutomaticTapeFeederPickUpPosition
        {
            get
            {
                // result starts false. If the loop ends without a successful call, that false is
                // returned, so false also covers "no answer".
                bool result = false;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        else
                        {
                            result = GetChannel().get_CanOverrideAutomaticTapeFeederPickUpPosition(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("FeederOffset:bool CanOverrideAutomaticTapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
        }
    
        /// <summary>
        /// Service-held flag with no client field. The getter always asks the service.
        /// </summary>
        [Model(false)]
        public bool UseAutomaticTapeFeederPickupPosition
        {
            get
            {
                // As with the other server-computed getters, the initial false is what comes back
                // when no call succeeds.
                bool result = false;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        else
                        {
                            result = GetChannel().get_UseAutomaticTapeFeederPickupPosition(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("FeederOffset:bool UseAutomaticTapeFeederPickupPosition: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
            // The setter sends every value without an equality check or rollback record, so IUndo
            // does not cover this flag.
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                // Nothing local needs refreshing afterwards, since every read of
                                // this class's server-computed properties goes to the service.
                                GetChannel().set_UseAutomaticTapeFeederPickupPosition(OID, ParentId, ServerObjectId, (System.Boolean)value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:bool UseAutomaticTapeFeederPickupPosition: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        /// <summary>
        /// Effective pick-up position as the service reports it, with no client field. 0 is
        /// returned if the loop ends without success.
        /// </summary>
        [Model(false)]
        public int TapeFeederPickUpPosition
        {
            get
            {
                int result = 0;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        else
                        {
                            result = GetChannel().get_TapeFeederPickUpPosition(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("FeederOffset:int TapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
            // Sends every value, even one equal to the current position, and leaves no rollback
            // record. UserDefinedTapeFeederPickUpPosition's cached field is not updated by this
            // setter.
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_TapeFeederPickUpPosition(OID, ParentId, ServerObjectId, (System.Int32)value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:int TapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        /// <summary>
        /// Read-only service value. result starts at 0, which is also what comes back if no call
        /// succeeds.
        /// </summary>
        [Model(false)]
        public int AutomaticTapeFeederPickUpPosition
        {
            get
            {
                int result = 0;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        else
                        {
                            result = GetChannel().get_AutomaticTapeFeederPickUpPosition(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("FeederOffset:int AutomaticTapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
        }
    
        //! <summary>
        //! Time (in ms) the Head is waiting for the component to be available for pick up. Values set in ComponentPackage's WaitTime property will overwrite values set those set in this property.
        //! </summary>
        [RangeValue(0, 360000)]
        [DefaultValue(0)]
        [Documentation("Time (in ms) the Head is waiting for the component to be available for pick up. Values set in ComponentPackage's WaitTime property will overwrite values set those set in this property.")]
        [Model]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int WaitTime
        {
            get
            {
                return _fieldWaitTime;
            }
            // Declared range 0 to 360000 and default 0. Same write sequence, with rollback under
            // FeederOffset_WaitTime.
            set
            {
                if (_fieldWaitTime.Equals(value)) return;
		        
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_WaitTime(OID, ParentId, ServerObjectId, (System.Int32)value);
                                RollbackManager.Set(_fieldWaitTime, PropertyId.FeederOffset_WaitTime, this);
                                _fieldWaitTime = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:int WaitTime: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
    
        /// <summary>
        /// Service-held flag like UseAutomaticTapeFeederPickupPosition, with no client field, no
        /// equality check and no rollback.
        /// </summary>
        [Model(false)]
        public bool UseDefaultWaitTime
        {
            get
            {
                bool result = false;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        else
                        {
                            result = GetChannel().get_UseDefaultWaitTime(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                    }
                    catch (SocketException sokex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("FeederOffset:bool UseDefaultWaitTime: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
            // Setting it does not refresh the cached WaitTime field. A reload is needed to see any
            // value the service derives from it.
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().set_UseDefaultWaitTime(OID, ParentId, ServerObjectId, (System.Boolean)value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("FeederOffset:bool UseDefaultWaitTime: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        #endregion Public Properties
        
        #region Public Methods
        //! <summary>
        //! Set the speed profile for a waffle pack feeder. This function changes only the XFeederTravelProfile property.
        //! </summary>
        //! <remarks>This function is applicable to waffle pack feeders only.</remarks>
        //! 
        /// <returns>None</returns> 
        /// <param name="nXFeederTravelProfile">
        //! Value to set for XFeederTravelProfile
        //! </param> 
        public void SetXFeederTravelProfile(int xFeederTravelProfile)
        {
            // The outer try covers the service call and the reload hook. The inner loop handles
            // only communication and socket errors, so every other failure is logged here and
            // rethrown.
            try
            {
                // The value goes to the service operation SetXFeederTravelProfile, not to
                // set_XFeederTravelProfile. _fieldXFeederTravelProfile is not written here and no
                // rollback record is made.
                System.Int32 param0 = xFeederTravelProfile;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().SetXFeederTravelProfile(OID, ParentId, ServerObjectId, param0);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                    }
                    scope.Commit();
                }
                // Runs after Commit, outside the transaction, and only when no exception escaped
                // the using block.
                OnSetXFeederTravelProfileBusinessRuleCheck(xFeederTravelProfile);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.SetXFeederTravelProfile(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        //! <summary>
        //! Calculates the packAngleTolerance, packXTolerance, and packYTolerance using specified XY and angle values.
        //! </summary>
        //! <remarks>Executing this function will update the LotOffset object properties.</remarks>
        /// <param name="pDipf">
        //! None
        //! </param> 
        /// <param name="dblXYTolerance">
        //! Specified XY tolerance
        //! </param> 
        /// <param name="dblAngleTolerance">
        //! Specified angle tolerance
        //! </param> 
        public void CalculateFeederTolerances(DIPF pDipf, ref double dblXYTolerance, ref double dblAngleTolerance)
        {
            try
            {
                // A null DIPF is passed as a null OID. The two ref arguments are copied into
                // locals so the service call can update them while the caller's variables stay
                // untouched until the call succeeds.
                System.Nullable<int> param0 = pDipf != null ? ((System.Nullable<int>)(pDipf.OID)) : ((System.Nullable<int>)(null));
                double param1 = (System.Double)dblXYTolerance;
                double param2 = (System.Double)dblAngleTolerance;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                // Both locals are in/out. The current values go to the service,
                                // and its results come back in the same variables.
                                GetChannel().CalculateFeederTolerances(OID, ParentId, ServerObjectId, param0, ref param1, ref param2);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                    }
                    scope.Commit();
                }
                // The write-back happens after Commit and is skipped if anything throws, so on
                // failure the caller keeps what it passed in. Example: passing 0.2 and 10 with the
                // service returning 0.25 and 8 leaves the caller holding 0.25 and 8.
                dblXYTolerance = param1;
                dblAngleTolerance = param2;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.CalculateFeederTolerances(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        //! <summary>
        //! Returns the modified pick point for the specified pick module (SIPLACE's DIPF object).  Feeder Distance Value (FDST) and Axis Modules for Feeder (AXIS_FEEDER) machine data parameters are taken into account; the nominal pickup point is set in the Centre Points (22) machine data parameter.
        //! </summary>
        //! <remarks>Hardware objects must be recognized by the DDP for the specified head.</remarks>
        /// <param name="pDipf">
        //! None
        //! </param> 
        /// <param name="dXPoint">
        //! The X position at which the pick up module picks from a specific component feeder.
        //! </param> 
        /// <param name="dYPoint">
        //! The Y position at which the pick up module picks from a specific component feeder.
        //! </param> 
        public void GetFeederPickpoint(DIPF pDipf, ref double dXPoint, ref double dYPoint)
        {
            try
            {
                // Same pattern as CalculateFeederTolerances. A null DIPF becomes a null OID, and
                // the caller's X and Y are copied to locals first.
                System.Nullable<int> param0 = pDipf != null ? ((System.Nullable<int>)(pDipf.OID)) : ((System.Nullable<int>)(null));
                double param1 = (System.Double)dXPoint;
                double param2 = (System.Double)dYPoint;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                // The service receives the caller's X and Y and writes the pick
                                // point into the same two locals.
                                GetChannel().GetFeederPickpoint(OID, ParentId, ServerObjectId, param0, ref param1, ref param2);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                        }
                        catch (SocketException sokex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                        }
                    }
                    scope.Commit();
                }
                // Copied back only after a committed, exception-free call; on a thrown error the
                // caller's X and Y keep their original values.
                dXPoint = param1;
                dYPoint = param2;
                // The hook runs last and gets the already-copied values by ref, so it sees exactly
                // what the caller is about to receive.
                OnGetFeederPickpointBusinessRuleCheck(pDipf,ref dXPoint,ref dYPoint);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.GetFeederPickpoint(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion Public Methods
        
        #region Protected Methods
        /// <summary>
        /// Sends the association id stored in _aid to the service as an int. It runs outside a
        /// TransactionScope, unlike the setters, and uses the same retry pattern.
        /// </summary>
        protected override void OnUpdatedAssociation() 
        {
            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (System.Int32)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                }
                catch (SocketException sokex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, sokex, this.SessionInstance);
                }
                catch (System.Exception e)
                {
                    Logger.DoLog("FeederOffset.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion Protected Methods
        
        #region Channel
        /// <summary>
        /// Looks the channel up by contract name and session on every call. Each attempt of a retry
        /// loop therefore uses whatever channel the session holds at that moment.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederOffset GetChannel()
        {
            return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederOffset)SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederOffset>("IFeederOffset",SessionInstance);
        }
        
        #region IProxy implementation
        /// <summary>
        /// Exposes the raw service channel to callers that work through IProxy.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion IProxy implementation
        #endregion Channel
        
        #region Notifications
        //! <summary>
        //! Processes Create() notification for sub Objects.
        //! </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            // Creation handling is delegated entirely to OnCustomProcessCreateNotification.
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        //! <summary>
        //! Processes delete notification for sub Objects.
        //! </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Delete handling for sub-objects is delegated to
            // OnCustomProcessDeleteSubObjectNotification, whose result is returned unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        //! <summary>
        //! Process Update() Notification.
        //! </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order. Each names one property and carries a version.
            // SetVersionAndUpdate receives the field by ref, so the update lands directly in the
            // field without a service call or a rollback record.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int version = packet.Version;
                switch ((PropertyId) packet.PropertyId_Int)
                {
                    case PropertyId.FeederOffset_PackAngleTolerance: 
                        // NewValue is converted with an unboxing cast, so it must be boxed as
                        // exactly double for double fields and int for int fields. A boxed int
                        // arriving for a double field throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.FeederOffset_PackAngleTolerance, version, ref _fieldPackAngleTolerance, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_ComponentLocationX: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentLocationX, version, ref _fieldComponentLocationX, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_ComponentLocationY: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentLocationY, version, ref _fieldComponentLocationY, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_ComponentLocationZ: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentLocationZ, version, ref _fieldComponentLocationZ, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_ComponentCutOffCount: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentCutOffCount, version, ref _fieldComponentCutOffCount, (System.Int32)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_OffsetFiducialX: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetFiducialX, version, ref _fieldOffsetFiducialX, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_OffsetFiducialY: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetFiducialY, version, ref _fieldOffsetFiducialY, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_FiducialTypeRef: 
                        // Reference packets carry the referenced OID. The helper receives both the
                        // cached object and its coupler so they can be updated together.
                        SetVersionAndUpdateReference(PropertyId.FeederOffset_FiducialTypeRef, version, ref _fieldFiducialType, _fieldFiducialTypeId, (System.Int32)packet.NewValue);          	        
                        break;
                    case PropertyId.FeederOffset_ComponentChangingTime: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentChangingTime, version, ref _fieldComponentChangingTime, (System.Int32)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition, version, ref _fieldUserDefinedTapeFeederPickUpPosition, (System.Int32)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_OffsetBarcodeFiducialX: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetBarcodeFiducialX, version, ref _fieldOffsetBarcodeFiducialX, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_OffsetBarcodeFiducialY: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetBarcodeFiducialY, version, ref _fieldOffsetBarcodeFiducialY, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_BarcodeFiducialTypeRef: 
                        // Same reference handling for the barcode fiducial type, with its own
                        // field and coupler.
                        SetVersionAndUpdateReference(PropertyId.FeederOffset_BarcodeFiducialTypeRef, version, ref _fieldBarcodeFiducialType, _fieldBarcodeFiducialTypeId, (System.Int32)packet.NewValue);          	        
                        break;
                    case PropertyId.FeederOffset_BulkFeederXParameterIndex: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_BulkFeederXParameterIndex, version, ref _fieldBulkFeederXParameterIndex, (System.Int32)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_CustomWaitingTime: 
                        // Boolean packets must carry a boxed bool, by the same unboxing rule as
                        // the numeric cases.
                        SetVersionAndUpdate(PropertyId.FeederOffset_CustomWaitingTime, version, ref _fieldCustomWaitingTime, (System.Boolean)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_XFeederTravelProfile: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_XFeederTravelProfile, version, ref _fieldXFeederTravelProfile, (System.Int32)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_Pitch: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_Pitch, version, ref _fieldPitch, (System.Int32)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_PackXTolerance: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_PackXTolerance, version, ref _fieldPackXTolerance, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_PackYTolerance: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_PackYTolerance, version, ref _fieldPackYTolerance, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_Angle: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_Angle, version, ref _fieldAngle, (System.Double)packet.NewValue); 
                        break;
                    case PropertyId.FeederOffset_WaitTime: 
                        SetVersionAndUpdate(PropertyId.FeederOffset_WaitTime, version, ref _fieldWaitTime, (System.Int32)packet.NewValue); 
                        break;
                    // Packets whose property id has no case here go to
                    // OnCustomProcessUpdateNotification.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion Notifications
        
        #region Find Object/Server Object
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The result log in finally
        /// runs even when an exception escapes, and in that case it reports that nothing was found.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Architecture.Interfaces.IObject theObject = null;
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederOffset[{1}]:FindObject({0})", nOid, this.OID);
            try
            {
                theObject = InternalFindObject(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (theObject != null)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset[{2}].FindObject({0}) found object type: {1}", nOid, theObject.GetType().Name, this.OID);
                else
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset[{1}].FindObject({0}) did not find Object", nOid, this.OID);
            }
            return theObject;
        }
        
        /// <summary>
        /// Same logging wrapper for the deep search. Note that the deep search may resolve fiducial
        /// references as a side effect.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Architecture.Interfaces.IObject theObject = null;
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederOffset[{1}]:FindObjectDeep({0})", nOid, this.OID);
            try
            {
                theObject = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (theObject != null)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset[{2}].FindObjectDeep({0}) found object type: {1}", nOid, theObject.GetType().Name, this.OID);
                else
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
            }
            return theObject;
        }
        
        /// <summary>
        /// A null dictionary is rejected before anything else. The finally block reads its Count,
        /// so that log line depends on this check.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, 
                    int nHierarchyLevel, 
                    Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederOffset[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }
        
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // The null check comes before the try, so ArgumentNullException reaches the caller
            // without being logged.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            
            try
            {
            InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally-block result log
        /// as FindObject.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Architecture.Interfaces.IObject theObject = null;
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederOffset[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            try
            {
                theObject = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (theObject != null)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, theObject.GetType().Name, this.OID);
                else
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
            }
            return theObject;
        }
        #endregion Find Object/Server Object
        
        #region Hierarchy helpers
        /// <summary>
        /// Returns whatever InternalIsReferencedInHierarchy decides. The result is logged without
        /// the debug guard, on success and on failure.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bFound = false;
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederOffset[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, this.OID);
            }
            return bFound;
        }
        #endregion Hierarchy helpers
        
        #region IUndo implementation
        /// <summary>
        /// Swap-style undo. The stored value goes into the field, and the field's previous value
        /// goes back into the operation, so applying the same operation twice returns the property
        /// to where it started. Example: PackAngleTolerance changed from 30 to 20 records 30; Undo
        /// sets the field to 30 and leaves 20 in the operation.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation) 
        {
            //! ASSUMPTIONS: Only one property rolled back at a time
            //! This assumption is still valid, since the undo operation will change one object's property only
            UndoProperty undoProperty = operation[0];            // We expect only one element in the list
            // The id selects the field, and the matching case must cast Value to that field's
            // exact type.
            PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;
            
            switch ((PropertyId) id)
            {
                case Types.PropertyId.FeederOffset_PackAngleTolerance:
                    // Undo touches only the client field. No service call is made, and the log
                    // line records both the current and the restored value.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldPackAngleTolerance + "] Orig Value = [" + value + "].", "Undo");
                    object objPackAngleTolerance = _fieldPackAngleTolerance;
                    // Unboxing requires the stored value to be exactly a double.
                    // RollbackManager.Set received the double field, so the types line up.
                    _fieldPackAngleTolerance = (System.Double)value;
                    value = objPackAngleTolerance;
                    break;
                case Types.PropertyId.FeederOffset_ComponentLocationX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldComponentLocationX + "] Orig Value = [" + value + "].", "Undo");
                    object objComponentLocationX = _fieldComponentLocationX;
                    _fieldComponentLocationX = (System.Double)value;
                    value = objComponentLocationX;
                    break;
                case Types.PropertyId.FeederOffset_ComponentLocationY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldComponentLocationY + "] Orig Value = [" + value + "].", "Undo");
                    object objComponentLocationY = _fieldComponentLocationY;
                    _fieldComponentLocationY = (System.Double)value;
                    value = objComponentLocationY;
                    break;
                case Types.PropertyId.FeederOffset_ComponentLocationZ:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldComponentLocationZ + "] Orig Value = [" + value + "].", "Undo");
                    object objComponentLocationZ = _fieldComponentLocationZ;
                    _fieldComponentLocationZ = (System.Double)value;
                    value = objComponentLocationZ;
                    break;
                case Types.PropertyId.FeederOffset_ComponentCutOffCount:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldComponentCutOffCount + "] Orig Value = [" + value + "].", "Undo");
                    object objComponentCutOffCount = _fieldComponentCutOffCount;
                    _fieldComponentCutOffCount = (System.Int32)value;
                    value = objComponentCutOffCount;
                    break;
                case Types.PropertyId.FeederOffset_OffsetFiducialX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetFiducialX + "] Orig Value = [" + value + "].", "Undo");
                    object objOffsetFiducialX = _fieldOffsetFiducialX;
                    _fieldOffsetFiducialX = (System.Double)value;
                    value = objOffsetFiducialX;
                    break;
                case Types.PropertyId.FeederOffset_OffsetFiducialY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetFiducialY + "] Orig Value = [" + value + "].", "Undo");
                    object objOffsetFiducialY = _fieldOffsetFiducialY;
                    _fieldOffsetFiducialY = (System.Double)value;
                    value = objOffsetFiducialY;
                    break;
            	case Types.PropertyId.FeederOffset_FiducialTypeRef:
            	    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldFiducialType + "] Orig Value = [" + value + "].", "Undo");
            		object objFiducialType= _fieldFiducialType;
            		// For references, the stored value is the previous FiducialType object. The
            		// coupler OID is re-derived from it, using 0 when it is null, so coupler and
            		// cached object agree after the swap.
            		_fieldFiducialType= (FiducialType) value;
            		if (_fieldFiducialType != null)
                    {
            	        _fieldFiducialTypeId.SetOID(_fieldFiducialType.OID, SessionInstance);
                    }
                    else
                    {
                        _fieldFiducialTypeId.SetOID(0, SessionInstance);
                    }
            		value = objFiducialType;
            	    break;
                case Types.PropertyId.FeederOffset_ComponentChangingTime:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldComponentChangingTime + "] Orig Value = [" + value + "].", "Undo");
                    object objComponentChangingTime = _fieldComponentChangingTime;
                    _fieldComponentChangingTime = (System.Int32)value;
                    value = objComponentChangingTime;
                    break;
                case Types.PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldUserDefinedTapeFeederPickUpPosition + "] Orig Value = [" + value + "].", "Undo");
                    object objUserDefinedTapeFeederPickUpPosition = _fieldUserDefinedTapeFeederPickUpPosition;
                    _fieldUserDefinedTapeFeederPickUpPosition = (System.Int32)value;
                    value = objUserDefinedTapeFeederPickUpPosition;
                    break;
                case Types.PropertyId.FeederOffset_OffsetBarcodeFiducialX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetBarcodeFiducialX + "] Orig Value = [" + value + "].", "Undo");
                    object objOffsetBarcodeFiducialX = _fieldOffsetBarcodeFiducialX;
                    _fieldOffsetBarcodeFiducialX = (System.Double)value;
                    value = objOffsetBarcodeFiducialX;
                    break;
                case Types.PropertyId.FeederOffset_OffsetBarcodeFiducialY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetBarcodeFiducialY + "] Orig Value = [" + value + "].", "Undo");
                    object objOffsetBarcodeFiducialY = _fieldOffsetBarcodeFiducialY;
                    _fieldOffsetBarcodeFiducialY = (System.Double)value;
                    value = objOffsetBarcodeFiducialY;
                    break;
            	case Types.PropertyId.FeederOffset_BarcodeFiducialTypeRef:
            	    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldBarcodeFiducialType + "] Orig Value = [" + value + "].", "Undo");
            		object objBarcodeFiducialType= _fieldBarcodeFiducialType;
            		// Same swap for the barcode reference, with its own coupler kept in step.
            		_fieldBarcodeFiducialType= (FiducialType) value;
            		if (_fieldBarcodeFiducialType != null)
                    {
            	        _fieldBarcodeFiducialTypeId.SetOID(_fieldBarcodeFiducialType.OID, SessionInstance);
                    }
                    else
                    {
                        _fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
                    }
            		value = objBarcodeFiducialType;
            	    break;
                case Types.PropertyId.FeederOffset_BulkFeederXParameterIndex:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldBulkFeederXParameterIndex + "] Orig Value = [" + value + "].", "Undo");
                    object objBulkFeederXParameterIndex = _fieldBulkFeederXParameterIndex;
                    _fieldBulkFeederXParameterIndex = (System.Int32)value;
                    value = objBulkFeederXParameterIndex;
                    break;
                case Types.PropertyId.FeederOffset_CustomWaitingTime:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldCustomWaitingTime + "] Orig Value = [" + value + "].", "Undo");
                    object objCustomWaitingTime = _fieldCustomWaitingTime;
                    _fieldCustomWaitingTime = (System.Boolean)value;
                    value = objCustomWaitingTime;
                    break;
                case Types.PropertyId.FeederOffset_XFeederTravelProfile:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldXFeederTravelProfile + "] Orig Value = [" + value + "].", "Undo");
                    object objXFeederTravelProfile = _fieldXFeederTravelProfile;
                    _fieldXFeederTravelProfile = (System.Int32)value;
                    value = objXFeederTravelProfile;
                    break;
                case Types.PropertyId.FeederOffset_Pitch:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldPitch + "] Orig Value = [" + value + "].", "Undo");
                    object objPitch = _fieldPitch;
                    _fieldPitch = (System.Int32)value;
                    value = objPitch;
                    break;
                case Types.PropertyId.FeederOffset_PackXTolerance:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldPackXTolerance + "] Orig Value = [" + value + "].", "Undo");
                    object objPackXTolerance = _fieldPackXTolerance;
                    _fieldPackXTolerance = (System.Double)value;
                    value = objPackXTolerance;
                    break;
                case Types.PropertyId.FeederOffset_PackYTolerance:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldPackYTolerance + "] Orig Value = [" + value + "].", "Undo");
                    object objPackYTolerance = _fieldPackYTolerance;
                    _fieldPackYTolerance = (System.Double)value;
                    value = objPackYTolerance;
                    break;
                case Types.PropertyId.FeederOffset_Angle:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldAngle + "] Orig Value = [" + value + "].", "Undo");
                    object objAngle = _fieldAngle;
                    _fieldAngle = (System.Double)value;
                    value = objAngle;
                    break;
                case Types.PropertyId.FeederOffset_WaitTime:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + _fieldWaitTime + "] Orig Value = [" + value + "].", "Undo");
                    object objWaitTime = _fieldWaitTime;
                    _fieldWaitTime = (System.Int32)value;
                    value = objWaitTime;
                    break;
                default:
                    // Ids not handled above go to OnCustomUndo, whose return value becomes the
                    // value stored back for the reverse direction.
                    value = OnCustomUndo(id, value);
                    break;
            }
            // Writing the displaced value into the same UndoProperty is what lets the operation be
            // replayed in the other direction.
            undoProperty.Value = value;
        }
        #endregion IUndo implementation
        
        #region Internal Methods
        /// <summary>
        /// Matches this object's own OID and then defers to OnInternalFindObject. It does not look
        /// into the fiducial references; only the deep search does.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                Architecture.Interfaces.IObject theChildObject = null;
                if (OID == nOid)
                    return this;
                theChildObject = OnInternalFindObject(nOid);
                return theChildObject;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Architecture.Interfaces.IObject theChildObject = null;
                if (OID == nOid)
                    return this;
                // Resolving the reference may create and cache a FiducialType proxy, so a search
                // can change _fieldFiducialType.
                if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
                {
                    _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                } 
                if (_fieldFiducialType != null)
                {
                    // Search order: the fiducial type's subtree, then its OID, then the barcode
                    // fiducial type the same way, then OnInternalFindObjectDeep. The first match
                    // returns.
                    theChildObject = _fieldFiducialType.InternalFindObjectDeep(nOid);
                    if (theChildObject != null)
                        return theChildObject;
                    if (_fieldFiducialType.OID == nOid)
                        return _fieldFiducialType;
                }
                // The barcode reference is resolved lazily here too, even when the fiducial branch
                // above found nothing.
                if (_fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
                {
                    _fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
                } 
                if (_fieldBarcodeFiducialType != null)
                {
                    theChildObject = _fieldBarcodeFiducialType.InternalFindObjectDeep(nOid);
                    if (theChildObject != null)
                        return theChildObject;
                    if (_fieldBarcodeFiducialType.OID == nOid)
                        return _fieldBarcodeFiducialType;
                }
                theChildObject = OnInternalFindObjectDeep(nOid);
                return theChildObject;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject theChildObject = null;
                // Compares the coupler's OID first and resolves the FiducialType only on a match.
                // This object's own id is not compared in this method.
                if (_fieldFiducialTypeId.IsLoaded && _fieldFiducialTypeId.OID == nServerObjectId)
                {
                    if (_fieldFiducialType == null)
                    {
                        _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                    } 
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFiducialType.ObjectType);
                    return _fieldFiducialType;
                }
                // The barcode coupler is checked only after the fiducial coupler did not match, so
                // if both hold the same OID, the plain fiducial instance is returned.
                if (_fieldBarcodeFiducialTypeId.IsLoaded && _fieldBarcodeFiducialTypeId.OID == nServerObjectId)
                {
                    if (_fieldBarcodeFiducialType == null)
                    {
                        _fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
                    } 
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBarcodeFiducialType.ObjectType);
                    return _fieldBarcodeFiducialType;
                }
                theChildObject = OnInternalFindServerObject(nServerObjectId);
                return theChildObject;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, 
                    int nHierarchyLevel, 
                    Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once for both references, so each FiducialType is recorded
                // one level below the caller's level. Called with 0, both are stored at 1, and
                // their own children are collected starting from 1.
                nHierarchyLevel++;
                // With bOnlyIncludeLoaded false, unresolved references are resolved, creating
                // proxies if needed. With true, only instances already cached are visited.
                if (bOnlyIncludeLoaded == false)
                {
                    if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
                    {
                        _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                    } 
                }
                if (_fieldFiducialType != null && _fieldFiducialType.IsServerObject)
                {
                    // A server object already in the dictionary keeps the first level recorded for
                    // it, but its children are still walked again.
                    if (dictServerObjects.ContainsKey(_fieldFiducialType) == false)
                    {
                        dictServerObjects.Add(_fieldFiducialType, nHierarchyLevel);
                    }
                    _fieldFiducialType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (bOnlyIncludeLoaded == false)
                {
                    if (_fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
                    {
                        _fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
                    } 
                }
                if (_fieldBarcodeFiducialType != null && _fieldBarcodeFiducialType.IsServerObject)
                {
                    if (dictServerObjects.ContainsKey(_fieldBarcodeFiducialType) == false)
                    {
                        dictServerObjects.Add(_fieldBarcodeFiducialType, nHierarchyLevel);
                    }
                    _fieldBarcodeFiducialType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the already incremented level, like the two references above.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // Adds this object itself first, then lets OnInternalGetChildSubObjects add
                // anything more.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Unlike the deep find, this check never resolves couplers. A reference held only
                // as an OID is not examined, so the answer depends on which references have been
                // resolved so far.
                if (OID == nOid)
                    return true;
                if (_fieldFiducialType != null)
                {
                    if (_fieldFiducialType.InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (_fieldFiducialType.OID == nOid)
                        return true;
                }
                if (_fieldBarcodeFiducialType != null)
                {
                    // The barcode reference is checked after the plain fiducial one, in the same
                    // order of subtree first and then its own OID.
                    if (_fieldBarcodeFiducialType.InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (_fieldBarcodeFiducialType.OID == nOid)
                        return true;
                }
                // Returns the hook's answer when neither this object nor a cached reference
                // matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("FeederOffset.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion Internal Methods
    }
}
