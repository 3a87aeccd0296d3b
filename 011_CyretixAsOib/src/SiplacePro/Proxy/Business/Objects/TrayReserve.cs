namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Proxy.ComInterop;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Delegates;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	using Cyretix.As.Oib.Common.Proxy.Logging;

	using AssociationId = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;
	using ProxyException = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ProxyException;

	/// <summary>
	/// An entity that tracks the usage of Feeder Trays in a SIPLACE Pro system.
	/// </summary>
#if !PocketPCCF && !WindowsCE
	[Serializable]
#endif
	public sealed partial class TrayReserve : NonServerObjectBase, IReserve, IObject, IDeserializationCallback, IProxy, IUndo
	{
		#region Constructors
		#region Deprecated OverloadedConstructor with Out Angle 
		/// <summary>
		/// Initializes a new instance of the TrayReserve class.
		/// </summary>
		/// <param name="nID">Identifies type equipment for download purposes.  For internal use.</param>
		/// <param name="objType">Use TypeRef object property to link to a live 'type' object (e.g., IStationType for H_or_P_ToolType).</param>
		/// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)</param>
		/// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)</param>
		/// <param name="bComponentIsFixed">True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.</param>
		/// <param name="nCycleTime">Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.</param>
		/// <param name="nHeadWaitTime">Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.</param>
		/// <deprecated>This constructor only works when connecting to one SPI adapter. Please use TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session) if you are connecting to more than one adapter. </deprecated>
		[Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayReserve(
			Nullable<int> nID,
			TrayReserveType objType,
			Nullable<double> dOffsetX,
			Nullable<double> dOffsetY,
			Nullable<bool> bComponentIsFixed,
			Nullable<int> nCycleTime,
			Nullable<int> nHeadWaitTime)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TrayReserve(nID,objType==null?0:objType.OID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
			}
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				int retryCount = 0;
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
							SiplacePro.Contracts.Data.Business.Objects.TrayReserve newTrayReserve = new SiplacePro.Contracts.Data.Business.Objects.TrayReserve();
							if (nID.HasValue)
							{
								newTrayReserve.ID = nID.Value;
							}
							if (objType != null)
							{
								newTrayReserve.Type = objType.OID;
							}
							if (dOffsetX.HasValue)
							{
								newTrayReserve.OffsetX = dOffsetX.Value;
							}
							if (dOffsetY.HasValue)
							{
								newTrayReserve.OffsetY = dOffsetY.Value;
							}
							if (bComponentIsFixed.HasValue)
							{
								newTrayReserve.ComponentIsFixed = bComponentIsFixed.Value;
							}
							if (nCycleTime.HasValue)
							{
								newTrayReserve.CycleTime = nCycleTime.Value;
							}
							if (nHeadWaitTime.HasValue)
							{
								newTrayReserve.HeadWaitTime = nHeadWaitTime.Value;
							}
							this.LoadData(this.GetChannel().CreateWithInitialData(newTrayReserve));
							this.SessionInstance.IsServiceAlive = true;
							break;

						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // end while
				scope.Commit();
			}
		}

		/// <summary>
		/// Initializes a new instance of the TrayReserve class.
		/// </summary>
		/// <param name="nID">Identifies type equipment for download purposes.  For internal use.</param>
		/// <param name="objType">Use TypeRef object property to link to a live 'type' object (e.g., IStationType for H_or_P_ToolType).</param>
		/// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)</param>
		/// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)</param>
		/// <param name="bComponentIsFixed">True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.</param>
		/// <param name="nCycleTime">Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.</param>
		/// <param name="nHeadWaitTime">Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.</param>
		/// <param name="session">Session Instance for multiple connections support.</param>
		public TrayReserve(
			Nullable<int> nID,
			TrayReserveType objType,
			Nullable<double> dOffsetX,
			Nullable<double> dOffsetY,
			Nullable<bool> bComponentIsFixed,
			Nullable<int> nCycleTime,
			Nullable<int> nHeadWaitTime,
			ProxyArch.Objects.Session session):base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TrayReserve(nID,objType==null?0:objType.OID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
			}
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				int retryCount = 0;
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
							SiplacePro.Contracts.Data.Business.Objects.TrayReserve newTrayReserve = new SiplacePro.Contracts.Data.Business.Objects.TrayReserve();
							if (nID.HasValue)
							{
								newTrayReserve.ID = nID.Value;
							}
							if (objType != null)
							{
								newTrayReserve.Type = objType.OID;
							}
							if (dOffsetX.HasValue)
							{
								newTrayReserve.OffsetX = dOffsetX.Value;
							}
							if (dOffsetY.HasValue)
							{
								newTrayReserve.OffsetY = dOffsetY.Value;
							}
							if (bComponentIsFixed.HasValue)
							{
								newTrayReserve.ComponentIsFixed = bComponentIsFixed.Value;
							}
							if (nCycleTime.HasValue)
							{
								newTrayReserve.CycleTime = nCycleTime.Value;
							}
							if (nHeadWaitTime.HasValue)
							{
								newTrayReserve.HeadWaitTime = nHeadWaitTime.Value;
							}
							this.LoadData(this.GetChannel().CreateWithInitialData(newTrayReserve));
							this.SessionInstance.IsServiceAlive = true;
							break;

						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // end while
				scope.Commit();
			} 
		}
		#endregion Deprecated OverloadedConstructor with Out Angle 
		#region Deprecated OverloadedConstructor with Unused Angle 

		/// <summary>
		/// Initializes a new instance of the TrayReserve class.
		/// </summary>
		/// <param name="nID">Identifies type equipment for download purposes.  For internal use.</param>
		/// <param name="objType">Use TypeRef object property to link to a live 'type' object (e.g., IStationType for H_or_P_ToolType).</param>
		/// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)</param>
		/// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)</param>
		/// <param name="bComponentIsFixed">True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.</param>
		/// <param name="nCycleTime">Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.</param>
		/// <param name="nHeadWaitTime">Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.</param>
		/// <param name="dAngle">Read only Angle in Degrees of the Reserve</param>
		/// <deprecated>This constructor only works when connecting to one SPI adapter. Please use TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter. </deprecated>
		[Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayReserve(
			Nullable<int> nID,
			TrayReserveType objType,
			Nullable<double> dOffsetX,
			Nullable<double> dOffsetY,
			Nullable<bool> bComponentIsFixed,
			Nullable<int> nCycleTime,
			Nullable<int> nHeadWaitTime,
			Nullable<double> dAngle)
			:this( nID, objType, dOffsetX, dOffsetY, bComponentIsFixed, nCycleTime, nHeadWaitTime )
		{ 	
		}	
		/// <summary>
		/// Initializes a new instance of the TrayReserve class.
		/// </summary>
		/// <param name="nID">Identifies type equipment for download purposes.  For internal use.</param>
		/// <param name="objType">Use TypeRef object property to link to a live 'type' object (e.g., IStationType for H_or_P_ToolType).</param>
		/// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)</param>
		/// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)</param>
		/// <param name="bComponentIsFixed">True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.</param>
		/// <param name="nCycleTime">Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.</param>
		/// <param name="nHeadWaitTime">Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.</param>
		/// <param name="dAngle">Read only Angle in Degrees of the Reserve</param>
		/// <param name="session">Session Instance for multiple connections support.</param>
		public TrayReserve(
			Nullable<int> nID,
			TrayReserveType objType,
			Nullable<double> dOffsetX,
			Nullable<double> dOffsetY,
			Nullable<bool> bComponentIsFixed,
			Nullable<int> nCycleTime,
			Nullable<int> nHeadWaitTime,
			Nullable<double> dAngle,
			ProxyArch.Objects.Session session)
			:this(nID, objType, dOffsetX, dOffsetY, bComponentIsFixed, nCycleTime, nHeadWaitTime, session)
		{
		}		
		#endregion Deprecated OverloadedConstructor with Unused Angle 

		#region Angle Property
		[Documentation("This Property is not used.")]
		[DefaultValue(0d)]
		[Obsolete("This Property is not used.")]
		public double AngleDegrees
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		[Documentation("This Property is not used.")]
		[DefaultValue(0d)]
		[Obsolete("This Property is not used.")]
		public double Angle
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
		#endregion Angle Property
		#endregion Constructors

		#region Business Rule Hook Methods
		private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
		{
			// added so we won't get the File already Used error
			_fieldOffsetX = dX;
			_fieldOffsetY = dY;
			// Declare that the tray reserve tree must be reloaded if save fails since the setup One One
			// is also saving the tree.
			this.SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnPutFeederOffsetBusinessRuleCheck(FeederOffset pFeederOffset)
		{
			// reload is needed as the tray feeder has to know
			// - the source feeder
			// - and the index in the feeder 
			// so that pickup optimizations do not mix up
			this.BusinessRuleReload();
		}

		private void OnSetVirtualOffsetVectorBusinessRuleCheck(double dX, double dY)
		{
			// added so we won't get the File already Used error
			_fieldOffsetX = dX;
			_fieldOffsetY = dY;
			// Declare that the tray reserve tree must be reloaded if save fails since the setup One One
			// is also saving the tree.
			this.SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnSetVirtualOffsetVectorXBusinessRuleCheck(double dX)
		{
			// added so we won't get the File already Used error
			_fieldOffsetX = dX;
			// Declare that the tray reserve tree must be reloaded if save fails since the setup One One
			// is also saving the tree.
			this.SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnSetVirtualOffsetVectorYBusinessRuleCheck(double dY)
		{
			// added so we won't get the File already Used error
			_fieldOffsetY = dY;
			// Declare that the tray reserve tree must be reloaded if save fails since the setup One One
			// is also saving the tree.
			this.SessionInstance.RequiresReloadOnRollback(this);
		}

		private bool OnAssignComponentAndOffsetBusinessRuleCheck(bool proxyReturn, Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
		{
			this.BusinessRuleReload();
			return proxyReturn;
		}

		private void OnBusinessRuleCheckSetComponentObject()
		{
			this.BusinessRuleReload();
		}
		#endregion Business Rule Hook Methods

		#region Custom

		// Please add any custom properties, methods and events to this region that you don't want to be overwritten by the next generation cycle.
		// This region is used for the Proxy only.
		#endregion Custom
	}
}
