using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;


#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable()]
	public  sealed partial class Panel : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
	{

		#region Fields

		private DictionaryProxy<string, PanelMatrix> _fieldChildPanels;

		private Color _fieldColor;

		private double _fieldOffsetZeroPointX;

		private double _fieldOffsetZeroPointY;

		private FiducialList _fieldFiducialList;

		private ListProxy<PolygonPoint> _fieldPolygonPoints;

		private PositionCorrectionMethod _fieldCorrectionMethod;

		private bool _fieldCountAsAssembledPCB;

		private FiducialList _fieldHeightMeasurementPoints;

		private double _fieldAngle;

		private double _fieldOffsetX;

		private double _fieldOffsetY;

		private PlacementList _fieldPlacementList;

		private CoordSys _fieldCoordSys = CoordSys.Right0;

		private double _fieldHeight = 1.5;

		private bool _fieldTransparent = true;

		private int _fieldTransparencyLevel = 50;

		private readonly Coupler _fieldPlacementListId = new Coupler();

		#endregion

		#region Constructors

		/// <summary>
		/// Standard constructor for class Panel.
		/// </summary>
		/// <param name="objColor">The color of the panel element.</param>
		/// <param name="objCoordSys">The coordinate system of the panel.</param>
		/// <param name="dOffsetZeroPointX">The offset of the panel’s zero point in the X direction for the pattern area.</param>
		/// <param name="dOffsetZeroPointY">The offset of the panel’s zero point in the Y direction for the pattern area.</param>
		/// <param name="dHeight">The height of the panel included in this panel's panel matrix.</param>
		/// <param name="bTransparent">Defines whether the panel’s component heights are shown or not shown on the screen.</param>
		/// <param name="nTransparencyLevel">The transparency level of the panel.</param>
		/// <param name="objCorrectionMethod">The position correction method to be used when placing on the panel.</param>
		/// <param name="dAngle">The angle in radians to be used for automatic placements rotation different to the suggested angle by feeders.</param>
		/// <param name="dOffsetX">The X offset for automatic placements rotation different to the suggested offset by feeders.</param>
		/// <param name="dOffsetY">The Y offset for automatic placements rotation different to the suggested offset by feeders.</param>
		/// <param name="objPlacementList">The reference to the placement list which is assigned to this panel.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public Panel(Color? objColor, CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, int? nTransparencyLevel, PositionCorrectionMethod? objCorrectionMethod, bool? bCountAsAssembledPCB, double? dAngle, double? dOffsetX, double? dOffsetY, PlacementList objPlacementList)
		{
			// Both logging and the service call sit inside one TransactionScope. Commit is reached
			// only after the retry loop exits without an exception, so a rethrown exception leaves
			// the scope uncommitted.
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled )
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Panel(objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,nTransparencyLevel,(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod,bCountAsAssembledPCB,dAngle,dOffsetX,dOffsetY,objPlacementList==null?0:objPlacementList.OID)"); 
			// A parameterless base constructor is used here, so the session comes from the base
			// class rather than from an argument.
			using (Architecture.Objects.TransactionScope tran = new TransactionScope(this.SessionInstance))
			{
                // The counter is passed by ref to ReliableChannelHelper, which advances it. The
                // loop below ends either by break after a successful call or when the counter
                // reaches MaxNumberOfRetryAttempts.
                int retryCounter = 0;
				// The lock is held for the whole retry loop, so a slow reconnect blocks other
				// members of this object that lock the same LockObject.
				lock (this.LockObject)
				{
					// For example, with MaxNumberOfRetryAttempts of 3, at most three failed passes
					// are made before the loop gives up. Each pass either calls the service or
					// asks the helper to check the connection.
					while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// IsInitializing lets the call go out while the session is still
							// starting up and IsServiceAlive is not yet set. Otherwise the helper
							// probes the service first.
							if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
							{
								//create the data contract that will hold the relevant information about this Panel
								Contracts.Data.Business.Objects.Panel dataContractInstance = new Contracts.Data.Business.Objects.Panel();
								
								// Each value is copied only when it has a value. Null arguments
								// leave the data contract member at whatever the contract sets by
								// default, so passing null is not the same as passing zero or
								// false.
								if (objColor != null)
									dataContractInstance.Color = (Color)objColor;
								// The enum is sent as its integer value through CoordSys_Int, so
								// the proxy CoordSys and the contract CoordSys must keep the same
								// numeric values.
								if (objCoordSys != null)
									dataContractInstance.CoordSys_Int = (int)objCoordSys;
								if (dOffsetZeroPointX != null)
									dataContractInstance.OffsetZeroPointX = (double)dOffsetZeroPointX;
								if (dOffsetZeroPointY != null)
									dataContractInstance.OffsetZeroPointY = (double)dOffsetZeroPointY;
								if (dHeight != null)
									dataContractInstance.Height = (double)dHeight;
								if (bTransparent != null)
									dataContractInstance.Transparent = (bool)bTransparent;
								if (nTransparencyLevel != null)
									dataContractInstance.TransparencyLevel = (int)nTransparencyLevel;
								// Like CoordSys, the correction method crosses the wire as its
								// integer value.
								if (objCorrectionMethod != null)
									dataContractInstance.CorrectionMethod_Int = (int)objCorrectionMethod;
								if ( bCountAsAssembledPCB != null )
									dataContractInstance.CountAsAssembledPCB = (bool)bCountAsAssembledPCB;
								// Angle is sent as given. Per the parameter documentation it is in
								// radians, not the degrees used by AngleDegrees.
								if ( dAngle != null)
									dataContractInstance.Angle = (double)dAngle;
								if ( dOffsetX != null)
									dataContractInstance.OffsetX = (double)dOffsetX;
								if ( dOffsetY != null)
									dataContractInstance.OffsetY = (double)dOffsetY;
								// Only the placement list's OID is sent, not the list itself. A
								// null list sends no reference.
								if (objPlacementList != null)
									dataContractInstance.PlacementList_Long = objPlacementList.OID_Long;
								

								//call the Service method with the parameter(s)
								this.LoadData(this.GetChannel().CreateWithInitialData(dataContractInstance));
								// A successful round trip marks the service as alive, so later
								// calls skip the alive check.
								this.SessionInstance.IsServiceAlive = true;
								// Leaving the loop here is the only success path. Without it, the
								// panel would be created again on every remaining attempt.
								break;
							}
							else
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
						}
						catch (CommunicationException ex)
						{
							// Connection failures are handed to the helper, which updates the
							// retry counter. The loop then tries again instead of failing the
							// constructor.
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception is logged and rethrown unchanged. It is not
							// retried, and the transaction is left uncommitted.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel(System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,int? nTransparencyLevel,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,bool? bCountAsAssembledPCB,double? dAngle,double? dOffsetX,double? dOffsetY,ProxyBiz.PlacementList objPlacementList): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// This is reached after the loop ends, whether by break or by running out of
				// attempts.
				tran.Commit();
			}
		}


        /// <summary>
        /// Standard constructor for class Panel.
        /// </summary>
        /// <param name="objColor">The color of the panel element.</param>
        /// <param name="objCoordSys">The coordinate system of the panel.</param>
        /// <param name="dOffsetZeroPointX">The offset of the panel’s zero point in the X direction for the pattern area.</param>
        /// <param name="dOffsetZeroPointY">The offset of the panel’s zero point in the Y direction for the pattern area.</param>
        /// <param name="dHeight">The height of the panel included in this panel's panel matrix.</param>
        /// <param name="bTransparent">Defines whether the panel’s component heights are shown or not shown on the screen.</param>
        /// <param name="nTransparencyLevel">The transparency level of the panel.</param>
        /// <param name="objCorrectionMethod">The position correction method to be used when placing on the panel.</param>
        /// <param name="dAngle">The angle in radians to be used for automatic placements rotation different to the suggested angle by feeders.</param>
        /// <param name="dOffsetX">The X offset for automatic placements rotation different to the suggested offset by feeders.</param>
        /// <param name="dOffsetY">The Y offset for automatic placements rotation different to the suggested offset by feeders.</param>
        /// <param name="objPlacementList">The reference to the placement list which is assigned to this panel.</param>
        /// <param name="session">The session which this panel is to be connected to.</param>
        public Panel(Color? objColor, CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, int? nTransparencyLevel, PositionCorrectionMethod? objCorrectionMethod, bool? bCountAsAssembledPCB, double? dAngle, double? dOffsetX, double? dOffsetY, PlacementList objPlacementList, Session session)
            : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Panel(objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,nTransparencyLevel,(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod,bCountAsAssembledPCB,dAngle,dOffsetX,dOffsetY,objPlacementList==null?0:objPlacementList.OID)");
            // This is the same flow as the obsolete overload, but against the session passed to
            // the base constructor.
            using (Architecture.Objects.TransactionScope tran = new TransactionScope(this.SessionInstance))
            {
                int retryCounter = 0;
                lock (this.LockObject)
                {
                    // Retries are bounded by the MaxNumberOfRetryAttempts of the given session.
                    while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // IsInitializing lets creation go out while the given session is still
                            // starting up.
                            if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                            {
                                //create the data contract that will hold the relevant information about this Panel
                                Contracts.Data.Business.Objects.Panel dataContractInstance = new Contracts.Data.Business.Objects.Panel();

                                // Null arguments are skipped, so the contract default stays in
                                // place for each one.
                                if (objColor != null)
                                    dataContractInstance.Color = (Color)objColor;
                                // The value crosses the wire as its integer, so the proxy and
                                // contract enum values must line up.
                                if (objCoordSys != null)
                                    dataContractInstance.CoordSys_Int = (int)objCoordSys;
                                if (dOffsetZeroPointX != null)
                                    dataContractInstance.OffsetZeroPointX = (double)dOffsetZeroPointX;
                                if (dOffsetZeroPointY != null)
                                    dataContractInstance.OffsetZeroPointY = (double)dOffsetZeroPointY;
                                if (dHeight != null)
                                    dataContractInstance.Height = (double)dHeight;
                                if (bTransparent != null)
                                    dataContractInstance.Transparent = (bool)bTransparent;
                                if (nTransparencyLevel != null)
                                    dataContractInstance.TransparencyLevel = (int)nTransparencyLevel;
                                if (objCorrectionMethod != null)
                                    dataContractInstance.CorrectionMethod_Int = (int)objCorrectionMethod;
                                if (bCountAsAssembledPCB != null)
                                    dataContractInstance.CountAsAssembledPCB = (bool)bCountAsAssembledPCB;
                                if (dAngle != null)
                                    dataContractInstance.Angle = (double)dAngle;
                                if (dOffsetX != null)
                                    dataContractInstance.OffsetX = (double)dOffsetX;
                                if (dOffsetY != null)
                                    dataContractInstance.OffsetY = (double)dOffsetY;
                                // Only the OID of the placement list is sent.
                                if (objPlacementList != null)
                                    dataContractInstance.PlacementList_Long = objPlacementList.OID_Long;


                                //call the Service method with the parameter(s)
                                this.LoadData(this.GetChannel().CreateWithInitialData(dataContractInstance));
                                // A success marks the given session's service as alive.
                                this.SessionInstance.IsServiceAlive = true;
                                // Without this break, the panel would be created repeatedly until
                                // retries run out.
                                break;
                            }
                            else
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket errors are retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are logged with the full signature and rethrown, so
                            // the scope does not commit.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel(System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,int? nTransparencyLevel,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,bool? bCountAsAssembledPCB,double? dAngle,double? dOffsetX,double? dOffsetY,ProxyBiz.PlacementList objPlacementList, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // The commit is reached once the loop exits without an exception.
                tran.Commit();
            }
        }
        
        /// <summary>
		/// Standard constructor for class Panel.
		/// </summary>
        /// <param name="objColor">The color of the panel element.</param>
		/// <param name="objCoordSys">The coordinate system of the panel.</param>
		/// <param name="dOffsetZeroPointX">The offset of the panel’s zero point in the X direction for the pattern area.</param>
		/// <param name="dOffsetZeroPointY">The offset of the panel’s zero point in the Y direction for the pattern area.</param>
		/// <param name="dHeight">The height of the panel included in this panel's panel matrix.</param>
		/// <param name="bTransparent">Defines whether the panel’s component heights are shown or not shown on the screen.</param>
		/// <param name="nTransparencyLevel">The transparency level of the panel.</param>
		/// <param name="objCorrectionMethod">The position correction method to be used when placing on the panel.</param>
		/// <param name="dAngle">The angle in radians to be used for automatic placements rotation different to the suggested angle by feeders.</param>
		/// <param name="dOffsetX">The X offset for automatic placements rotation different to the suggested offset by feeders.</param>
		/// <param name="dOffsetY">The Y offset for automatic placements rotation different to the suggested offset by feeders.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public Panel(Color? objColor, CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, int? nTransparencyLevel, PositionCorrectionMethod? objCorrectionMethod, bool? bCountAsAssembledPCB, double? dAngle, double? dOffsetX, double? dOffsetY)
			: this(objColor, objCoordSys, dOffsetZeroPointX, dOffsetZeroPointY, dHeight, bTransparent, nTransparencyLevel, objCorrectionMethod, bCountAsAssembledPCB, dAngle, dOffsetX, dOffsetY, (PlacementList)null)
		{
		}

        /// <summary>
        /// Standard constructor for class Panel.
        /// </summary>
        /// <param name="objColor">The color of the panel element.</param>
        /// <param name="objCoordSys">The coordinate system of the panel.</param>
        /// <param name="dOffsetZeroPointX">The offset of the panel’s zero point in the X direction for the pattern area.</param>
        /// <param name="dOffsetZeroPointY">The offset of the panel’s zero point in the Y direction for the pattern area.</param>
        /// <param name="dHeight">The height of the panel included in this panel's panel matrix.</param>
        /// <param name="bTransparent">Defines whether the panel’s component heights are shown or not shown on the screen.</param>
        /// <param name="nTransparencyLevel">The transparency level of the panel.</param>
        /// <param name="objCorrectionMethod">The position correction method to be used when placing on the panel.</param>
        /// <param name="dAngle">The angle in radians to be used for automatic placements rotation different to the suggested angle by feeders.</param>
        /// <param name="dOffsetX">The X offset for automatic placements rotation different to the suggested offset by feeders.</param>
        /// <param name="dOffsetY">The Y offset for automatic placements rotation different to the suggested offset by feeders.</param>
        /// <param name="session">The session which this panel is to be connected to.</param>
        public Panel(Color? objColor, CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, int? nTransparencyLevel, PositionCorrectionMethod? objCorrectionMethod, bool? bCountAsAssembledPCB, double? dAngle, double? dOffsetX, double? dOffsetY, Session session)
            : this(objColor, objCoordSys, dOffsetZeroPointX, dOffsetZeroPointY, dHeight, bTransparent, nTransparencyLevel, objCorrectionMethod, bCountAsAssembledPCB, dAngle, dOffsetX, dOffsetY, (PlacementList)null, session)
        {
        }

		/// <summary>
		/// Standard constructor for class Panel.
		/// </summary>
		/// <param name="objPlacementList">The reference to the placement list which is assigned to this panel.</param>
		/// <param name="objColor">The color of the panel element.</param>
		/// <param name="objCoordSys">The coordinate system of the panel.</param>
		/// <param name="dOffsetZeroPointX">The offset of the panel’s zero point in the X direction for the pattern area.</param>
		/// <param name="dOffsetZeroPointY">The offset of the panel’s zero point in the Y direction for the pattern area.</param>
		/// <param name="dHeight">The height of the panel included in this panel's panel matrix.</param>
		/// <param name="bTransparent">Defines whether the panel’s component heights are shown or not shown on the screen.</param>
		/// <param name="bTrace">Defines whether the bed bearer tracks are drawn in at the positions of the panel.</param>
		/// <param name="nTransparencyLevel">The transparency level of the panel.</param>
		/// <param name="dAngle">The angle in radians to be used for automatic placements rotation different to the suggested angle by feeders.</param>
		/// <param name="dOffsetX">The X offset for automatic placements rotation different to the suggested offset by feeders.</param>
		/// <param name="dOffsetY">The Y offset for automatic placements rotation different to the suggested offset by feeders.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public Panel(PlacementList objPlacementList, Color? objColor, CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, bool? bTrace, int? nTransparencyLevel, double? dAngle, double? dOffsetX, double? dOffsetY)
		{
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled )
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Panel(objPlacementList==null?0:objPlacementList.OID,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,bTrace,nTransparencyLevel,dAngle,dOffsetX,dOffsetY)");
			using (Architecture.Objects.TransactionScope tran = new TransactionScope(this.SessionInstance))
			{
                int retryCounter = 0;
				lock (this.LockObject)
				{
					while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Only IsServiceAlive is tested here. While the session is
							// initializing but not yet alive, each pass goes to ForceCheckAlive.
							if (this.SessionInstance.IsServiceAlive)
							{
								//create the data contract that will hold the relevant information about this Panel
								Contracts.Data.Business.Objects.Panel dataContractInstance = new Contracts.Data.Business.Objects.Panel();
								
								// This overload takes bTrace, not a correction method or
								// CountAsAssembledPCB. Those two stay at the contract defaults.
								if (objPlacementList != null)
									dataContractInstance.PlacementList_Long = objPlacementList.OID_Long;
								if (objColor != null)
									dataContractInstance.Color = (Color)objColor;
								// This overload casts directly to the contract CoordSys enum,
								// where the other overloads set CoordSys_Int. Both rely on
								// matching numeric values.
								if (objCoordSys != null)
									dataContractInstance.CoordSys = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CoordSys)objCoordSys;
								if (dOffsetZeroPointX != null)
									dataContractInstance.OffsetZeroPointX = (double)dOffsetZeroPointX;
								if (dOffsetZeroPointY != null)
									dataContractInstance.OffsetZeroPointY = (double)dOffsetZeroPointY;
								if (dHeight != null)
									dataContractInstance.Height = (double)dHeight;
								if (bTransparent != null)
									dataContractInstance.Transparent = (bool)bTransparent;
								// Trace is set only when bTrace has a value.
								if (bTrace != null)
									dataContractInstance.Trace = (bool)bTrace;
								if (nTransparencyLevel != null)
									dataContractInstance.TransparencyLevel = (int)nTransparencyLevel;
								if (dAngle != null)
									dataContractInstance.Angle = (double)dAngle;
								if (dOffsetX != null)
									dataContractInstance.OffsetX = (double)dOffsetX;
								if (dOffsetY != null)
									dataContractInstance.OffsetY = (double)dOffsetY;

								//call the Service method with the parameter(s)
								this.LoadData(this.GetChannel().CreateWithInitialData(dataContractInstance));

								// This overload breaks without setting IsServiceAlive.
								break;
							}
							else
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
						}
						catch (CommunicationException ex)
						{
							// Connection failures are retried through the helper.
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
						}
						catch (Exception ex)
						{
							// Other exceptions are logged and rethrown without committing.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel(ProxyBiz.PlacementList objPlacementList,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,bool? bTrace,int? nTransparencyLevel,double? dAngle,double? dOffsetX,double? dOffsetY): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}

		/// <summary>
		/// This is the session-aware form of the bTrace overload. It sends the same fields against
		/// the given session.
		/// </summary>
		public Panel(PlacementList objPlacementList, Color? objColor, CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, bool? bTrace, int? nTransparencyLevel, double? dAngle, double? dOffsetX, double? dOffsetY, Session session)
            : base(session)
		{
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Panel(objPlacementList==null?0:objPlacementList.OID,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,bTrace,nTransparencyLevel,dAngle,dOffsetX,dOffsetY)");
            using (Architecture.Objects.TransactionScope tran = new TransactionScope(this.SessionInstance))
			{
                int retryCounter = 0;
                lock (this.LockObject)
                {
                    while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // As in the matching obsolete overload, only IsServiceAlive is tested.
                            if (this.SessionInstance.IsServiceAlive)
                            {
                                //create the data contract that will hold the relevant information about this Panel
                                Contracts.Data.Business.Objects.Panel dataContractInstance = new Contracts.Data.Business.Objects.Panel();

                                if (objPlacementList != null)
                                    dataContractInstance.PlacementList_Long = objPlacementList.OID_Long;
                                if (objColor != null)
                                    dataContractInstance.Color = (Color)objColor;
                                // Here CoordSys is sent through CoordSys_Int as an integer.
                                if (objCoordSys != null)
                                    dataContractInstance.CoordSys_Int = (int)objCoordSys;
                                if (dOffsetZeroPointX != null)
                                    dataContractInstance.OffsetZeroPointX = (double)dOffsetZeroPointX;
                                if (dOffsetZeroPointY != null)
                                    dataContractInstance.OffsetZeroPointY = (double)dOffsetZeroPointY;
                                if (dHeight != null)
                                    dataContractInstance.Height = (double)dHeight;
                                if (bTransparent != null)
                                    dataContractInstance.Transparent = (bool)bTransparent;
                                if (bTrace != null)
                                    dataContractInstance.Trace = (bool)bTrace;
                                if (nTransparencyLevel != null)
                                    dataContractInstance.TransparencyLevel = (int)nTransparencyLevel;
                                if (dAngle != null)
                                    dataContractInstance.Angle = (double)dAngle;
                                if (dOffsetX != null)
                                    dataContractInstance.OffsetX = (double)dOffsetX;
                                if (dOffsetY != null)
                                    dataContractInstance.OffsetY = (double)dOffsetY;

                                //call the Service method with the parameter(s)
                                this.LoadData(this.GetChannel().CreateWithInitialData(dataContractInstance));

                                // The loop ends here on success, and IsServiceAlive is left
                                // unchanged.
                                break;
                            }
                            else
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket errors are retried.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are logged and rethrown.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel(ProxyBiz.PlacementList objPlacementList,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,bool? bTrace,int? nTransparencyLevel,double? dAngle,double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				tran.Commit();
			}
		}
		#endregion

        #region AngleDegrees

        /// <summary>
		/// Angle of rotation (degrees)
		/// </summary>
		[Documentation("Assign the angle of rotation (degrees)"), DefaultValue(0.0)]
		public double AngleDegrees
		{
			get
			{
				// This is derived from Angle on every read and has no field of its own. Going by
				// the constant names, an Angle of about 1.5708 reads as about 90.
				return (Globals.RADTODEG * Angle);
			}
		
		
			set
			{
				// Writing this goes through the Angle setter, so the stored value stays in
				// radians. For example, 180 becomes about 3.1416.
				Angle = value * Globals.DEGTORAD;
			}
		}
		#endregion

        #region BoardSideOwner

        /// <summary>
        /// Gets the parent BoardSide associated with this object.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardSide BoardSideOwner
        {
            get
            {
                // A panel whose Parent is not a PanelMatrix, such as a detached one, always yields
                // null.
                PanelMatrix parentPanelMatrix = this.Parent as PanelMatrix;
                if (parentPanelMatrix != null)
                {
                    IObject o = parentPanelMatrix;
                    // The walk starts above the matrix and returns the nearest BoardSide ancestor.
                    // It returns null if the chain runs out first.
                    while (o != null)
                    {
                        o = o.Parent;
                        if (o is Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardSide)
                        {
                            return (BoardSide)o;
                        }
                    }
                }

                return null;
            }
        }
        #endregion

		#region IsHidden

        /// <summary>
        /// Panel is displayed in the SIPLACE Pro Desk as a Hidden Element.
        /// </summary>
        public Boolean IsHidden
        {
			get
			{
				// This value is kept only on the proxy and is never sent to the service.
				return _bIsHidden;
			}
			set
			{
				_bIsHidden = value;
			}
		}
		
		
		private Boolean _bIsHidden;

		#endregion

        #region PanelOwner

        /// <summary>
        /// The parent panel of this panel. Null if this is a root panel.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Panel PanelOwner
        {
            get
            {
                // The search begins at the parent matrix, so this panel itself is never returned.
                PanelMatrix parentPanelMatrix = this.Parent as PanelMatrix;
                if (parentPanelMatrix != null)
                {
                    IObject o = parentPanelMatrix;
                    // The nearest Panel ancestor wins. For a root panel the walk reaches null
                    // without finding one and returns null.
                    while (o != null)
                    {
                        o = o.Parent;
                        if (o is Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Panel)
                        {
                            return (Panel)o;
                        }
                    }
                }

                return null;
            }
        }
        #endregion

        #region FullHeirarchyName

        /// <summary>
        /// This property gets the full hierarchy name of this panel in the format
        /// <para>
        /// BoardSideName\RootPanelName\RootPanelMatrixName\ChildPanelName...\ChildPanelMatrixName\ChildPanelName
        /// </para>
        /// </summary>
        [Obsolete("This property is an editor only property and only works correctly in the SIPLACE Pro Desk")]
        public String FullHeirarchyName
        {
            get
            {
                // Names are prepended, so the string is built from this panel upward.
                System.Text.StringBuilder heirarchy = new System.Text.StringBuilder(Name);
                PanelMatrix parentPanelMatrix = Parent as PanelMatrix;

                while (parentPanelMatrix != null)
                {
                    // For example, a root panel named P1 in matrix M1 under board side Top gives
                    // "M1\P1" here and "Top\M1\P1" in the end.
                    heirarchy.Insert(0, parentPanelMatrix.Name + "\\");
                    // A matrix with no parent ends the walk, and the matrix name is the first
                    // segment.
                    if (parentPanelMatrix.Parent == null)
                        parentPanelMatrix = null;
                    else
                    {
                        // The grandparent is tested because the matrix's direct parent is not the
                        // owning panel or board side.
                        Panel parentPanel = parentPanelMatrix.Parent.Parent as Panel;
                        if (parentPanel != null) // For Nested Panels.
                        {
                            heirarchy.Insert(0, parentPanel.Name + "\\");
                            // The walk climbs one nesting level. A child panel C in matrix M2 of
                            // P1 in M1 on Top reads "Top\M1\P1\M2\C".
                            parentPanelMatrix = parentPanel.Parent as PanelMatrix;
                        }
                        else if (parentPanelMatrix.Parent.Parent is BoardSide) // For Root Panels
                        {
                            heirarchy.Insert(0, ((BoardSide)parentPanelMatrix.Parent.Parent).Name + "\\");
                            // A board side is the top of the path and ends the loop.
                            parentPanelMatrix = null;
                        }
                        else
                            parentPanelMatrix = null;
                    }
                }

                return heirarchy.ToString();
            }
        }

        #endregion

		#region MatrixRow

		/// <summary>
		/// Returns the row number of matrix, where this panel is located.
		/// </summary>
		[Obsolete("This property is a SIPLACE Pro Desk only property")]
		[Model(false)]
		public Int32 MatrixRow
		{
			get
			{
				// Zero is returned if every retry fails without an exception.
				int retVal = 0;

                int retryCounter = 0;
                lock (this.LockObject)
                {
                    while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // IsInitializing lets the read go out during session start-up.
                            if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                            {
                                // Each read is a service call keyed by this object's OID, its
                                // parent id and ServerObjectId. The value is not cached.
                                retVal = this.GetChannel().get_MatrixRow_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                // A successful read marks the service as alive.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication errors are retried.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are logged and rethrown to the caller.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:int MatrixRow: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

				return retVal;
			}

			set
			{
				// The write runs in its own transaction, committed only after the loop exits
				// without an exception.
				using (Architecture.Objects.TransactionScope tran = new TransactionScope(this.SessionInstance))
				{
                    int retryCounter = 0;
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    // The row is stored on the service under the same three keys
                                    // the getter uses.
                                    this.GetChannel().set_MatrixRow_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                            }
                            catch (CommunicationException ex)
                            {
                                // Communication errors are retried.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other exceptions are logged and rethrown, leaving the
                                // transaction uncommitted.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:int MatrixRow: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    tran.Commit();
				}
			}
		}

		#endregion
    }
}
#pragma warning restore 1591
