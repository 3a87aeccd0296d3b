using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Delegates;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Scripting.Runtime;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	///<summary>
	///Many components require towards the end fo their configuration a precise definition of their position in the electronics assembly. Most likely all PCB or wire harness manufacturers will be using individual fiducials or boardmarks to achieve this accuracy. Each component can have up to 2 of these fiducials assigned.
	///</summary>
	[Serializable]
	public sealed class FiducialPlacement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		///<summary>
		///Name of the fiducial/inkspot, example: U0-TOP0
		///</summary>
		private System.String _fieldFiducialDesignator = "";
		///<summary>
		///True to assign a position to a panel fiducial.
		///</summary>
		private System.Boolean _fieldPanelFid;
		///<summary>
		///True if the object will be skipped during placement process.
		///</summary>
		private System.Boolean _fieldOmit;
		///<summary>
		///True if Fid Placement is used for Local Fiducial
		///</summary>
		private System.Boolean _fieldLocalFid;
		///<summary>
		///Angle as expressed in radians for offset purposes.
		///</summary>
		private System.Double _fieldAngle;
		///<summary>
		///True to assign a position to print only.
		///</summary>
		private System.Boolean _fieldPrintOnly;
		///<summary>
		///Min 0.1mm  -  Max 5.0mm
		///</summary>
		private System.Double _fieldPositionTolerance = 1.5;
		///<summary>
		///Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).
		///</summary>
		private System.Boolean _fieldPreselectForInitialPositionRecognition;
		///<summary>
		///Association to ProxyBiz.FiducialType
		///</summary>
		private readonly Coupler _fieldFiducialTypeId = new Coupler();
		///<summary>
		///Association to ProxyBiz.FiducialType
		///</summary>
		private FiducialType _fieldFiducialType;
		///<summary>
		///Determines if the exact position of the fiducial  needs to be taught by the station software.
		///</summary>
		private System.Boolean _fieldTeachPosition;
		///<summary>
		///The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called &apos;Placement Position Reference&apos; in the Desk&apos;s user interface.
		///</summary>
		private System.String _fieldRefDesignator;
		private System.Boolean _fieldUseMaxFieldOfView = true;
		
		///<summary>
		///Creates a new instance of the Fiducial Placement
		///</summary>
		/// <remarks>
		/// There is another version of this method that takes a Session parameter, otherwise the default Session (the
		/// first one created in the AppDomain) will be used.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialPlacement( System.String strFiducialDesignator, System.Nullable<System.Boolean> bPanelFid, System.Nullable<System.Boolean> bOmit, System.Nullable<System.Boolean> bLocalFid, System.Nullable<System.Double> dAngle, System.Nullable<System.Boolean> bPrintOnly, System.Nullable<System.Double> dPositionTolerance, System.Nullable<System.Boolean> bPreselectForInitialPositionRecognition, ProxyBiz.FiducialType objFiducialType, System.Nullable<System.Boolean> bTeachPosition, System.String strRefDesignator)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,bTeachPosition,strRefDesignator)");
			
			using (var createScope = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
	
						// create a new object locally as we need to create a local copy of what will be created on the server for the initial data.
						Contracts.Data.Business.Objects.FiducialPlacement dataObject = new Contracts.Data.Business.Objects.FiducialPlacement();

						if(strFiducialDesignator != null)
						   dataObject.FiducialDesignator  = strFiducialDesignator;
						if(bPanelFid != null)
						   dataObject.PanelFid = bPanelFid == null ? new System.Boolean() : (System.Boolean) bPanelFid;
						if(bOmit != null)
						   dataObject.Omit = bOmit == null ? new System.Boolean() : (System.Boolean) bOmit;
						if(bLocalFid != null)
						   dataObject.LocalFid = bLocalFid == null ? new System.Boolean() : (System.Boolean) bLocalFid;
						if(dAngle != null)
						   dataObject.Angle = (System.Double) dAngle;
						if(bPrintOnly != null)
						   dataObject.PrintOnly = bPrintOnly == null ? new System.Boolean() : (System.Boolean) bPrintOnly;
						if(dPositionTolerance != null)
						   dataObject.PositionTolerance = (System.Double) dPositionTolerance;
						if(bPreselectForInitialPositionRecognition != null)
						   dataObject.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition == null ? new System.Boolean() : (System.Boolean) bPreselectForInitialPositionRecognition;
						if(objFiducialType != null)
						   dataObject.FiducialType_Long = objFiducialType.OID_Long;
						if(bTeachPosition != null)
						   dataObject.TeachPosition = bTeachPosition == null ? new System.Boolean() : (System.Boolean) bTeachPosition;
						if(strRefDesignator != null)
						   dataObject.RefDesignator  = strRefDesignator;

						LoadData(GetChannel().CreateWithInitialData(dataObject));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,bool? bTeachPosition,string strRefDesignator): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				createScope.Commit();
			}
		}
		
		///<summary>
		///Creates a new instance of the Fiducial Placement
		///</summary>
		public FiducialPlacement( System.String strFiducialDesignator, System.Nullable<System.Boolean> bPanelFid, System.Nullable<System.Boolean> bOmit, System.Nullable<System.Boolean> bLocalFid, System.Nullable<System.Double> dAngle, System.Nullable<System.Boolean> bPrintOnly, System.Nullable<System.Double> dPositionTolerance, System.Nullable<System.Boolean> bPreselectForInitialPositionRecognition, ProxyBiz.FiducialType objFiducialType, System.Nullable<System.Boolean> bTeachPosition, System.String strRefDesignator, Session session) : base (session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,bTeachPosition,strRefDesignator)");
			
			using (var createScope = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
	
						// create a new object locally as we need to create a local copy of what will be created on the server for the initial data.
						Contracts.Data.Business.Objects.FiducialPlacement dataObject = new Contracts.Data.Business.Objects.FiducialPlacement();

						if(strFiducialDesignator != null)
						   dataObject.FiducialDesignator  = strFiducialDesignator;
						if(bPanelFid != null)
						   dataObject.PanelFid = bPanelFid == null ? new System.Boolean() : (System.Boolean) bPanelFid;
						if(bOmit != null)
						   dataObject.Omit = bOmit == null ? new System.Boolean() : (System.Boolean) bOmit;
						if(bLocalFid != null)
						   dataObject.LocalFid = bLocalFid == null ? new System.Boolean() : (System.Boolean) bLocalFid;
						if(dAngle != null)
						   dataObject.Angle = (System.Double) dAngle;
						if(bPrintOnly != null)
						   dataObject.PrintOnly = bPrintOnly == null ? new System.Boolean() : (System.Boolean) bPrintOnly;
						if(dPositionTolerance != null)
						   dataObject.PositionTolerance = (System.Double) dPositionTolerance;
						if(bPreselectForInitialPositionRecognition != null)
						   dataObject.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition == null ? new System.Boolean() : (System.Boolean) bPreselectForInitialPositionRecognition;
						if(objFiducialType != null)
						   dataObject.FiducialType_Long = objFiducialType.OID_Long;
						if(bTeachPosition != null)
						   dataObject.TeachPosition = bTeachPosition == null ? new System.Boolean() : (System.Boolean) bTeachPosition;
						if(strRefDesignator != null)
						   dataObject.RefDesignator  = strRefDesignator;

						LoadData(GetChannel().CreateWithInitialData(dataObject));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,bool? bTeachPosition,string strRefDesignator, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				createScope.Commit();
			}
		}
		

		//----------------------------------- WARNING -------------------------------------------
		//-- THIS SECTION WILL NEVER BE GENERATED, NEXT GENERATION WILL NOT DELETE THIS SECTION
		//----------------------------------- WARNING -------------------------------------------
		///<summary>
		///Creates a new instance of the Fiducial Placement
		///</summary>
		/// <remarks>
		/// There is another version of this method that takes a Session parameter, otherwise the default Session (the
		/// first one created in the AppDomain) will be used.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialPlacement( System.String strFiducialDesignator, System.Nullable<System.Boolean> bPanelFid, System.Nullable<System.Boolean> bOmit, System.Nullable<System.Boolean> bLocalFid, System.Nullable<System.Double> dAngle, System.Nullable<System.Boolean> bPrintOnly, System.Nullable<System.Double> dPositionTolerance, System.Nullable<System.Boolean> bPreselectForInitialPositionRecognition, ProxyBiz.FiducialType objFiducialType, System.String strRefDesignator, System.Nullable<System.Boolean> bUseMaxFieldOfView)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,strRefDesignator,bUseMaxFieldOfView)");
			
			using (var createScope = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
	
						// create a new object locally as we need to create a local copy of what will be created on the server for the initial data.
						Contracts.Data.Business.Objects.FiducialPlacement dataObject = new Contracts.Data.Business.Objects.FiducialPlacement();

						if(strFiducialDesignator != null)
						   dataObject.FiducialDesignator  = strFiducialDesignator;
						if(bPanelFid != null)
						   dataObject.PanelFid = bPanelFid == null ? new System.Boolean() : (System.Boolean) bPanelFid;
						if(bOmit != null)
						   dataObject.Omit = bOmit == null ? new System.Boolean() : (System.Boolean) bOmit;
						if(bLocalFid != null)
						   dataObject.LocalFid = bLocalFid == null ? new System.Boolean() : (System.Boolean) bLocalFid;
						if(dAngle != null)
						   dataObject.Angle = (System.Double) dAngle;
						if(bPrintOnly != null)
						   dataObject.PrintOnly = bPrintOnly == null ? new System.Boolean() : (System.Boolean) bPrintOnly;
						if(dPositionTolerance != null)
						   dataObject.PositionTolerance = (System.Double) dPositionTolerance;
						if(bPreselectForInitialPositionRecognition != null)
						   dataObject.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition == null ? new System.Boolean() : (System.Boolean) bPreselectForInitialPositionRecognition;
						if(objFiducialType != null)
						   dataObject.FiducialType_Long = objFiducialType.OID_Long;
						if(strRefDesignator != null)
						   dataObject.RefDesignator  = strRefDesignator;
						if(bUseMaxFieldOfView != null)
						   dataObject.UseMaxFieldOfView = bUseMaxFieldOfView == null ? new System.Boolean() : (System.Boolean) bUseMaxFieldOfView;

						LoadData(GetChannel().CreateWithInitialData(dataObject));
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,string strRefDesignator,bool? bUseMaxFieldOfView): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				createScope.Commit();
			}
		}
		
		///<summary>
		///Creates a new instance of the Fiducial Placement
		///</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialPlacement( System.String strFiducialDesignator, System.Nullable<System.Boolean> bPanelFid, System.Nullable<System.Boolean> bOmit, System.Nullable<System.Boolean> bLocalFid, System.Nullable<System.Double> dAngle, System.Nullable<System.Boolean> bPrintOnly, System.Nullable<System.Double> dPositionTolerance, System.Nullable<System.Boolean> bPreselectForInitialPositionRecognition, ProxyBiz.FiducialType objFiducialType, System.String strRefDesignator) : this (strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, null, objFiducialType, strRefDesignator)
		{
		}
		
		///<summary>
		///Creates a new instance of the Fiducial Placement
		///</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialPlacement( System.String strFiducialDesignator, System.Nullable<System.Boolean> bPanelFid, System.Nullable<System.Boolean> bOmit, System.Nullable<System.Boolean> bLocalFid, System.Nullable<System.Double> dAngle, System.Nullable<System.Boolean> bPrintOnly, System.Nullable<System.Double> dPositionTolerance, System.Nullable<System.Boolean> bPreselectForInitialPositionRecognition, System.Nullable<System.Boolean> bTeachPosition, ProxyBiz.FiducialType objFiducialType, System.String strRefDesignator) : this (strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, objFiducialType, bTeachPosition, strRefDesignator)
		{
		}
		
		///<summary>
		///Creates a new instance of the Fiducial Placement
		///</summary>
		public FiducialPlacement( System.String strFiducialDesignator, System.Nullable<System.Boolean> bPanelFid, System.Nullable<System.Boolean> bOmit, System.Nullable<System.Boolean> bLocalFid, System.Nullable<System.Double> dAngle, System.Nullable<System.Boolean> bPrintOnly, System.Nullable<System.Double> dPositionTolerance, System.Nullable<System.Boolean> bPreselectForInitialPositionRecognition, ProxyBiz.FiducialType objFiducialType, System.String strRefDesignator, Session session) : this (strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, null, objFiducialType, strRefDesignator, session)
		{
		}
		
		///<summary>
		///Creates a new instance of the Fiducial Placement
		///</summary>
		public FiducialPlacement( System.String strFiducialDesignator, System.Nullable<System.Boolean> bPanelFid, System.Nullable<System.Boolean> bOmit, System.Nullable<System.Boolean> bLocalFid, System.Nullable<System.Double> dAngle, System.Nullable<System.Boolean> bPrintOnly, System.Nullable<System.Double> dPositionTolerance, System.Nullable<System.Boolean> bPreselectForInitialPositionRecognition, System.Nullable<System.Boolean> bTeachPosition, ProxyBiz.FiducialType objFiducialType, System.String strRefDesignator, Session session) : this (strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, objFiducialType, bTeachPosition, strRefDesignator, session)
		{
		}
		
		///<summary>
		///Creates a new instance of the Fiducial Placement
		///</summary>
		public FiducialPlacement( System.String strFiducialDesignator, System.Nullable<System.Boolean> bPanelFid, System.Nullable<System.Boolean> bOmit, System.Nullable<System.Boolean> bLocalFid, System.Nullable<System.Double> dAngle, System.Nullable<System.Boolean> bPrintOnly, System.Nullable<System.Double> dPositionTolerance, System.Nullable<System.Boolean> bPreselectForInitialPositionRecognition, ProxyBiz.FiducialType objFiducialType, System.String strRefDesignator, System.Nullable<System.Boolean> bUseMaxFieldOfView, Session session) : base (session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,strRefDesignator,bUseMaxFieldOfView)");
			
			using (var createScope = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
	
						// create a new object locally as we need to create a local copy of what will be created on the server for the initial data.
						Contracts.Data.Business.Objects.FiducialPlacement dataObject = new Contracts.Data.Business.Objects.FiducialPlacement();

						if(strFiducialDesignator != null)
						   dataObject.FiducialDesignator  = strFiducialDesignator;
						if(bPanelFid != null)
						   dataObject.PanelFid = bPanelFid == null ? new System.Boolean() : (System.Boolean) bPanelFid;
						if(bOmit != null)
						   dataObject.Omit = bOmit == null ? new System.Boolean() : (System.Boolean) bOmit;
						if(bLocalFid != null)
						   dataObject.LocalFid = bLocalFid == null ? new System.Boolean() : (System.Boolean) bLocalFid;
						if(dAngle != null)
						   dataObject.Angle = (System.Double) dAngle;
						if(bPrintOnly != null)
						   dataObject.PrintOnly = bPrintOnly == null ? new System.Boolean() : (System.Boolean) bPrintOnly;
						if(dPositionTolerance != null)
						   dataObject.PositionTolerance = (System.Double) dPositionTolerance;
						if(bPreselectForInitialPositionRecognition != null)
						   dataObject.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition == null ? new System.Boolean() : (System.Boolean) bPreselectForInitialPositionRecognition;
						if(objFiducialType != null)
						   dataObject.FiducialType_Long = objFiducialType.OID_Long;
						if(strRefDesignator != null)
						   dataObject.RefDesignator  = strRefDesignator;
						if(bUseMaxFieldOfView != null)
						   dataObject.UseMaxFieldOfView = bUseMaxFieldOfView == null ? new System.Boolean() : (System.Boolean) bUseMaxFieldOfView;

						LoadData(GetChannel().CreateWithInitialData(dataObject));
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,string strRefDesignator,bool? bUseMaxFieldOfView, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				createScope.Commit();
			}
		}
		

		//----------------------------------- WARNING -------------------------------------------
		//-- THIS SECTION WILL NEVER BE GENERATED, NEXT GENERATION WILL NOT DELETE THIS SECTION
		//----------------------------------- WARNING -------------------------------------------
		///<summary>
		///Angle as expressed in degrees.
		///</summary>
		/// <value>Type: Double.</value>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
		[DefaultValue(0d)]
		[SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames",	MessageId = "double"), SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]//double is a valid value in c#
		public double AngleDegrees
		{
			get { return Globals.RADTODEG * Angle;}
			set { Angle = (value * Globals.DEGTORAD); }			
		}
		
		///<summary>
		///This read only property recurses through the owning hierarchy until it reaches the owning Panel object.
		///</summary>
		/// <value>Type: ProxyObj.Panel.</value>
		public Panel PanelOwner
		{
			//Returns the Panel this object belongs to.
			//None of our objects have a direct pointer to their owning Panel, so we have to recurse up our owning
			//Hierarchy to find this out.
			get
			{
				Panel retVal = null;
				IObject objTmp = Parent;
				while (objTmp != null)
				{
					if (objTmp is Panel)
					{
						retVal = (Panel)objTmp;
						break;
					}
					objTmp = objTmp.Parent;
				}
				
				if (retVal == null)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardSide boardSideOwner = this.BoardSideOwner;

					if (boardSideOwner != null)
					{
						// ok, we seem to be already removed from the BoardSide (e.g Undo remove/create case) 
						// try to get the panel matching this reference designator from the BoardSide.

						retVal = boardSideOwner.GetPanelFromFiducialPlacement(this.RefDesignator);

						// may be we got too few information by the server side (tecnet layer doesn't provide all information)
						// so enhance the available information here.
						if (retVal != null)
						{
							PanelMatrix matrixOwner = retVal.Parent as PanelMatrix;

							if (matrixOwner != null)
							{
								KeyValuePair<int, int> panelPos = matrixOwner.PanelInkSpotReferences.KeyFromValue(this.RefDesignator);

								// keep grid position when moving it to a new matrix
								retVal.MatrixRow = panelPos.Key;
								retVal.MatrixColumn = panelPos.Value;
							}
						}
					}

				}


				return retVal;
			}
		}
		
		///<summary>
		///This read only property recurses through the owning hierarchy until it reaches the owning Board Side object.
		///</summary>
		/// <value>Type: ProxyObj.BoardSide.</value>
		public BoardSide BoardSideOwner
		{
			//Returns the BoardSide this object belongs to.
			get
			{
				IObject objTmp = Parent;
				while (objTmp != null)
				{
					if (objTmp is BoardSide)
						return (BoardSide)objTmp;
					objTmp = objTmp.Parent;
				}
				return null;
			}
		}

		private void OnBusinessRuleCheckSetRefDesignator()
		{
			// reload the fiducial list with the new fiducial, because adding a fid placement 
			// can cause the rest of the fflist to update as well based on fid numbers.
			// (otherwise, it is better to cache this list than this extra request each time)
			if (this.Parent != null && this.Parent.Parent != null)
			{
				FiducialList fidList = this.Parent.Parent as FiducialList;
				if (fidList != null)
				{
					fidList.Reload();
					this.SessionInstance.RequiresReloadOnRollback(fidList);
				}
			}	

		}

		///<summary>
		///Specify UseMaxFieldOfView
		///</summary>
		/// <value>Type: Boolean.</value>
		[Obsolete("FiducialPlacement.UseMaxFieldOfView property was removed in SIPLACE Pro 11.1 (OIB 3.2)")]
		[DefaultValue(true)]
		[Documentation("Specify UseMaxFieldOfView")]
		[Model(true)]
		public System.Boolean UseMaxFieldOfView
		{
			get { return _fieldUseMaxFieldOfView; }
			set
			{
				// this implements the set(setter)
				//Validate against restrictions.
				if (_fieldUseMaxFieldOfView.Equals((System.Boolean) value))
					return;
				
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}

							GetChannel().set_UseMaxFieldOfView((int)this.OID_Long,(int)this.ParentId_Long,(int)ServerObjectId,(System.Boolean) value);

							
							RollbackManager.Set(_fieldUseMaxFieldOfView, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_UseMaxFieldOfView, this);
							
							
							_fieldUseMaxFieldOfView = (System.Boolean) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:bool UseMaxFieldOfView: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}

			}
		}

		
		//----------------------------------- WARNING -------------------------------------------
		//-- THIS SECTION WILL NEVER BE GENERATED, NEXT GENERATION WILL NOT DELETE THIS SECTION
		//----------------------------------- WARNING -------------------------------------------
		
		///<summary>
		///Takes over the custom properties from the loaded data object.
		///</summary>
		protected override void OnLoadData(ObjectBase dataObjectBase)
		{
			Contracts.Data.Business.Objects.FiducialPlacement typeData = dataObjectBase as Contracts.Data.Business.Objects.FiducialPlacement;
			if (typeData != null)
				_fieldUseMaxFieldOfView = typeData.UseMaxFieldOfView;
		}
		
		/// <internal>
		/// Handles update notifications of the custom properties
		/// </internal>
		internal override void OnCustomProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet)
		{
			switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int)
			{
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_UseMaxFieldOfView:
				_fieldUseMaxFieldOfView = (System.Boolean) packet.NewValue;
				break;
			}
		}
		
		/// <internal>
		/// Called when undoing an operation
		/// </internal>
		internal override object OnCustomUndo(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, object value)
		{
			switch(propertyId)
			{
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_UseMaxFieldOfView:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseMaxFieldOfView + "] Orig Value = [" + value + "].", "Undo");
				object tempfieldUseMaxFieldOfView = (System.Boolean) _fieldUseMaxFieldOfView;
				_fieldUseMaxFieldOfView = (System.Boolean) value;
				value = (System.Boolean) tempfieldUseMaxFieldOfView;
				break;
			}
			return (value);
		}
		
		///<summary>
		///Standard method. Do not edit... silly .net!
		///</summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			SetParentsAfterDeserialization();
		}
		
		///<summary>
		///Empty constructor for internal use only. This constructor will create a default new instance of the class and
		///initialize it with default values (usually empty). To initialize the object with values use the parameter filled
		///constructor.
		///</summary>
		/// <remarks>
		/// There is another version of this method that takes a Session parameter, otherwise the default Session (the
		/// first one created in the AppDomain) will be used.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialPlacement()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement()");
			
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		///<summary>
		///Empty constructor for internal use only. This constructor will create a default new instance of the class and
		///initialize it with default values (usually empty). To initialize the object with values use the parameter filled
		///constructor.
		///</summary>
		public FiducialPlacement(Session session) : base (session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement()");
			
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		////<summary>
		///Creates a new instance of the FiducialPlacement. Used when we have received information from an event about a new instance
		///that has been created on the server.
		/// </summary>
		internal FiducialPlacement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement data, IObject parent, Session session) : base(session)
		{
			SetParent(parent, true /*remove from old parent*/, true /*try to invalidate*/);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}


		////<summary>
		///Creates a new instance of the FiducialPlacement. Used when we have received information from an event about a new instance
		///that has been created on the server.
		///</summary>
		internal FiducialPlacement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false /*remove from old parent*/, true /*try to invalidate*/);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		///<summary>
		///Called when we are receiving notification of a new Object
		///</summary>
		internal FiducialPlacement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false /*remove from old parent*/, true /*try to invalidate*/);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialPlacement);
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}


		////<summary>
		///Creates a new instance of the FiducialPlacement. Used when we have received information from an event about a new instance
		///that has been created on the server.
		/// </summary>
		internal FiducialPlacement(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false /*remove from old parent*/, true /*try to invalidate*/);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialPlacement);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		internal override void LoadDataFromBase(ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement typeData = data as Contracts.Data.Business.Objects.FiducialPlacement;
			if (typeData != null)
				LoadData(typeData);
		}
		
		internal void LoadData(Contracts.Data.Business.Objects.FiducialPlacement data)
		{
			 //Wait until the object finishes loading!
			lock (LockObject)
			{
				if (IsLoaded && IsResourceObject)
					return;
					
				Logger.DoLog("Loading FiducialPlacement with OID: {0}", data.OID_Long);

				IsLoaded = false;

				// Since we split the lifecycle of our objects in stand-alone and dependent objects it could
				// happen, that our object was already created locally (dependent object) and is now transferred
				// to the stand-alone domain. In that case we already have our local instance with OID = -1 and
				// of course adapted the parent accordingly. But the server side has to create a new instance of this 
				// object, updates the parent, which will then create a OID = 100 e.g. but with the same parent. 
				// To detect this case we create a MapOids in the Session to map those OIDs. We will catch this
				// at the beginning of the LoadData, so that the object keeps the same OID.
				
			    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				SetOid(data.OID_Long);

				base.LoadData(data);

				SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

						this._fieldFiducialDesignator = data.FiducialDesignator;
				
						this._fieldPanelFid = data.PanelFid;
				
						this._fieldOmit = data.Omit;
				
						this._fieldLocalFid = data.LocalFid;
				
						this._fieldAngle = data.Angle;
				
						this._fieldPrintOnly = data.PrintOnly;
				
						this._fieldPositionTolerance = data.PositionTolerance;
				
						this._fieldPreselectForInitialPositionRecognition = data.PreselectForInitialPositionRecognition;
				
						this._fieldTeachPosition = data.TeachPosition;
				
						this._fieldRefDesignator = data.RefDesignator;
				
					this._fieldFiducialTypeId.SetOID(data.FiducialType_Long, SessionInstance);
					this._fieldFiducialType = null; // We don't want to preload so we keep it null until requested through the getter!
				
				if (IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialPlacement);

				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		
		///<summary>
		///Reloading this object to get updates
		///</summary>
		public override void Reload() //Overrides super
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement.Reload()");
			
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					
					Contracts.Data.Business.Objects.FiducialPlacement localData = GetChannel().Reload_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
					LoadData(localData);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		
		
		
		
		
		
		///<summary>
		///Name of the fiducial/inkspot, example: U0-TOP0
		///</summary>
		/// <value>Type: String.</value>
		[Documentation("The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.")]
		[RangeValue(50)]
		[Model(true)]
		[DefaultValue("")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.String FiducialDesignator
		{ 
			get { return _fieldFiducialDesignator; }
			set
			{
				//Validate against restrictions.
				if (_fieldFiducialDesignator.Equals((System.String) value))
					return;
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_FiducialDesignator_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.String) value);
							RollbackManager.Set(_fieldFiducialDesignator, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_FiducialDesignator, this);
							_fieldFiducialDesignator = (System.String) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:string FiducialDesignator: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
				
			}
		}
		///<summary>
		///True to assign a position to a panel fiducial.
		///</summary>
		/// <value>Type: Boolean.</value>
		[Documentation("If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Boolean PanelFid
		{ 
			get { return _fieldPanelFid; }
			set
			{
				//Validate against restrictions.
				if (_fieldPanelFid.Equals((System.Boolean) value))
					return;
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_PanelFid_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Boolean) value);
							RollbackManager.Set(_fieldPanelFid, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PanelFid, this);
							_fieldPanelFid = (System.Boolean) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:bool PanelFid: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
				
			}
		}
		///<summary>
		///True if the object will be skipped during placement process.
		///</summary>
		/// <value>Type: Boolean.</value>
		[Documentation("True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Boolean Omit
		{ 
			get { return _fieldOmit; }
			set
			{
				//Validate against restrictions.
				if (_fieldOmit.Equals((System.Boolean) value))
					return;
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_Omit_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Boolean) value);
							RollbackManager.Set(_fieldOmit, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_Omit, this);
							_fieldOmit = (System.Boolean) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
				
			}
		}
		///<summary>
		///True if Fid Placement is used for Local Fiducial
		///</summary>
		/// <value>Type: Boolean.</value>
		[Documentation("True indicates if a fiducial position is assigned to a local fiducial.  Default: False.")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Boolean LocalFid
		{ 
			get { return _fieldLocalFid; }
			set
			{
				//Validate against restrictions.
				if (_fieldLocalFid.Equals((System.Boolean) value))
					return;
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_LocalFid_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Boolean) value);
							RollbackManager.Set(_fieldLocalFid, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_LocalFid, this);
							_fieldLocalFid = (System.Boolean) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:bool LocalFid: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
				
			}
		}
		///<summary>
		///Angle as expressed in radians for offset purposes.
		///</summary>
		/// <value>Type: Double.</value>
		[Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
		[DefaultValue(0)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Double Angle
		{ 
			get { return _fieldAngle; }
			set
			{
				//Validate against restrictions.
				if (_fieldAngle.Equals((System.Double) value))
					return;
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_Angle_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Double) value);
							RollbackManager.Set(_fieldAngle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_Angle, this);
							_fieldAngle = (System.Double) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:double Angle: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
				
			}
		}
		///<summary>
		///True to assign a position to print only.
		///</summary>
		/// <value>Type: Boolean.</value>
		[Documentation("True indicates that fiducial is for printing purposes only.  Default: False")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Boolean PrintOnly
		{ 
			get { return _fieldPrintOnly; }
			set
			{
				//Validate against restrictions.
				if (_fieldPrintOnly.Equals((System.Boolean) value))
					return;
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_PrintOnly_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Boolean) value);
							RollbackManager.Set(_fieldPrintOnly, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PrintOnly, this);
							_fieldPrintOnly = (System.Boolean) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:bool PrintOnly: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
				
			}
		}
		///<summary>
		///Min 0.1mm  -  Max 5.0mm
		///</summary>
		/// <value>Type: Double.</value>
		[Documentation("Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.")]
		[RangeValue(0.1, 5.0)]
		[DefaultValue(1.5)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Double PositionTolerance
		{ 
			get { return _fieldPositionTolerance; }
			set
			{
				//Validate against restrictions.
				if (_fieldPositionTolerance.Equals((System.Double) value))
					return;
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_PositionTolerance_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Double) value);
							RollbackManager.Set(_fieldPositionTolerance, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PositionTolerance, this);
							_fieldPositionTolerance = (System.Double) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:double PositionTolerance: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
				
			}
		}
		///<summary>
		///Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).
		///</summary>
		/// <value>Type: Boolean.</value>
		[Documentation("Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Boolean PreselectForInitialPositionRecognition
		{ 
			get { return _fieldPreselectForInitialPositionRecognition; }
			set
			{
				//Validate against restrictions.
				if (_fieldPreselectForInitialPositionRecognition.Equals((System.Boolean) value))
					return;
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_PreselectForInitialPositionRecognition_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Boolean) value);
							RollbackManager.Set(_fieldPreselectForInitialPositionRecognition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition, this);
							_fieldPreselectForInitialPositionRecognition = (System.Boolean) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:bool PreselectForInitialPositionRecognition: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
				
			}
		}
		///<summary>
		///Gets the PlacementPositionReference
		///</summary>
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		[Lookup("PlacementPositionList")]
		[Model(false)]
		public System.String PlacementPositionReference
		{
			get 
			{
				//this implements the getter method
				System.String retVal = null; 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						retVal = GetChannel().get_PlacementPositionReference_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:string PlacementPositionReference: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			
			set
			{
				// Set the PlacementPositionReference
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_PlacementPositionReference_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:string PlacementPositionReference: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
			}
		}
		///<summary>
		///Gets the PlacementPositionList
		///</summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		[Model(false)]
		public System.String[] PlacementPositionList
		{
			get 
			{
				System.String[] retVal = null; 
				//this implements the getter method
				System.String[] conn = null;
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						conn = GetChannel().get_PlacementPositionList_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:string [] PlacementPositionList: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Convert the output values to what is exposed on the client side of the interlayer
				if(conn != null && retVal == null)
				{
					List<System.String> tmpList = new List<System.String>();
					foreach(System.String tmpObj in conn)
					{
						tmpList.Add(tmpObj);
					}
					retVal = tmpList.ToArray();
				}
				return retVal;
			}
		}
		///<summary>
		///returns the owner of the Fiducial (Board, Panel, -----)
		///</summary>
		/// <value>Type: String.</value>
		[Documentation("returns the owner of the Fiducial (Board, Panel, -----)")]
		[Model(false)]
		[DefaultValue("Board")]
		public System.String Assignment
		{ 
			get
			{
				System.String retVal = null; 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						System.String conn = GetChannel().get_Assignment_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:string Assignment: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
		}
		///<summary>
		///Specify the fiducial offset Y with respect to the Panel Owner&apos;s coordinate.
		///</summary>
		/// <value>Type: Double.</value>
		[Documentation("Specify the fiducial offset Y with respect to the Panel Owner's coordinate.")]
		[DefaultValue(0)]
		[Model(false)]
		[SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames",	MessageId = "double"), SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public double PanelOffsetY
		{ 
			get
			{
				double retVal = new System.Double(); 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						double conn = GetChannel().get_PanelOffsetY_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = (System.Double)conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:double PanelOffsetY: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			set
			{
				//Set the PanelOffsetY
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_PanelOffsetY_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Double) value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:double PanelOffsetY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
			}
		}
		///<summary>
		///Specify the fiducial offset X with respect to the Panel Owner&apos;s coordinate.
		///</summary>
		/// <value>Type: Double.</value>
		[Documentation("Specify the fiducial offset X with respect to the Panel Owner's coordinate.")]
		[DefaultValue(0)]
		[Model(false)]
		[SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames",	MessageId = "double"), SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public double PanelOffsetX
		{ 
			get
			{
				double retVal = new System.Double(); 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						double conn = GetChannel().get_PanelOffsetX_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = (System.Double)conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:double PanelOffsetX: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			set
			{
				//Set the PanelOffsetX
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_PanelOffsetX_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Double) value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:double PanelOffsetX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
			}
		}
		///<summary>
		///Returns whether the Panel Fiducial is a board inkspot (turnkey) in case the panel consists of several boards. Not to be used for Fiducials!
		///</summary>
		/// <value>Type: Boolean.</value>
		[Model(false)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifierContainsTypeName")]
		public bool IsBoardOrPanelInkspot
		{ 
			get
			{
				System.Boolean retVal = new System.Boolean(); 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						bool conn = GetChannel().get_IsBoardOrPanelInkspot_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = (System.Boolean)conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:bool IsBoardOrPanelInkspot: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			
		}
		///<summary>
		///Returns whether the fiducial position is defined as an inkspot. This is the case if the Fiducial Type is &lsquo;&lsquo;None&rsquo;&rsquo;.
		///</summary>
		/// <value>Type: Boolean.</value>
		[Model(false)]
		public bool IsInkspot
		{ 
			get
			{
				System.Boolean retVal = new System.Boolean(); 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						bool conn = GetChannel().get_IsInkspot_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = (System.Boolean)conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:bool IsInkspot: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			
		}
		///<summary>
		///Specify the fiducial offset X and update all related fiducials if this is an Inkspot on a Panel Matrix
		///</summary>
		/// <value>Type: Double.</value>
		[Documentation("Specify the fiducial offset X and update all related fiducials if this is an Inkspot on a Panel Matrix")]
		[DefaultValue(0)]
		[Model(false)]
		[SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames",	MessageId = "double"), SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public double OffsetX
		{ 
			get
			{
				double retVal = new System.Double(); 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						double conn = GetChannel().get_OffsetX_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = (System.Double)conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			set
			{
				//Set the OffsetX
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_OffsetX_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Double) value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
			}
		}
		///<summary>
		///Specify the fiducial offset Y and update all related fiducials if this is an Inkspot on a Panel Matrix
		///</summary>
		/// <value>Type: Double.</value>
		[Documentation("Specify the fiducial offset Y and update all related fiducials if this is an Inkspot on a Panel Matrix")]
		[DefaultValue(0)]
		[Model(false)]
		[SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames",	MessageId = "double"), SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public double OffsetY
		{ 
			get
			{
				double retVal = new System.Double(); 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						double conn = GetChannel().get_OffsetY_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = (System.Double)conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			set
			{
				//Set the OffsetY
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_OffsetY_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Double) value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
			}
		}
		///<summary>
		///Fiducial Type. Determines the geometrical type and size of the fiducial. The size determines how large an search area the placement system will create to detect this fiducial in the field of view. The Type &quot;None&quot; (no PR) is masking a fiducial position to be an inkspot.
		///</summary>
		/// <value>Type: ProxyBiz.FiducialType.</value>
		[Model(true)]
		public ProxyBiz.FiducialType FiducialType
		{ 
			get
			{
				//this implements the getter method
				try
				{
					if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
						_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
					
					return _fieldFiducialType;
				}
				catch (Exception ex)
				{
					Logger.DoLog("FiducialPlacement:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			
			set
			{
				//this implements the setter method
				if ((this._fieldFiducialType != null && (this._fieldFiducialType.Equals((ProxyObj.FiducialType) value))) || (!this._fieldFiducialTypeId.IsLoaded && value == null))
					return; // No change...
				ValidateObjectSessionInstances(value);
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							if (value != null)
							{
								GetChannel().set_FiducialTypeRef_Long(this.OID_Long,this.ParentId_Long,ServerObjectId, (System.Nullable<System.Int64>)value.OID_Long);
								RollbackManager.Set(FiducialType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_FiducialTypeRef, this);
								_fieldFiducialTypeId.SetOID(value.OID_Long, SessionInstance);
								_fieldFiducialType = (ProxyObj.FiducialType) value;
							}
							else
							{
								GetChannel().set_FiducialType_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,null);
								RollbackManager.Set(FiducialType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_FiducialTypeRef, this);
								_fieldFiducialTypeId.SetOID(0, SessionInstance);
								_fieldFiducialType = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
			}
		}
		///<summary>
		///Determines if the exact position of the fiducial  needs to be taught by the station software.
		///</summary>
		/// <value>Type: Boolean.</value>
		[Documentation("Determines if the exact position of the fiducial  needs to be taught by the station software.")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Boolean TeachPosition
		{ 
			get { return _fieldTeachPosition; }
			set
			{
				//Validate against restrictions.
				if (_fieldTeachPosition.Equals((System.Boolean) value))
					return;
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_TeachPosition_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Boolean) value);
							RollbackManager.Set(_fieldTeachPosition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_TeachPosition, this);
							_fieldTeachPosition = (System.Boolean) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:bool TeachPosition: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
				
			}
		}
		///<summary>
		///The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called &apos;Placement Position Reference&apos; in the Desk&apos;s user interface.
		///</summary>
		/// <value>Type: String.</value>
		[Model(true)]
		public System.String RefDesignator
		{ 
			get { return _fieldRefDesignator; }
			set
			{
				//Validate against restrictions.
				if (System.String.Equals(_fieldRefDesignator, (System.String) value))
					return;
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_RefDesignator_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.String) value);
							RollbackManager.Set(_fieldRefDesignator, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_RefDesignator, this);
							_fieldRefDesignator = (System.String) value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:string RefDesignator: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
				OnBusinessRuleCheckSetRefDesignator();
				
			}
		}
		///<summary>
		///Offset Y vector relative to the parent object in mm&apos;s.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		///</summary>
		/// <value>Type: Double.</value>
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[DefaultValue(0)]
		[Model(false)]
		[SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames",	MessageId = "double"), SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public double CalculatedOffsetY
		{ 
			get
			{
				double retVal = new System.Double(); 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						double conn = GetChannel().get_CalculatedOffsetY_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = (System.Double)conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:double CalculatedOffsetY: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			set
			{
				//Set the CalculatedOffsetY
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_CalculatedOffsetY_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Double) value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:double CalculatedOffsetY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
			}
		}
		///<summary>
		///Offset X vector relative to the parent object in mm&apos;s.  The x direction is parallel to the direction the board moves through the printer/placement machine.
		///</summary>
		/// <value>Type: Double.</value>
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[DefaultValue(0)]
		[Model(false)]
		[SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames",	MessageId = "double"), SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public double CalculatedOffsetX
		{ 
			get
			{
				double retVal = new System.Double(); 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						double conn = GetChannel().get_CalculatedOffsetX_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = (System.Double)conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:double CalculatedOffsetX: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			set
			{
				//Set the CalculatedOffsetX
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_CalculatedOffsetX_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Double) value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:double CalculatedOffsetX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
			}
		}
		
		///<summary>
		///Interpretation of the tolerance value.
		///</summary>
		[DefaultValue(FiducialPositionToleranceMode.UseFieldOfView)]
		[Documentation("Determines how the station will measure a fiducial: Default 'FieldOfView': the station will perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case there are other interfering structures near to the fiducial on the PCB it is possible to reduce the tolerance by setting the ToleranceMode to 'Limited'. In case position of fiducial is very inaccurate, the mode can be switched to 'Allow multiple measurement'. This will trigger a station running station software version 707 or higher to perform several measurements with the PCB camera to cover a larger area.")]
		[Model(false)]
		public FiducialPositionToleranceMode ToleranceMode
		{
			get
			{
				FiducialPositionToleranceMode retVal = FiducialPositionToleranceMode.Undefined; 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						FiducialPositionToleranceMode conn = (FiducialPositionToleranceMode)GetChannel().get_ToleranceMode_Int_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = (FiducialPositionToleranceMode)((Int64)conn);
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return retVal;
			}
			set
			{
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_ToleranceMode_Int_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(int) value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
			}
		}
		
		///<summary>
		///represents the PositionTolerance as in the base-app 
		///</summary>
		/// <value>Type: String.</value>
		[Model(false)]
		public System.String PositionToleranceExt
		{ 
			get
			{
				System.String retVal = null; 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						System.String conn = GetChannel().get_PositionToleranceExt_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:string PositionToleranceExt: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			set
			{
				//Set the PositionToleranceExt
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_PositionToleranceExt_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.String) value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:string PositionToleranceExt: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
			}
		}
		
		///<summary>
		///like the PositionToleranceExt, but as double fro the client. setting this value sets the CurrentUnit value to 'mm'
		///</summary>
		/// <value>Type: Double.</value>
		[Model(false)]
		[SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames",	MessageId = "double"), SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public double PositionToleranceExtdouble
		{ 
			get
			{
				double retVal = new System.Double(); 
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						
						double conn = GetChannel().get_PositionToleranceExtDouble_Long(this.OID_Long,this.ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						retVal = (System.Double)conn;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("FiducialPlacement:double PositionToleranceExtdouble: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return retVal;
			}

			
			set
			{
				//Set the PositionToleranceExtdouble
				using (var setterScope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_PositionToleranceExtDouble_Long(this.OID_Long,this.ParentId_Long,ServerObjectId,(System.Double) value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialPlacement:double PositionToleranceExtdouble: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					setterScope.Commit();
				}
				
			}
		}
		//Start of List of Association Methods
		
		
		///<summary>
		///This method is to be called by a parent after we have updated our parent.
		///</summary>
		protected override void OnUpdatedAssociation()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement.OnUpdatedAssociation()");
			
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					
					GetChannel().AssociationChanged_Int_Long(ServerObjectId,this.ParentId_Long,ServerObjectId,(int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("FiducialPlacement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		
		///<summary>
		///Proxy helper method
		///</summary>
		private Contracts.Service.Business.Objects.IFiducialPlacement GetChannel()
		{
			//Alwaysget our proper channel from the session!
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IFiducialPlacement>("IFiducialPlacement", SessionInstance);
		}

		/// <private/>
		object IProxy.GetProxy()
		{
			return(GetChannel());
		}
		
		/// <internal/>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			int aidInt = notificationCreate.AID_Int;
			
			//Process custom events, and add custom methods here!
			OnCustomProcessCreateNotification(notificationCreate);
		}
		

		/// <internal/>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			//Customer can check if one of the contained properties is about to be deleted and delete without
			//releasing the object.
			return (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid));
		}
		
		///<summary>
		///Called when we are receiving a notification about updated properties on this object.
		///</summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) //Overrides super
		{
			// codegen, used to process updatenotifications from the server
			
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_FiducialDesignator:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_FiducialDesignator, nVersion, ref _fieldFiducialDesignator, (System.String) packet.NewValue);
						break;
				
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PanelFid:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PanelFid, nVersion, ref _fieldPanelFid, (System.Boolean) packet.NewValue);
						break;
				
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_Omit:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_Omit, nVersion, ref _fieldOmit, (System.Boolean) packet.NewValue);
						break;
				
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_LocalFid:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_LocalFid, nVersion, ref _fieldLocalFid, (System.Boolean) packet.NewValue);
						break;
				
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_Angle:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_Angle, nVersion, ref _fieldAngle, (System.Double) packet.NewValue);
						break;
				
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PrintOnly:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PrintOnly, nVersion, ref _fieldPrintOnly, (System.Boolean) packet.NewValue);
						break;
				
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PositionTolerance:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PositionTolerance, nVersion, ref _fieldPositionTolerance, (System.Double) packet.NewValue);
						break;
				
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition, nVersion, ref _fieldPreselectForInitialPositionRecognition, (System.Boolean) packet.NewValue);
						break;
				
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_FiducialTypeRef:
						SetVersionAndUpdateReference<FiducialType>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_FiducialTypeRef, nVersion, ref _fieldFiducialType, this._fieldFiducialTypeId, (System.Int64) packet.NewValue);
						break;
				
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_TeachPosition:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_TeachPosition, nVersion, ref _fieldTeachPosition, (System.Boolean) packet.NewValue);
						break;
				
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_RefDesignator:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialPlacement_RefDesignator, nVersion, ref _fieldRefDesignator, (System.String) packet.NewValue);
						break;
				
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return(FindObject((long)nOid));
		}
		
		///<summary>
		///Finds an object.
		///</summary>
		public override IObject FindObject(long nOid)
		{
			IObject retVal = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement[{1}]:FindObject({0})", nOid, OID_Long);
			
			try
			{
				retVal = InternalFindObject(nOid);
				return(retVal);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement[{2}].FindObject({0}) found object type: {1}",nOid,retVal.GetType().Name,OID_Long);
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement[{1}].FindObject({0}) did not find Object",nOid,OID_Long);
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return(FindObjectDeep((long)nOid));
		}
		
		///<summary>
		///Searches recursivly to find a specified object.
		///</summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject retVal = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			
			try
			{
				retVal = InternalFindObjectDeep(nOid);
				return(retVal);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement[{2}].FindObjectDeep({0}) found object type: {1}",nOid,retVal.GetType().Name,OID_Long);
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement[{1}].FindObjectDeep({0}) did not find Object",nOid,OID_Long);
			}
		}

		///<summary>
		/// Returns all children.
		///</summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
		{
			

			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
				
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");				
				
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		///<summary>
		///Locate a child server object from this objects ServerObjectId. This method only works on the root of an owning hierarchy.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}
		
		///<summary>
		///Locate a child server object from this objects ServerObjectId. This method only works on the root of an owning hierarchy.
		///</summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retVal = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			
			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
				return(retVal);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement[{2}].FindServerObject({0}) found object type: {1}",nServerObjectId,retVal.GetType().Name,OID_Long);
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement[{1}].FindServerObject({0}) did not find Object",nServerObjectId,OID_Long);
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return(IsReferencedInHierarchy((long)nOid));
		}
		
		///<summary>
		///Used internally in the client API to validate owning hierarchy.
		///</summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool retVal = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			
			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
				return(retVal);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialPlacement[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid,retVal, OID_Long);
			}
		}

		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty data = operation[0];
			PropertyId propertyId = data.Id;
			object value = data.Value;
			switch (propertyId)
			{
			case PropertyId.FiducialPlacement_FiducialDesignator:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFiducialDesignator + "] Orig Value = [" + value + "].", "Undo");
				System.String tempFiducialDesignator = _fieldFiducialDesignator;
				_fieldFiducialDesignator = (System.String) value;
				value = (System.String) tempFiducialDesignator;
				break;
			
			case PropertyId.FiducialPlacement_PanelFid:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPanelFid + "] Orig Value = [" + value + "].", "Undo");
				object tempPanelFid = (System.Boolean) _fieldPanelFid;
				_fieldPanelFid = (System.Boolean) value;
				value = (System.Boolean) tempPanelFid;
				break;
			
			case PropertyId.FiducialPlacement_Omit:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOmit + "] Orig Value = [" + value + "].", "Undo");
				object tempOmit = (System.Boolean) _fieldOmit;
				_fieldOmit = (System.Boolean) value;
				value = (System.Boolean) tempOmit;
				break;
			
			case PropertyId.FiducialPlacement_LocalFid:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLocalFid + "] Orig Value = [" + value + "].", "Undo");
				object tempLocalFid = (System.Boolean) _fieldLocalFid;
				_fieldLocalFid = (System.Boolean) value;
				value = (System.Boolean) tempLocalFid;
				break;
			
			case PropertyId.FiducialPlacement_Angle:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + value + "].", "Undo");
				object tempAngle = (System.Double) _fieldAngle;
				_fieldAngle = (System.Double) value;
				value = (System.Double) tempAngle;
				break;
			
			case PropertyId.FiducialPlacement_PrintOnly:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPrintOnly + "] Orig Value = [" + value + "].", "Undo");
				object tempPrintOnly = (System.Boolean) _fieldPrintOnly;
				_fieldPrintOnly = (System.Boolean) value;
				value = (System.Boolean) tempPrintOnly;
				break;
			
			case PropertyId.FiducialPlacement_PositionTolerance:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPositionTolerance + "] Orig Value = [" + value + "].", "Undo");
				object tempPositionTolerance = (System.Double) _fieldPositionTolerance;
				_fieldPositionTolerance = (System.Double) value;
				value = (System.Double) tempPositionTolerance;
				break;
			
			case PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPreselectForInitialPositionRecognition + "] Orig Value = [" + value + "].", "Undo");
				object tempPreselectForInitialPositionRecognition = (System.Boolean) _fieldPreselectForInitialPositionRecognition;
				_fieldPreselectForInitialPositionRecognition = (System.Boolean) value;
				value = (System.Boolean) tempPreselectForInitialPositionRecognition;
				break;
			
			case PropertyId.FiducialPlacement_FiducialTypeRef:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFiducialType + "] Orig Value = [" + value + "].", "Undo");
				FiducialType tempFiducialType = (ProxyObj.FiducialType) _fieldFiducialType;
				_fieldFiducialType = (ProxyObj.FiducialType) value;
				if (_fieldFiducialType != null)
					_fieldFiducialTypeId.SetOID(_fieldFiducialType.OID_Long, SessionInstance);
				else
					_fieldFiducialTypeId.SetOID(0, SessionInstance);
				value = (ProxyObj.FiducialType) tempFiducialType;
				break;
			
			case PropertyId.FiducialPlacement_TeachPosition:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTeachPosition + "] Orig Value = [" + value + "].", "Undo");
				object tempTeachPosition = (System.Boolean) _fieldTeachPosition;
				_fieldTeachPosition = (System.Boolean) value;
				value = (System.Boolean) tempTeachPosition;
				break;
			
			case PropertyId.FiducialPlacement_RefDesignator:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRefDesignator + "] Orig Value = [" + value + "].", "Undo");
				System.String tempRefDesignator = _fieldRefDesignator;
				_fieldRefDesignator = (System.String) value;
				value = (System.String) tempRefDesignator;
				break;
			
			default:
				value = OnCustomUndo(propertyId, value);
				break;
			}
		}

		///<summary>
		///Used internally in the client API to find a particular Object within a child hierarchy.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return(InternalFindObject((long)nOid));
		}
		
		///<summary>
		///Used internally in the client API to find a particular Object within a child hierarchy.
		///</summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{				
				if (OID_Long == nOid)
					return(this);
					
				return(OnInternalFindObject(nOid));
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return(InternalFindObjectDeep((long)nOid));
		}
		
		///<summary>
		///Used internally in the client API to find a particular Object within a child hierarchy.
		///</summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject retVal = null;
				if (OID_Long == nOid)
					return(this);
								
				if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
					_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
				
				if (_fieldFiducialType != null)
				{
					if (_fieldFiducialType.OID_Long == nOid)
						return (_fieldFiducialType);
						
					//Based on the property type either cast the object ref to an IObject type or to an array of IObject
					//types, after which test each of the objects for being either the one we are looking for or if they contain
					//the object query being searched for.
					retVal = ((InternalIObject)_fieldFiducialType).InternalFindObjectDeep(nOid);
					if (retVal != null)
						return(retVal);
				}
					
				retVal = OnInternalFindObjectDeep(nOid);
				return(retVal);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return(InternalFindServerObject((long)nServerObjectId));
		}

		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				if (_fieldFiducialTypeId.IsLoaded && _fieldFiducialTypeId.OID == nServerObjectId)
				{
					if (_fieldFiducialType == null)
						_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
					
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFiducialType.ObjectType);
					return (_fieldFiducialType);
				}
				return(OnInternalFindServerObject(nServerObjectId));
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		///<summary>
		///Used internally in the client API to provide a list of all child server objects recursively.
		///</summary>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{				
			try
			{
				nHierarchyLevel++;
				
				if (!bOnlyIncludeLoaded && _fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
					_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
				
				if (_fieldFiducialType != null && _fieldFiducialType.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldFiducialType))
						dictServerObjects.Add(_fieldFiducialType, nHierarchyLevel);

					((InternalIObject)_fieldFiducialType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
					
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{			
			try
			{
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return(InternalIsReferencedInHierarchy((long)nOid));
		}
		
		/// <internal/>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{			
			try
			{
				if (OID_Long == nOid)
					return(true);
								
								
				if (_fieldFiducialType != null)
				{
					if (_fieldFiducialType.OID_Long == nOid)
						return(true);
										
					//Based on the property type either cast the object ref to an IObject types or to an array of IObject
					//	types, after which test each of the objects for being either the one we are looking for or if they contain
					//the object query being searched for.	
					if (((InternalIObject)_fieldFiducialType).InternalIsReferencedInHierarchy(nOid))
						return(true);
				}
 				
				return(OnInternalIsReferencedInHierarchy(nOid));
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialPlacement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
