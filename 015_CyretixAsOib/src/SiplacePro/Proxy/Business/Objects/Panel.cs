using System;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Drawing;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.Interfaces;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable()]
	public sealed partial class Panel : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
        /// <summary>
        /// These field initializers are the values used before LoadData runs. The constructors
        /// never read them, and the server's data replaces them.
        /// </summary>
        ProxyBizTypes.CoordSys _fieldCoordSys = ProxyBizTypes.CoordSys.Right0;

        double _fieldHeight = 1.5;

        bool _fieldTransparent = true;

        /// <summary>
        /// The transparency level is on a 0 to 100 scale, from dark to transparent, so 50 is
        /// halfway.
        /// </summary>
        int _fieldTransparencyLevel = 50;

        /// <summary>
        /// The field is readonly, so this one Coupler instance lasts for the whole life of the
        /// object.
        /// </summary>
        readonly ProxyArch.Objects.Coupler _fieldPlacementListId = new ProxyArch.Objects.Coupler();

		// Methods

		#region constructors
		/// <summary>
		/// Constructor
		/// 
		/// Create a new instance of a 'Panel'. <br />
		/// </summary>
		/// <param name="objColor">Provide the color that should be added to the board data.</param>
		/// <param name="objCoordSys">Provide the orientation type of the panel image coordinate system. Image coordinate system can only be changed if there is no matrix defined on panel level.</param>
		/// <param name="dOffsetZeroPointX">Provide the x-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dOffsetZeroPointY">Provide the y-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dHeight">Provide the height value of the panel image.</param>
		/// <param name="bTransparent">Provide if the panel should be displayed as transparent or not.</param>
		/// <param name="nTransparencyLevel">Provide the value for transparency of the predefined color: 0..100 from dark to transparent.</param>
		/// <param name="objCorrectionMethod">Provide the correction method that has to be applied for the PCB data inside the panel.</param>
		/// <param name="bCountAsAssembledPCB">Provide if the feeder shall report ASSEMBLED PCB for this panel.</param>
		/// <param name="dAngle">Provide the rotation angle applied to the panel.</param>
		/// <param name="dOffsetX">Provide the given x-position of the panel.</param>
		/// <param name="dOffsetY">Provide the given y-position of the panel.</param>
		/// <param name="objPlacementList">Provide the corresponding 'PlacementList' that delivers the backup source for all mounting operations.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Panel(System.Drawing.Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, Int32? nTransparencyLevel, 
			ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod, bool? bCountAsAssembledPCB, double? dAngle, double? dOffsetX, double? dOffsetY, ProxyBiz.PlacementList objPlacementList)
		{
			// The logging context scope is disposed when the block ends, so the "Panel" context
			// applies only to this construction.
			using (  new Log4NetRuntimeContextScope("Panel") )
			{
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Panel(" +
                        "objColor," + 
                        "(DataContractBizTypes.CoordSys)(int)objCoordSys," + 
                        "dOffsetZeroPointX," + 
                        "dOffsetZeroPointY," + 
                        "dHeight," + 
                        "bTransparent," + 
                        "nTransparencyLevel," + 
                        "(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod," + 
                        "bCountAsAssembledPCB," + 
                        "dAngle," + 
                        "dOffsetX," + 
                        "dOffsetY," + 
                        "objPlacementList==null?0:objPlacementList.OID)");
                }
                
                // The transaction is committed only after the loop. A rethrown exception leaves
                // the using block without Commit, so the scope is disposed uncommitted.
                using (ProxyArch.Objects.TransactionScope transactionScope1 = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
                    int attempts = 0;

                    // The lock holds every retry, and the remote call too, so two threads never
                    // run a create or matrix-row call on the same object's channel at the same
                    // time.
                    lock (LockObject)
                    {
						// The loop ends only by a break after a successful create, by a rethrown
						// non-communication exception, or when the helper has raised attempts to
						// MaxNumberOfRetryAttempts. Only the helpers called with ref attempts
						// advance the counter, so this loop never increments it itself.
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{

							try
							{
								// A session that is still initializing is let through even though
								// IsServiceAlive is false. Without the second test, the calls made
								// during session start-up would loop into ForceCheckAlive.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// A dead service gets a liveness check in place of the create
									// call, and the loop then goes round again. A pass through
									// this branch sends nothing to the server, so the create is
									// only tried once the session reports alive or initializing.
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								}
								else
								{
                                    // INITIALIZE 
                                    var objNew = new DataContractBizObjects.Panel();
                                    
									if (objColor.HasValue) 
									{
										objNew.Color = objColor.Value; 
									}
									
									if (objCoordSys.HasValue) 
									{
										// The enum is sent by its integer value, so
										// ProxyBizTypes.CoordSys and the contract-side CoordSys
										// must keep the same numeric values for each member.
										objNew.CoordSys_Int = (int)objCoordSys.Value; 
									}
                                    
									if (dOffsetZeroPointX.HasValue) 
									{
										objNew.OffsetZeroPointX = dOffsetZeroPointX.Value; 
									}
                                    
									if (dOffsetZeroPointY.HasValue) 
									{
										objNew.OffsetZeroPointY = dOffsetZeroPointY.Value; 
									}
                                    
									if (dHeight.HasValue) 
									{
										objNew.Height = dHeight.Value; 
									}
                                    
									if (bTransparent.HasValue) 
									{
										objNew.Transparent = bTransparent.Value; 
									}
                                    
									if (nTransparencyLevel.HasValue) 
									{
										objNew.TransparencyLevel = nTransparencyLevel.Value; 
									}
                                    
									if (objCorrectionMethod.HasValue) 
									{
										// The correction method also crosses as an integer, so the
										// proxy and contract enums must keep matching values.
										objNew.CorrectionMethod_Int = (int)objCorrectionMethod.Value; 
									}
                                    
									if (bCountAsAssembledPCB.HasValue) 
									{
										objNew.CountAsAssembledPCB = bCountAsAssembledPCB.Value; 
									}
                                    
									if (dAngle.HasValue) 
									{
										objNew.Angle = dAngle.Value; 
									}
                                    
									if (dOffsetX.HasValue) 
									{
										objNew.OffsetX = dOffsetX.Value; 
									}
                                    
									if (dOffsetY.HasValue) 
									{
										objNew.OffsetY = dOffsetY.Value; 
									}
                                    
									// The placement list is referred to only by its OID_Long. A
									// null list leaves the link unset instead of raising an error.
									if (objPlacementList != null) 
									{
										objNew.PlacementList_Long = objPlacementList.OID_Long; 
									}
                                    
                                    // DO CREATE WITH INITIAL DATA
                                    LoadData(GetChannel().CreateWithInitialData(objNew));

									// Marks the session as alive after a successful round trip, so
									// later calls skip the liveness check.
									SessionInstance.IsServiceAlive = true;
                                    break;
								}
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
                                // Communication and socket failures are handed to the helper,
                                // which takes attempts by ref. They are retried, not rethrown, as
                                // long as the attempt limit allows.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                            }
							catch (System.Net.Sockets.SocketException exc)
							{
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
                                // Any other exception is logged and rethrown at once with no
                                // retry, so argument or server-side errors surface on the first
                                // pass.
                                Logger.DoLog("Panel(System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,int? nTransparencyLevel,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,bool? bCountAsAssembledPCB,double? dAngle,double? dOffsetX,double? dOffsetY,ProxyBiz.PlacementList objPlacementList): Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					
					
                    transactionScope1.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor
		/// 
		/// Create a new instance of a 'Panel'. <br />
		/// </summary>
		/// <param name="objColor">Provide the color that should be added to the board data.</param>
		/// <param name="objCoordSys">Provide the orientation type of the panel image coordinate system. Image coordinate system can only be changed if there is no matrix defined on panel level.</param>
		/// <param name="dOffsetZeroPointX">Provide the x-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dOffsetZeroPointY">Provide the y-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dHeight">Provide the height value of the panel image.</param>
		/// <param name="bTransparent">Provide if the panel should be displayed as transparent or not.</param>
		/// <param name="nTransparencyLevel">Provide the value for transparency of the predefined color: 0..100 from dark to transparent.</param>
		/// <param name="objCorrectionMethod">Provide the correction method that has to be applied for the PCB data inside the panel.</param>
		/// <param name="bCountAsAssembledPCB">Provide if the feeder shall report ASSEMBLED PCB for this panel.</param>
		/// <param name="dAngle">Provide the rotation angle applied to the panel.</param>
		/// <param name="dOffsetX">Provide the given x-position of the panel.</param>
		/// <param name="dOffsetY">Provide the given y-position of the panel.</param>
		/// <param name="objPlacementList">Provide the corresponding 'PlacementList' that delivers the backup source for all mounting operations.</param>
		public Panel(System.Drawing.Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, Int32? nTransparencyLevel, 
			ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod, bool? bCountAsAssembledPCB, double? dAngle, double? dOffsetX, double? dOffsetY, ProxyBiz.PlacementList objPlacementList, ProxyArch.Objects.Session session)
			 : base(session)
		{
			using (  new Log4NetRuntimeContextScope("Panel") )
			{
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Panel(" +
                        "objColor," + 
                        "(DataContractBizTypes.CoordSys)(int)objCoordSys," + 
                        "dOffsetZeroPointX," + 
                        "dOffsetZeroPointY," + 
                        "dHeight," + 
                        "bTransparent," + 
                        "nTransparencyLevel," + 
                        "(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod," + 
                        "bCountAsAssembledPCB," + 
                        "dAngle," + 
                        "dOffsetX," + 
                        "dOffsetY," + 
                        "objPlacementList==null?0:objPlacementList.OID)");
                }
                // This works the same way as the session-less overload above, but runs against the
                // session passed to the base constructor in place of the default one.
                using (ProxyArch.Objects.TransactionScope transactionScope1 = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
                    int attempts = 0;

                    lock (LockObject)
                    {
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{

							try
							{
								// A session that is initializing skips the liveness check here
								// too, so creation can happen during session start-up.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								}
								else
								{
                                    // INITIALIZE 
                                    var objNew = new DataContractBizObjects.Panel();
                                    
									if (objColor.HasValue) 
									{
										objNew.Color = objColor.Value; 
									}
									
									if (objCoordSys.HasValue) 
									{
										objNew.CoordSys_Int = (int)objCoordSys.Value; 
									}
                                    
									if (dOffsetZeroPointX.HasValue) 
									{
										objNew.OffsetZeroPointX = dOffsetZeroPointX.Value; 
									}
                                    
									if (dOffsetZeroPointY.HasValue) 
									{
										objNew.OffsetZeroPointY = dOffsetZeroPointY.Value; 
									}
                                    
									if (dHeight.HasValue) 
									{
										objNew.Height = dHeight.Value; 
									}
                                    
									if (bTransparent.HasValue) 
									{
										objNew.Transparent = bTransparent.Value; 
									}
                                    
									if (nTransparencyLevel.HasValue) 
									{
										objNew.TransparencyLevel = nTransparencyLevel.Value; 
									}
                                    
									if (objCorrectionMethod.HasValue) 
									{
										objNew.CorrectionMethod_Int = (int)objCorrectionMethod.Value; 
									}
                                    
									if (bCountAsAssembledPCB.HasValue) 
									{
										objNew.CountAsAssembledPCB = bCountAsAssembledPCB.Value; 
									}
                                    
									if (dAngle.HasValue) 
									{
										objNew.Angle = dAngle.Value; 
									}
                                    
									if (dOffsetX.HasValue) 
									{
										objNew.OffsetX = dOffsetX.Value; 
									}
                                    
									if (dOffsetY.HasValue) 
									{
										objNew.OffsetY = dOffsetY.Value; 
									}
                                    
									if (objPlacementList != null) 
									{
										objNew.PlacementList_Long = objPlacementList.OID_Long; 
									}
                                    
                                    // DO CREATE WITH INITIAL DATA
                                    LoadData(GetChannel().CreateWithInitialData(objNew));

									// Marks the service as alive after the create call succeeds.
									SessionInstance.IsServiceAlive = true;
                                    break;
								}
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
                                // Communication errors are retried until the helper has used up
                                // MaxNumberOfRetryAttempts.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                            }
							catch (System.Net.Sockets.SocketException exc)
							{
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
                                // Errors that are not communication errors end construction
                                // immediately. The transaction is not committed.
                                Logger.DoLog("Panel(System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,int? nTransparencyLevel,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,bool? bCountAsAssembledPCB,double? dAngle,double? dOffsetX,double? dOffsetY,ProxyBiz.PlacementList objPlacementList, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					
                    transactionScope1.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor
		/// 
		/// Create a new instance of a 'Panel'. <br />
		/// </summary>
		/// <param name="objColor">Provide the color that should be added to the board data.</param>
		/// <param name="objCoordSys">Provide the orientation type of the panel image coordinate system. Image coordinate system can only be changed if there is no matrix defined on panel level.</param>
		/// <param name="dOffsetZeroPointX">Provide the x-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dOffsetZeroPointY">Provide the y-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dHeight">Provide the height value of the panel image.</param>
		/// <param name="bTransparent">Provide if the panel should be displayed as transparent or not.</param>
		/// <param name="nTransparencyLevel">Provide the value for transparency of the predefined color: 0..100 from dark to transparent.</param>
		/// <param name="objCorrectionMethod">Provide the correction method that has to be applied for the PCB data inside the panel.</param>
		/// <param name="bCountAsAssembledPCB">Provide if the feeder shall report ASSEMBLED PCB for this panel.</param>
		/// <param name="dAngle">Provide the rotation angle applied to the panel.</param>
		/// <param name="dOffsetX">Provide the given x-position of the panel.</param>
		/// <param name="dOffsetY">Provide the given y-position of the panel.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Panel(System.Drawing.Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, Int32? nTransparencyLevel, 
			ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod, bool? bCountAsAssembledPCB, double? dAngle, double? dOffsetX, double? dOffsetY)
			:this(objColor, objCoordSys, dOffsetZeroPointX, dOffsetZeroPointY, dHeight, bTransparent, nTransparencyLevel, objCorrectionMethod, bCountAsAssembledPCB, dAngle, dOffsetX, dOffsetY, (ProxyBiz.PlacementList)null)
		{
		}

		/// <summary>
		/// Constructor
		/// 
		/// Create a new instance of a 'Panel'. <br />
		/// </summary>
		/// <param name="objColor">Provide the color that should be added to the board data.</param>
		/// <param name="objCoordSys">Provide the orientation type of the panel image coordinate system. Image coordinate system can only be changed if there is no matrix defined on panel level.</param>
		/// <param name="dOffsetZeroPointX">Provide the x-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dOffsetZeroPointY">Provide the y-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dHeight">Provide the height value of the panel image.</param>
		/// <param name="bTransparent">Provide if the panel should be displayed as transparent or not.</param>
		/// <param name="nTransparencyLevel">Provide the value for transparency of the predefined color: 0..100 from dark to transparent.</param>
		/// <param name="objCorrectionMethod">Provide the correction method that has to be applied for the PCB data inside the panel.</param>
		/// <param name="bCountAsAssembledPCB">Provide if the feeder shall report ASSEMBLED PCB for this panel.</param>
		/// <param name="dAngle">Provide the rotation angle applied to the panel.</param>
		/// <param name="dOffsetX">Provide the given x-position of the panel.</param>
		/// <param name="dOffsetY">Provide the given y-position of the panel.</param>
		public Panel(System.Drawing.Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, Int32? nTransparencyLevel, 
			ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod, bool? bCountAsAssembledPCB, double? dAngle, double? dOffsetX, double? dOffsetY, ProxyArch.Objects.Session session)
			:this(objColor, objCoordSys, dOffsetZeroPointX, dOffsetZeroPointY, dHeight, bTransparent, nTransparencyLevel, objCorrectionMethod, bCountAsAssembledPCB, dAngle, dOffsetX, dOffsetY, (ProxyBiz.PlacementList)null, session)
		{
		}

		/// <summary>
		/// Constructor
		/// 
		/// Create a new instance of a 'Panel'. <br />
		/// </summary>
		/// <param name="objPlacementList">Provide the corresponding 'PlacementList' that delivers the backup source for all mounting operations.</param>
		/// <param name="objColor">Provide the color that should be added to the board data.</param>
		/// <param name="objCoordSys">Provide the orientation type of the panel image coordinate system. Image coordinate system can only be changed if there is no matrix defined on panel level.</param>
		/// <param name="dOffsetZeroPointX">Provide the x-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dOffsetZeroPointY">Provide the y-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dHeight">Provide the height value of the panel image.</param>
		/// <param name="bTransparent">Provide if the panel should be displayed as transparent or not.</param>
		/// <param name="bTrace">Provide whether or not multilayer traces and traces in inner board layers shall be visualized.</param>
		/// <param name="nTransparencyLevel">Provide the value for transparency of the predefined color: 0..100 from dark to transparent.</param>
		/// <param name="dAngle">Provide the rotation angle applied to the panel.</param>
		/// <param name="dOffsetX">Provide the given x-position of the panel.</param>
		/// <param name="dOffsetY">Provide the given y-position of the panel.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Panel(ProxyBiz.PlacementList objPlacementList, System.Drawing.Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, bool? bTrace, Int32? nTransparencyLevel, double? dAngle, double? dOffsetX, double? dOffsetY)
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel(objPlacementList==null?0:objPlacementList.OID,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,bTrace,nTransparencyLevel,dAngle,dOffsetX,dOffsetY)");
            }
            // This overload sets up no logging context scope, and its alive test below has no
            // IsInitializing exception. A session that is still initializing therefore goes
            // through ForceCheckAlive before the create is sent.
            using (ProxyArch.Objects.TransactionScope proxyLibTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                int attempts = 0;


                lock (LockObject)
                {
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{

						try
						{
							// The create is sent only when IsServiceAlive is already true.
							if (!SessionInstance.IsServiceAlive)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
                                // INITIALIZE 
                                var objNew = new DataContractBizObjects.Panel();
                                
								if (objPlacementList != null) 
								{
									objNew.PlacementList_Long = objPlacementList.OID_Long; 
								}
                                
								if (objColor.HasValue) 
								{
									objNew.Color = objColor.Value; 
								}
                                
								if (objCoordSys.HasValue) 
								{
									// The coordinate system is cast straight to the contract enum,
									// not sent through CoordSys_Int. The two enums must still
									// share their numeric values.
									objNew.CoordSys = (DataContractBizTypes.CoordSys)objCoordSys.Value; 
								}
                                
								if (dOffsetZeroPointX.HasValue) 
								{
									objNew.OffsetZeroPointX = dOffsetZeroPointX.Value; 
								}
                                
								if (dOffsetZeroPointY.HasValue) 
								{
									objNew.OffsetZeroPointY = dOffsetZeroPointY.Value; 
								}
                                
								if (dHeight.HasValue) 
								{
									objNew.Height = dHeight.Value; 
								}
                                
								if (bTransparent.HasValue) 
								{
									objNew.Transparent = bTransparent.Value; 
								}
                                
								// Trace exists only in these overloads. The overloads that take a
								// correction method and the assembled-PCB flag never set it.
								if (bTrace.HasValue) 
								{
									objNew.Trace = bTrace.Value; 
								}
                                
								if (nTransparencyLevel.HasValue) 
								{
									objNew.TransparencyLevel = nTransparencyLevel.Value; 
								}
                                
								if (dAngle.HasValue) 
								{
									objNew.Angle = dAngle.Value; 
								}
                                
								if (dOffsetX.HasValue) 
								{
									objNew.OffsetX = dOffsetX.Value; 
								}
                                
								if (dOffsetY.HasValue) 
								{
									objNew.OffsetY = dOffsetY.Value; 
								}
                                
                                // DO CREATE WITH INITIAL DATA
                                LoadData(GetChannel().CreateWithInitialData(objNew));
                                // This success path leaves IsServiceAlive as it was.
                                break;
							}
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                        }
						catch (System.Net.Sockets.SocketException exc)
						{
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
						}
						catch (Exception exc)
						{
                            Logger.DoLog("Panel(ProxyBiz.PlacementList objPlacementList,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,bool? bTrace,int? nTransparencyLevel,double? dAngle,double? dOffsetX,double? dOffsetY): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
				
                // The commit runs once the loop has finished, whether it ended by break or by
                // using up its attempts.
                proxyLibTransactionScope.Commit();
			}
		}

		/// <summary>
		/// Constructor
		/// 
		/// Create a new instance of a 'Panel'. <br />
		/// </summary>
		/// <param name="objPlacementList">Provide the corresponding 'PlacementList' that delivers the backup source for all mounting operations.</param>
		/// <param name="objColor">Provide the color that should be added to the board data.</param>
		/// <param name="objCoordSys">Provide the orientation type of the panel image coordinate system. Image coordinate system can only be changed if there is no matrix defined on panel level.</param>
		/// <param name="dOffsetZeroPointX">Provide the x-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dOffsetZeroPointY">Provide the y-offset of the panel coordinate system relative to the machine mechanical one. </param>
		/// <param name="dHeight">Provide the height value of the panel image.</param>
		/// <param name="bTransparent">Provide if the panel should be displayed as transparent or not.</param>
		/// <param name="bTrace">Provide whether or not multilayer traces and traces in inner board layers shall be visualized.</param>
		/// <param name="nTransparencyLevel">Provide the value for transparency of the predefined color: 0..100 from dark to transparent.</param>
		/// <param name="dAngle">Provide the rotation angle applied to the panel.</param>
		/// <param name="dOffsetX">Provide the given x-position of the panel.</param>
		/// <param name="dOffsetY">Provide the given y-position of the panel.</param>
		public Panel(ProxyBiz.PlacementList objPlacementList, System.Drawing.Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dHeight, bool? bTransparent, bool? bTrace, Int32? nTransparencyLevel, double? dAngle, double? dOffsetX, double? dOffsetY, ProxyArch.Objects.Session session)
			: base(session)
		{
			using (  new Log4NetRuntimeContextScope("Panel") )
			{
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Panel(objPlacementList==null?0:objPlacementList.OID,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,bTrace,nTransparencyLevel,dAngle,dOffsetX,dOffsetY)");
                }

                using (ProxyArch.Objects.TransactionScope transactionScope1 = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
                    int attempts = 0;

                    lock (LockObject)
                    {
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{

							try
							{
								// This has the same alive test as the overload above it, with no
								// allowance for an initializing session.
								if (!SessionInstance.IsServiceAlive)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								}
								else
								{
                                    // INITIALIZE 
                                    var objNew = new DataContractBizObjects.Panel();
                                    
									if (objPlacementList != null) 
									{
										objNew.PlacementList_Long = objPlacementList.OID_Long; 
									}
                                    
									if (objColor.HasValue) 
									{
										objNew.Color = objColor.Value; 
									}
                                    
									if (objCoordSys.HasValue) 
									{
										// This overload sends the coordinate system through
										// CoordSys_Int, as the first two constructors do.
										objNew.CoordSys_Int = (int)objCoordSys.Value; 
									}
                                    
									if (dOffsetZeroPointX.HasValue) 
									{
										objNew.OffsetZeroPointX = dOffsetZeroPointX.Value; 
									}
                                    
									if (dOffsetZeroPointY.HasValue) 
									{
										objNew.OffsetZeroPointY = dOffsetZeroPointY.Value; 
									}
                                    
									if (dHeight.HasValue) 
									{
										objNew.Height = dHeight.Value; 
									}
                                    
									if (bTransparent.HasValue) 
									{
										objNew.Transparent = bTransparent.Value; 
									}
                                    
									if (bTrace.HasValue) 
									{
										objNew.Trace = bTrace.Value; 
									}
                                    
									if (nTransparencyLevel.HasValue) 
									{
										objNew.TransparencyLevel = nTransparencyLevel.Value; 
									}
                                    
									if (dAngle.HasValue) 
									{
										objNew.Angle = dAngle.Value; 
									}
                                    
									if (dOffsetX.HasValue) 
									{
										objNew.OffsetX = dOffsetX.Value; 
									}
                                    
									if (dOffsetY.HasValue) 
									{
										objNew.OffsetY = dOffsetY.Value; 
									}
                                    
                                    // DO CREATE WITH INITIAL DATA
                                    LoadData(GetChannel().CreateWithInitialData(objNew));
                                    // Leaves the loop after the create call succeeds.
                                    // IsServiceAlive is not set on this path.
                                    break;
								}
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                            }
							catch (System.Net.Sockets.SocketException exc)
							{
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
                                // Errors that are not communication errors are logged and rethrown
                                // with no retry.
                                Logger.DoLog("Panel(ProxyBiz.PlacementList objPlacementList,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,bool? bTrace,int? nTransparencyLevel,double? dAngle,double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					
                    transactionScope1.Commit();
				}
			}
		}

		#endregion
		#region properties

		private bool _bIsHidden;

		/// <summary>
		/// Indicates if this component is currently displayed in the component hierarchy view in SIPLACE Pro Desk.
		/// </summary>
		public bool IsHidden
		{
			// This flag is kept on the proxy only. Reading or writing it makes no server call.
			get { return _bIsHidden; }
			set { _bIsHidden = value; }
		}

		/// <summary>
		/// Provide the 2D image which shall be the main part of the panel in the production process, created via a matrix, container of PCBs
		/// Note: PanelMatrix have to solved in the data creation phase, not in the real setup phase.
		/// </summary>
		ProxyArch.Collections.DictionaryProxy<string, PanelMatrix> _fieldChildPanels;

		/// <summary>
		/// Provide the BoardSide that owns this panel
		/// </summary>
		public BoardSide BoardSideOwner
		{
			get
			{
				// An owner is searched for only when the direct parent is a PanelMatrix. A panel
				// whose parent is anything else yields null even if a BoardSide sits higher up.
				ProxyBiz.PanelMatrix objRes = this.Parent as ProxyBiz.PanelMatrix;
				if (objRes != null)
				{
					IObject objParent = objRes;
					while (objParent != null)
					{
						// The parent is moved up before the type test, so the matrix itself is
						// never tested. The walk stops at the first BoardSide, or with null once
						// the top of the tree is passed.
						objParent = objParent.Parent;
						ProxyBiz.BoardSide retVal = objParent as ProxyBiz.BoardSide;
						if (retVal != null)
						{
							return retVal;
						}
					}
				}

				// A panel that has no enclosing matrix, or a chain with no BoardSide above it,
				// ends here.
				return null;
			}
		}

		/// <summary>
		/// Determines the Name of the colour to identify the panel (board class).
		///  <p />Colors are defined in standard PC notation as &lt;R&gt;&lt;G&gt;&lt;B&gt; where these three color parts can have a decimal value between 0 ... 255.
		///  <p />Examples:
		///  <p />XXXYYYZZZ
		/// - XXX specifies the intensity of red
		/// - YYY specifies the intensity of green
		/// - ZZZ specifies the intensity of blue
		/// <p />255000000 = red
		/// <p />000255000 = green 
		/// <p />000000255 = blue
		/// <p />
		/// (The type of this property is actually 'Color', not 'string')
		/// </summary>
		System.Drawing.Color _fieldColor;

		/// <summary>
		/// Indicates whether the panel is configured to 'count' as an 'ASSEMBLED' PCB or a 'SUSPECT' PCB up to the 'OMclient' systems.
		/// For example, a machine may 'count' a PCB as 'ASSEMBLED' only after the last placement has been made and the feeder returns a 'Fertigmeldung'.
		/// For data that have been created in an earlier system, this attribute is assumed to be set to true.
		///  
		/// </summary>
		bool _fieldCountAsAssembledPCB;

		/// <summary>
		/// Provide the parameter to specify how to transform the placement position from the CAD data frame to the local component frame.
		/// This transform can be rotational and translational but it must result in the Z-axes of the two frames being parallel i.e. only x,y and theta.
		/// </summary>
		double _fieldAngle;

		/// <summary>
		/// Provide the x-offset of the 'Panel'. <br />
		/// With this property one can specify if a panel coordinate system is located before, exactly on or beyond the machine mechanical one.
		/// </summary>
		double _fieldOffsetZeroPointX;

		/// <summary>
		/// Provide the y-offset of the 'Panel'. <br />
		/// With this property one can specify if a panel coordinate system is located before, exactly on or beyond the machine mechanical one.
		/// </summary>
		double _fieldOffsetZeroPointY;


		/// <summary>
		/// Provide the position offset values which have to be used by the machine in order to process the panel relative to the location in the belt.
		///  
		/// </summary>
		double _fieldOffsetX;


		/// <summary>
		/// Provide the position offset values which have to be used by the machine in order to process the panel relative to the location in the belt.
		///  
		/// </summary>
		double _fieldOffsetY;


		FiducialList _fieldFiducialList;

		PlacementList _fieldPlacementList;

		/// <summary>
		/// Provide a set of PolygonPoints removing material from the Panel.  Can be used to not only remove material from the Panel but to fit a Panel in specific boards.
		/// </summary>
		ProxyArch.Collections.ListProxy<ProxyBiz.PolygonPoint> _fieldPolygonPoints;


		ProxyBizTypes.PositionCorrectionMethod _fieldCorrectionMethod;


		/// <summary>
		/// (The type of this property is actually 'FiducialList', not 'FiducialCollection')
		/// </summary>
		FiducialList _fieldHeightMeasurementPoints;


		/// <summary>
		/// Provide the rotation angle applied to the panel.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
		[System.ComponentModel.DefaultValue(0d)]
		public double AngleDegrees
		{
			// The property stores nothing of its own. Both get and set go through Angle, scaled by
			// the Globals conversion factors, so setting either one changes the other.
			get { return Globals.RADTODEG * this.Angle; }
			set { this.Angle = value * Globals.DEGTORAD; }
		}

		/// <summary>
		/// Provide the full hierarchy of a 'Panel' including name of panel itself, matrices etc. <br />
		/// The different components of name are and recursively, seperated by backslash.
		/// </summary>
        [Obsolete("This property is an editor only property and only works correctly in the SIPLACE Pro Desk")]
		public string FullHeirarchyName
		{
			get
			{
				// The name is built from right to left by inserting each ancestor's name at the
				// front.
				System.Text.StringBuilder strRes = new System.Text.StringBuilder(this.Name);
				ProxyBiz.PanelMatrix panelMatrix = this.Parent as ProxyBiz.PanelMatrix;
				for (; panelMatrix != null; )
				{
					// Each name is followed by a single backslash. For panel P in matrix M inside
					// panel Q, in matrix N on board side S, the result is "S\N\Q\M\P".
					strRes.Insert(0, panelMatrix.Name + "\\");

					// A matrix with no parent ends the walk after its own name, giving "M\P".
					if (panelMatrix.Parent == null)
					{
						panelMatrix = null;
					}
					else
					{
						// The grandparent is checked because the matrix's direct parent is an
						// intermediate object. Only the object two levels up is tested for being a
						// Panel or a BoardSide.
						ProxyBiz.Panel panel = panelMatrix.Parent.Parent as ProxyBiz.Panel;
						if (panel != null)
						{
							strRes.Insert(0, panel.Name + "\\");
							// The walk continues only when the enclosing panel itself sits in a
							// matrix. Otherwise the loop ends with no board-side prefix.
							panelMatrix = panel.Parent as ProxyBiz.PanelMatrix;
						}
						else
						{
							// If the object two levels up is neither a Panel nor a BoardSide,
							// nothing more is added and the walk stops.
							ProxyBiz.BoardSide boardSide = panelMatrix.Parent.Parent as ProxyBiz.BoardSide;
							if (boardSide != null)
							{
								strRes.Insert(0, boardSide.Name + "\\");
							}
							panelMatrix = null;
						}
					}
				}
				return strRes.ToString();
			}
		}


		/// <summary>
		/// Returns the 'Panel'. <br />
		/// If the panel is inside a matrix, the next upper 'Panel' is returned.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Panel PanelOwner
		{
			get
			{
				// As with BoardSideOwner, only a panel that sits directly in a PanelMatrix can
				// have an owner. A top-level panel returns null.
				ProxyBiz.PanelMatrix objRes = this.Parent as ProxyBiz.PanelMatrix;
				if (objRes != null)
				{
					IObject objParent = objRes;
					while (objParent != null)
					{
						// The walk starts above the matrix and returns the nearest Panel, so in
						// nested matrices it is the next panel up, not the outermost one.
						objParent = objParent.Parent;
						ProxyBiz.Panel retVal = objParent as ProxyBiz.Panel;
						if (retVal != null)
						{
							return retVal;
						}
					}
				}

				return null;
			}
		}


		/// <summary>
		/// Provide the place this 'Panel' has within its matrix. <br />
		/// This value is used to calculate the proper 'Panel.OffsetX' and 'Panel.OffsetY'.
		/// </summary>
        [Obsolete("This property is a SIPLACE Pro Desk only property")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public int MatrixRow
		{
			get
			{
                using (new Log4NetRuntimeContextScope("MatrixRow"))
                {
                    // If every attempt fails without an exception being rethrown, the getter
                    // returns this 0 and not an error, so 0 cannot be told apart from a real row
                    // 0.
                    int nRes = 0;
                    int attempts = 0;

                    lock (LockObject)
                    {
                        while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A read while the session is initializing is sent straight to the
                                // server.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                }
                                else
                                {
                                    // The server finds the row from the object's own id, its
                                    // parent id and the server object id together, so all three
                                    // must be current.
                                    nRes = GetChannel().get_MatrixRow_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("Panel:int MatrixRow: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }

                    return nRes;
                }
			}
			// The setter sends the value straight to the server. Nothing is cached locally, so the
			// next get makes another round trip.
			set
			{
                using (new Log4NetRuntimeContextScope("MatrixRow"))
                {
                    // The update is committed only when the loop finishes without an exception
                    // being rethrown.
                    using (ProxyArch.Objects.TransactionScope proxyLibTransactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                    {
                        int attempts = 0;

                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // UPDATE 
                                        GetChannel().set_MatrixRow_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // A successful update also marks the service alive for
                                        // later calls.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Errors that are not communication errors are rethrown with
                                    // no retry, and the transaction is left uncommitted.
                                    Logger.DoLog("Panel:int MatrixRow: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        proxyLibTransactionScope.Commit();
                    }
                }
			}
		}
		#endregion
	}
}
