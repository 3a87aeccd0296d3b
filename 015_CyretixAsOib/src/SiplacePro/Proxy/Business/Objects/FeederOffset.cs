/*
 * Creates proxy-side FeederOffset objects by sending the caller's initial values to a remote
 * service and loading back what it returns. Two main constructors do the work. Each copies every
 * non-null argument onto a new contract FeederOffset, calls CreateWithInitialData on the channel
 * and passes the reply to LoadData. That runs inside a TransactionScope, under LockObject, in a
 * bounded retry loop for communication failures. All other overloads only reorder arguments or
 * fill fixed values for the ones they leave out, then chain down to those two. The main
 * constructor with a Session passes it to the base constructor, and each obsolete overload shown
 * ends in the main constructor that takes none.
 */
using System;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Linq;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchIf = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using BizDataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Business Object FeederOffset
	/// <summary>creates a new FeederOffset, which cannot be seen by other users, nor found by queries from the client</summary>
	[Serializable]
	public sealed partial class FeederOffset : ProxyArch.NonServerObjectBase, IDeserializationCallback, ProxyArchIf.IProxy, ProxyArchIf.IUndo
	{
		#region Private Fields

		/// <summary>
		/// The fields below start at fixed defaults, and none of the constructors shown assigns
		/// them directly.
		/// </summary>
		private bool _fieldMeasurePickupPositionBeforeInitialPick = false;

		private bool _fieldUseAsSpareComponent = false;

		private BarcodeInterpolation _fieldBarcodeInterpolation;

		/// <summary>
		/// Component location, angle, wait time, offsets, pitch and index fields all start at 0.
		/// </summary>
		private double _fieldComponentLocationX = 0;

		private double _fieldComponentLocationY = 0;

		private double _fieldComponentLocationZ = 0;

		private double _fieldAngle = 0;

		private int _fieldWaitTime = 0;

		private double _fieldOffsetFiducialX = 0;

		private double _fieldOffsetFiducialY = 0;

		private ProxyBiz.FiducialType _fieldFiducialType;

		private int _fieldPitch = 0;

		private int _fieldUserDefinedTapeFeederPickUpPosition = 0;

		private double _fieldOffsetBarcodeFiducialX = 0;

		private double _fieldOffsetBarcodeFiducialY = 0;

		private ProxyBiz.FiducialType _fieldBarcodeFiducialType;

		private int _fieldBulkFeederXParameterIndex = 0;

		/// <summary>
		/// The boolean flags start false.
		/// </summary>
		private bool _fieldCustomWaitingTime = false;

		private int _fieldCustomTapeFeederPickupWindowTypeID = 0;

		private bool _fieldUseCustomTapeFeederPickupWindow = false;

		/// <summary>
		/// Pack tolerances start at 0.5, 0.5 and 30 rather than 0, unlike the other numeric fields.
		/// </summary>
		private double _fieldPackXTolerance = 0.5;
		
		private double _fieldPackYTolerance = 0.5;
		
		private double _fieldPackAngleTolerance = 30;
		
		/// <summary>
		/// Starts at 4 rather than 0.
		/// </summary>
		private int _fieldComponentCutOffCount = 4;
		
		/// <summary>
		/// The readonly modifier fixes which Coupler instance this field refers to for the object's
		/// lifetime, though that instance may still change internally.
		/// </summary>
		private readonly Coupler _fieldFiducialTypeId = new Coupler();

		/// <summary>
		/// Starts at 1, and the component changing time below starts at 15.
		/// </summary>
		private int _fieldXFeederTravelProfile = 1;
		
		private int _fieldComponentChangingTime = 15;
		
		private readonly Coupler _fieldBarcodeFiducialTypeId = new Coupler();

		#endregion
		#region Constructors

		///<summary>Standard Constructor: Initializes all Fields to default values.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double" +
		          "? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? n" +
		          "ComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int" +
		          "? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffs" +
		          "etBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWai" +
		          "tingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,i" +
		          "nt? nWaitTime, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FeederOffset(    
			double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,int? nWaitTime)
		{
			// Because this constructor has no base(session) initializer, the parameterless base
			// constructor runs first, and SessionInstance here is whatever the base class provides
			// after it.
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FeederOffset"))
			{
				// The debug message is a fixed string that names the parameters, so none of their
				// values is logged.
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FeederOffset(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType==null?0:objFiducialType.OID,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,dOffsetBarcodeFiducialX,dOffsetBarcodeFiducialY,objBarcodeFiducialType==null?0:objBarcodeFiducialType.OID,nBulkFeederXParameterIndex,bCustomWaitingTime,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle,nWaitTime)");
				}

				// Commit is reached only after the lock and retry loop are left normally, so an
				// exception rethrown from the loop leaves this block without Commit.
				using (var tx = new TransactionScope(SessionInstance))
				{
					// Counts attempts and changes only through the ref calls to
					// ReliableChannelHelper, so those calls decide when the loop gives up.
					var retryCounter = 0;

					// The lock is held across every attempt, so other code locking the same
					// LockObject waits until this create succeeds, fails or exhausts its retries.
					lock (LockObject)
					{
						// The loop ends on break after a successful create, on a rethrown
						// exception, or once retryCounter reaches MaxNumberOfRetryAttempts. For
						// example, with a limit of 3 and each failure adding one to the counter,
						// the body runs at most three times.
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the service is marked dead, it is probed instead of called,
								// unless the session is still initializing, in which case the call
								// is made even while IsServiceAlive is false. This branch does not
								// break, so the next pass tries the create again.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								}
								else
								{
									// A fresh contract object is the request payload, and any
									// argument left null keeps the contract's own value for that
									// property, not the proxy field defaults above.
									var newData = new Contracts.Data.Business.Objects.FeederOffset();
									
									// Each HasValue check below follows one rule: a value,
									// including 0 or false, is copied, and null skips the
									// assignment.
									if (dPackAngleTolerance.HasValue)
										newData.PackAngleTolerance = dPackAngleTolerance.Value;
									
									if (dComponentLocationX.HasValue)
										newData.ComponentLocationX = dComponentLocationX.Value;
									
									if (dComponentLocationY.HasValue)
										newData.ComponentLocationY = dComponentLocationY.Value;
									
									if (dComponentLocationZ.HasValue)
										newData.ComponentLocationZ = dComponentLocationZ.Value;
									
									if (nComponentCutOffCount.HasValue)
										newData.ComponentCutOffCount = nComponentCutOffCount.Value;
									
									if (dOffsetFiducialX.HasValue)
										newData.OffsetFiducialX = dOffsetFiducialX.Value;
									
									if (dOffsetFiducialY.HasValue)
										newData.OffsetFiducialY = dOffsetFiducialY.Value;
									
									// Fiducial types are sent only as their OID_Long, and a null
									// object leaves FiducialType_Long unset. The barcode fiducial
									// type below works the same way.
									if (objFiducialType != null)
										newData.FiducialType_Long = objFiducialType.OID_Long;
									
									if (nComponentChangingTime.HasValue)
										newData.ComponentChangingTime = nComponentChangingTime.Value;
									
									if (nUserDefinedTapeFeederPickUpPosition.HasValue)
										newData.UserDefinedTapeFeederPickUpPosition = nUserDefinedTapeFeederPickUpPosition.Value;
									
									if (dOffsetBarcodeFiducialX.HasValue)
										newData.OffsetBarcodeFiducialX = dOffsetBarcodeFiducialX.Value;
									
									if (dOffsetBarcodeFiducialY.HasValue)
										newData.OffsetBarcodeFiducialY = dOffsetBarcodeFiducialY.Value;
									
									if (objBarcodeFiducialType != null)
										newData.BarcodeFiducialType_Long = objBarcodeFiducialType.OID_Long;
									
									// The chain from the obsolete overload without a bulk-feeder
									// index passes null here, so BulkFeederXParameterIndex is not
									// set on that path.
									if (nBulkFeederXParameterIndex.HasValue)
										newData.BulkFeederXParameterIndex = nBulkFeederXParameterIndex.Value;
									
									// The obsolete overload that has no bCustomWaitingTime passes
									// null here, so CustomWaitingTime keeps the contract's value
									// on that path.
									if (bCustomWaitingTime.HasValue)
										newData.CustomWaitingTime = bCustomWaitingTime.Value;
									
									if (nXFeederTravelProfile.HasValue)
										newData.XFeederTravelProfile = nXFeederTravelProfile.Value;
									
									if (nPitch.HasValue)
										newData.Pitch = nPitch.Value;
									
									if (dPackXTolerance.HasValue)
										newData.PackXTolerance = dPackXTolerance.Value;
									
									if (dPackYTolerance.HasValue)
										newData.PackYTolerance = dPackYTolerance.Value;
									
									if (dAngle.HasValue)
										newData.Angle = dAngle.Value;
									
									// nWaitTime is the last parameter here, but several overloads
									// take it fifth and move it to the end before chaining.
									if (nWaitTime.HasValue)
										newData.WaitTime = nWaitTime.Value;

									// The service builds the object from newData and its reply is
									// loaded into this proxy. If either call throws, the catch
									// clauses below decide whether to retry.
									LoadData(GetChannel().CreateWithInitialData(newData));

									// The service is marked alive only after a successful round
									// trip, and break then leaves the loop so the create happens
									// once.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(CommunicationException exc)
							{
								// Channel failures go to the helper together with the counter, and
								// the loop tries again while the counter stays under the limit.
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException sockExc)
							{
								// Socket errors take the same retry path as communication errors.
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExc, SessionInstance);
							}
							catch(Exception exc)
							{
								// Any other exception is logged with the full signature and
								// rethrown unchanged, which skips further retries and Commit.
								Common.Proxy.Logging.Logger.DoLog("FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,int? nWaitTime): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					
					tx.Commit();
				}
			}
		}

		///<summary>Standard Constructor: Initializes all Fields to default values.</summary>
		public FeederOffset(
			double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,int? nWaitTime,Session session)
			: base(session)
		{
			// Same flow as the constructor above, except that session is handed to the base
			// constructor, so the base class holds the caller's session before this body reads
			// SessionInstance.
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FeederOffset"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FeederOffset(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType==null?0:objFiducialType.OID,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,dOffsetBarcodeFiducialX,dOffsetBarcodeFiducialY,objBarcodeFiducialType==null?0:objBarcodeFiducialType.OID,nBulkFeederXParameterIndex,bCustomWaitingTime,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle,nWaitTime)");
				}

				using (var tx = new TransactionScope(SessionInstance))
				{
					var retryCounter = 0;

					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								}
								else
								{
									var newData = new Contracts.Data.Business.Objects.FeederOffset();
									
									// This mapping matches the other main constructor line for
									// line, so a property added to one must be added to the other
									// or the two paths will send different requests.
									if (dPackAngleTolerance.HasValue)
										newData.PackAngleTolerance = dPackAngleTolerance.Value;
									
									if (dComponentLocationX.HasValue)
										newData.ComponentLocationX = dComponentLocationX.Value;
									
									if (dComponentLocationY.HasValue)
										newData.ComponentLocationY = dComponentLocationY.Value;
									
									if (dComponentLocationZ.HasValue)
										newData.ComponentLocationZ = dComponentLocationZ.Value;
									
									if (nComponentCutOffCount.HasValue)
										newData.ComponentCutOffCount = nComponentCutOffCount.Value;
									
									if (dOffsetFiducialX.HasValue)
										newData.OffsetFiducialX = dOffsetFiducialX.Value;
									
									if (dOffsetFiducialY.HasValue)
										newData.OffsetFiducialY = dOffsetFiducialY.Value;
									
									if (objFiducialType != null)
										newData.FiducialType_Long = objFiducialType.OID_Long;
									
									if (nComponentChangingTime.HasValue)
										newData.ComponentChangingTime = nComponentChangingTime.Value;
									
									if (nUserDefinedTapeFeederPickUpPosition.HasValue)
										newData.UserDefinedTapeFeederPickUpPosition = nUserDefinedTapeFeederPickUpPosition.Value;
									
									if (dOffsetBarcodeFiducialX.HasValue)
										newData.OffsetBarcodeFiducialX = dOffsetBarcodeFiducialX.Value;
									
									if (dOffsetBarcodeFiducialY.HasValue)
										newData.OffsetBarcodeFiducialY = dOffsetBarcodeFiducialY.Value;
									
									if (objBarcodeFiducialType != null)
										newData.BarcodeFiducialType_Long = objBarcodeFiducialType.OID_Long;
									
									if (nBulkFeederXParameterIndex.HasValue)
										newData.BulkFeederXParameterIndex = nBulkFeederXParameterIndex.Value;
									
									if (bCustomWaitingTime.HasValue)
										newData.CustomWaitingTime = bCustomWaitingTime.Value;
									
									if (nXFeederTravelProfile.HasValue)
										newData.XFeederTravelProfile = nXFeederTravelProfile.Value;
									
									if (nPitch.HasValue)
										newData.Pitch = nPitch.Value;
									
									if (dPackXTolerance.HasValue)
										newData.PackXTolerance = dPackXTolerance.Value;
									
									if (dPackYTolerance.HasValue)
										newData.PackYTolerance = dPackYTolerance.Value;
									
									if (dAngle.HasValue)
										newData.Angle = dAngle.Value;
									
									if (nWaitTime.HasValue)
										newData.WaitTime = nWaitTime.Value;

									LoadData(GetChannel().CreateWithInitialData(newData));

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException sockExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExc, SessionInstance);
							}
							catch(Exception exc)
							{
								Common.Proxy.Logging.Logger.DoLog("FeederOffset(double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,int? nWaitTime, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					
					// Commit runs only after the loop has been left without a rethrown exception.
					tx.Commit();
				}
			}
		}


		/// <summary>Standard Constructor: Initializes all Fields to default values.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double" +
		          "? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int" +
		          "? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialTyp" +
		          "e objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcode" +
		          "FiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParamet" +
		          "erIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTo" +
		          "lerance,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FeederOffset(
			double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle)
			: this(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,dOffsetBarcodeFiducialX,dOffsetBarcodeFiducialY,objBarcodeFiducialType,nBulkFeederXParameterIndex,bCustomWaitingTime,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle,nWaitTime)
		{
		}
		
		/// <summary>Standard Constructor: Initializes all Fields to default values.</summary>
		public FeederOffset(
			double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,bool? bCustomWaitingTime,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,Session session)
			: this(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,dOffsetBarcodeFiducialX,dOffsetBarcodeFiducialY,objBarcodeFiducialType,nBulkFeederXParameterIndex,bCustomWaitingTime,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle,nWaitTime,session)
		{
		}
		

		/// <summary>Standard Constructor: Initializes all Fields to default values.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double" +
		          "? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int" +
		          "? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialTyp" +
		          "e objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,int? nXFeederTravelPro" +
		          "file,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, ProxyArch.Session session) if" +
		          " you are connecting to more than one adapter.")]
		public FeederOffset(
			double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle)
			: this(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nWaitTime,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,0,0,null,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle)
		{
		}

		/// <summary>
		/// Obsolete overload with barcode fiducial values but no bulk-feeder index or session. It
		/// inserts null for the bulk-feeder index and chains to the obsolete overload that takes
		/// one. That overload passes null for bCustomWaitingTime and moves nWaitTime to the end for
		/// the main obsolete constructor. For example, nWaitTime given as 5 in fifth place arrives
		/// last there and is sent as WaitTime 5. The obsolete overload above without barcode values
		/// reaches this one with 0, 0 and null, so both barcode offsets are sent as explicit 0
		/// while BarcodeFiducialType_Long stays unset.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double" +
		          "? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int" +
		          "? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialTyp" +
		          "e objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeF" +
		          "iducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nXFeederTravelProfil" +
		          "e,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, ProxyArch.Session session) if you" +
		          " are connecting to more than one adapter.")]
		public FeederOffset(
			double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle)
			: this(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nWaitTime,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,dOffsetBarcodeFiducialX,dOffsetBarcodeFiducialY,objBarcodeFiducialType,null,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle)
		{
		}

		/// <summary>
		/// Session-taking overload without barcode values. It fills the barcode offsets with 0 and
		/// the barcode fiducial type with null, and forwards the session. On this path both barcode
		/// offsets are always sent as 0 and the barcode fiducial type is never set.
		/// </summary>
		public FeederOffset(
			double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,Session session)
			: this(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nWaitTime,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,0,0,null,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle,session)
		{
		}

		/// <summary>
		/// Adds null after the barcode fiducial type and forwards the session unchanged. The
		/// remaining arguments keep their order, with nWaitTime still in fifth place.
		/// </summary>
		public FeederOffset(
			double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle,Session session)
			: this(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nWaitTime,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,dOffsetBarcodeFiducialX,dOffsetBarcodeFiducialY,objBarcodeFiducialType,null,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle,session)
		{
		}

		/// <summary>Standard Constructor: Initializes all Fields to default values.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(double" +
		          "? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int" +
		          "? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialTyp" +
		          "e objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeF" +
		          "iducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameter" +
		          "Index,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle, Pro" +
		          "xyArch.Session session) if you are connecting to more than one adapter.")]
		public FeederOffset(
			double? dPackAngleTolerance,double? dComponentLocationX,double? dComponentLocationY,double? dComponentLocationZ,int? nWaitTime,int? nComponentCutOffCount,double? dOffsetFiducialX,double? dOffsetFiducialY,ProxyBiz.FiducialType objFiducialType,int? nComponentChangingTime,int? nUserDefinedTapeFeederPickUpPosition,double? dOffsetBarcodeFiducialX,double? dOffsetBarcodeFiducialY,ProxyBiz.FiducialType objBarcodeFiducialType,int? nBulkFeederXParameterIndex,int? nXFeederTravelProfile,int? nPitch,double? dPackXTolerance,double? dPackYTolerance,double? dAngle)
			: this(dPackAngleTolerance,dComponentLocationX,dComponentLocationY,dComponentLocationZ,nComponentCutOffCount,dOffsetFiducialX,dOffsetFiducialY,objFiducialType,nComponentChangingTime,nUserDefinedTapeFeederPickUpPosition,dOffsetBarcodeFiducialX,dOffsetBarcodeFiducialY,objBarcodeFiducialType,nBulkFeederXParameterIndex,null,nXFeederTravelProfile,nPitch,dPackXTolerance,dPackYTolerance,dAngle,nWaitTime)
		{
		}
		#endregion
	}
	#endregion
}
