using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using GenArch=Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using GenBiz=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyBiz=Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
 
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region ComponentPackage

#if DEBUG
	[Serializable, SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"), DebuggerDisplay("OID = {OID_Long}: {UserText}")]
#else
	[Serializable, SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
#endif
	public sealed class ComponentPackage : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Private fields

		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldOffsetZ;
		private double _fieldAngle;
		private double _fieldToleranceX = 0.5;
		private double _fieldToleranceY = 0.5;
		private double _fieldToleranceZ = 0.5;
		private double _fieldToleranceAngle = 30;
		private IFeederType _fieldDefaultFeederType;
		private double _fieldOffsetFiducialX;
		private double _fieldOffsetFiducialY;
		private readonly Coupler _fieldFiducialTypeId = new Coupler();
		private FiducialType _fieldFiducialType;
		private DictionaryProxy<int, string> _fieldComments;
		private ListProxy<ExternalLink> _fieldExternalLinks;
		private double _fieldOffsetBarcodeFiducialX;
		private double _fieldOffsetBarcodeFiducialY;
		private readonly Coupler _fieldBarcodeFiducialTypeId = new Coupler();
		private FiducialType _fieldBarcodeFiducialType;
		private int _fieldBulkFeederXParameterIndex;
		private bool _fieldCustomWaitingTime;
		private int _fieldXFeederTravelProfile = 1;
		private int _fieldPitch;
		private int _fieldWaitTime;

		#endregion

		#region Properties

		#region AngleDegrees

		/// <summary>
		/// Assign the angle of rotation (degrees)
		/// </summary>
		/// <returns>double</returns>
		[DefaultValue(default(double)), Documentation("Assign the angle of rotation (degrees)")]
		public double AngleDegrees
		{
			get { return (Globals.RADTODEG * Angle);}
			set { Angle = (value * Globals.DEGTORAD); }
		}
		#endregion

		#region OffsetX

		/// <summary>
		/// Use this property to adjust the x coordinate from which a component will be picked up in a feeder (X is the direction of board travel). 
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(-999.999, 999.999), DefaultValue(0), Documentation("Use this property to adjust the x coordinate from which a component will be picked up in a feeder (X is the direction of board travel).  Values set in this property will  overwrite values set in IFeederOffset's ComponentLocationX property."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double OffsetX
		{
			[DebuggerStepThrough]
			get { return _fieldOffsetX; }
			set
			{
				if (_fieldOffsetX.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_OffsetX_Long(OID_Long, value);
									RollbackManager.Set(_fieldOffsetX, PropertyId.ComponentPackage_OffsetX, this);
									_fieldOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region OffsetY

		/// <summary>
		/// Use this property to adjust the y coordinate from which a component will be picked up in a feeder (Y is perpendicular to the direction of board travel). 
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(-999.999, 999.999), DefaultValue(0), Documentation("Use this property to adjust the y coordinate from which a component will be picked up in a feeder (Y is perpendicular to the direction of board travel).  Values set in this property will overwrite values set in IFeederOffset's ComponentLocationY property"), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double OffsetY
		{
			[DebuggerStepThrough]
			get { return _fieldOffsetY; }
			set
			{
				if (_fieldOffsetY.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_OffsetY_Long(OID_Long, value);
									RollbackManager.Set(_fieldOffsetY, PropertyId.ComponentPackage_OffsetY, this);
									_fieldOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region OffsetZ

		/// <summary>
		/// Use this property to adjust the Z coordinate (height) from which a component will be picked up in a feeder.
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(-999.999, 999.999), DefaultValue(0), Documentation("Use this property to adjust the Z coordinate (height) from which a component will be picked up in a feeder.  Values set in this property will overwrite values set in IFeederOffset's ComponentLocationZ property"), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZ
		{
			[DebuggerStepThrough]
			get { return _fieldOffsetZ; }
			set
			{
				if (_fieldOffsetZ.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_OffsetZ_Long(OID_Long, value);
									RollbackManager.Set(_fieldOffsetZ, PropertyId.ComponentPackage_OffsetZ, this);
									_fieldOffsetZ = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double OffsetZ: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region Angle

		/// <summary>
		/// Angle as expressed in radians to adjust for the component's angle in a feeder. Default: 0.0.
		/// </summary>
		/// <returns>double</returns>
		[DefaultValue(0), Documentation("Angle as expressed in radians to adjust for the component's angle in a feeder. Default: 0.0.   Note: Values set in this property will overwrite values set in IFeederOffset's Angle property."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double Angle
		{
			[DebuggerStepThrough]
			get { return _fieldAngle; }
			set
			{
				if (_fieldAngle.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_Angle_Long(OID_Long, value);
									RollbackManager.Set(_fieldAngle, PropertyId.ComponentPackage_Angle, this);
									_fieldAngle = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double Angle: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region ToleranceX

		/// <summary>
		/// Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the x axis (direction of board travel).  Values set in this property will overwrite those in IFeederOffset's PackXTolerance.
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(0.001, 350), DefaultValue(0.5), Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the x axis (direction of board travel).  Values set in this property will overwrite those in IFeederOffset's PackXTolerance."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceX
		{
			[DebuggerStepThrough]
			get { return _fieldToleranceX; }
			set
			{
				if (_fieldToleranceX.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_ToleranceX_Long(OID_Long, value);
									RollbackManager.Set(_fieldToleranceX, PropertyId.ComponentPackage_ToleranceX, this);
									_fieldToleranceX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double ToleranceX: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region ToleranceY

		/// <summary>
		/// Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the y axis (perpendicular to the direction of board travel).  Values set in this property will overwrite those in IFeederOffset's PackYTolerance.
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(0.001, 350), DefaultValue(0.5), Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the y axis (perpendicular to the direction of board travel).  Values set in this property will overwrite those in IFeederOffset's PackYTolerance."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceY
		{
			[DebuggerStepThrough]
			get { return _fieldToleranceY; }
			set
			{
				if (_fieldToleranceY.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_ToleranceY_Long(OID_Long, value);
									RollbackManager.Set(_fieldToleranceY, PropertyId.ComponentPackage_ToleranceY, this);
									_fieldToleranceY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double ToleranceY: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region ToleranceZ

		/// <summary>
		/// Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the z axis.
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(0.001, 350), DefaultValue(0.5), Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the z axis."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceZ
		{
			[DebuggerStepThrough]
			get { return _fieldToleranceZ; }
			set
			{
				if (_fieldToleranceZ.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_ToleranceZ_Long(OID_Long, value);
									RollbackManager.Set(_fieldToleranceZ, PropertyId.ComponentPackage_ToleranceZ, this);
									_fieldToleranceZ = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double ToleranceZ: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region ToleranceAngle

		/// <summary>
		/// Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system.  Values set in this property will overwrite those in IFeederOffset's PackAngleTolerance.Note:  Only PackAngleTolerance (IFeederOffeset) and this property work with degrees rather than radians.
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(0.01, 35), DefaultValue(30), Documentation("Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system.  Values set in this property will overwrite those in IFeederOffset's PackAngleTolerance.Note:  Only PackAngleTolerance (IFeederOffeset) and this property work with degrees rather than radians."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceAngle
		{
			[DebuggerStepThrough]
			get { return _fieldToleranceAngle; }
			set
			{
				if (_fieldToleranceAngle.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_ToleranceAngle_Long(OID_Long, value);
									RollbackManager.Set(_fieldToleranceAngle, PropertyId.ComponentPackage_ToleranceAngle, this);
									_fieldToleranceAngle = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double ToleranceAngle: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion

		#region DefaultFeederType

		/// <summary>
		/// Default FeederType: Can hold a TrayFeederType, MatrixTrayFeederType, LinearFeederType, TapeFeederType
		/// </summary>
		/// <returns>IFeederType</returns>

		[Documentation("Default FeederType: Can hold a TrayFeederType, MatrixTrayFeederType, LinearFeederType, TapeFeederType"), TypeConverter(typeof(ExpandableObjectConverter)), Model(true), PropertyStereoType(PropertyType.Reference)]
		public IFeederType DefaultFeederType
		{
			get 
			{
				return _fieldDefaultFeederType;
			}
			set
			{
				if (_fieldDefaultFeederType != null && _fieldDefaultFeederType.Equals(value)) return;
				ValidateObjectSessionInstances(value);

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									if (_fieldDefaultFeederType != null && _fieldDefaultFeederType != value)
									{
										((ObjectBase)_fieldDefaultFeederType).RemoveFromSubObjectCacheAndSetParentNull();
									}
									if(value != null)
									{
										GetChannel().set_DefaultFeederType_Long(OID_Long, value.OID_Long);
										RollbackManager.Set(_fieldDefaultFeederType, PropertyId.ComponentPackage_DefaultFeederType, this);
										_fieldDefaultFeederType = value;
										((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
										((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
									}
									else
									{
										GetChannel().set_DefaultFeederType_Long(OID_Long, null);
										RollbackManager.Set(_fieldDefaultFeederType, PropertyId.ComponentPackage_DefaultFeederType, this);
										_fieldDefaultFeederType = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}							
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:ProxyBizi.IFeederType DefaultFeederType: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion

		#region OffsetFiducialX

		/// <summary>
		/// Offset Vector X of optional fiducial measured from Pickup point.
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(0, 100), DefaultValue(0), Documentation("Offset Vector X of optional fiducial measured from Pickup point."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double OffsetFiducialX
		{
			[DebuggerStepThrough]
			get { return _fieldOffsetFiducialX; }
			set
			{
				if (_fieldOffsetFiducialX.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_OffsetFiducialX_Long(OID_Long, value);
									RollbackManager.Set(_fieldOffsetFiducialX, PropertyId.ComponentPackage_OffsetFiducialX, this);
									_fieldOffsetFiducialX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double OffsetFiducialX: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region OffsetFiducialY

		/// <summary>
		/// Offset Vector Y of optional fiducial measured from Pickup point.
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(0, 100), DefaultValue(0), Documentation("Offset Vector Y of optional fiducial measured from Pickup point."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double OffsetFiducialY
		{
			[DebuggerStepThrough]
			get { return _fieldOffsetFiducialY; }
			set
			{
				if (_fieldOffsetFiducialY.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_OffsetFiducialY_Long(OID_Long, value);
									RollbackManager.Set(_fieldOffsetFiducialY, PropertyId.ComponentPackage_OffsetFiducialY, this);
									_fieldOffsetFiducialY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double OffsetFiducialY: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region FiducialType

		/// <summary>
		/// Pointer to optional fiducial.
		/// </summary>
		/// <returns>FiducialType</returns>
		[Documentation("Pointer to optional fiducial."), TypeConverter(typeof(ExpandableObjectConverter)), SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"), DefaultValue((string)null), Model(true), PropertyStereoType(PropertyType.Coupler)]
		public FiducialType FiducialType
		{
			get
			{
				try
				{
					if(_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
					{
						_fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
					}
					return _fieldFiducialType;
				}
				catch (Exception e)
				{
					Logger.DoLog("ComponentPackage:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			set
			{
				if ((_fieldFiducialType != null && _fieldFiducialType.Equals(value)) || (!_fieldFiducialTypeId.IsLoaded && value == null)) return;
				ValidateObjectSessionInstances(value);

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
						
								else
								{
									if(value != null)
									{
										GetChannel().set_FiducialTypeRef_Long(OID_Long, value.OID_Long);
										_fieldFiducialTypeId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldFiducialType, PropertyId.ComponentPackage_FiducialTypeRef, this);
										_fieldFiducialType = value;
									}
									else
									{
										GetChannel().set_FiducialType_Long(OID_Long, null);
										_fieldFiducialTypeId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldFiducialType, PropertyId.ComponentPackage_FiducialTypeRef, this);
										_fieldFiducialType = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region Comments

		/// <summary>
		/// Comments
		/// </summary>
		/// <returns>Hashtable</returns>
		[Documentation("Comments"), TypeConverter(typeof(ExpandableObjectConverter)), Model(true), CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1), CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2), PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
			get { return _fieldComments; }
		}

		#endregion

		#region ExternalLinks

		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		/// <returns>ListProxy<ExternalLink></returns>
		[Documentation("Collection which contains references to external documents."), TypeConverter(typeof(ExpandableObjectConverter)), Model(true), CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1), PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get { return _fieldExternalLinks; }
		}

		#endregion
		
		#region OffsetBarcodeFiducialX

		/// <summary>
		/// Offset Vector X of optional barcode fiducial measured from pickup point.
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(-500, 500), DefaultValue(0), Documentation("Offset Vector X of optional barcode fiducial measured from pickup point."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double OffsetBarcodeFiducialX
		{
			[DebuggerStepThrough]
			get { return _fieldOffsetBarcodeFiducialX; }
			set
			{
				if (_fieldOffsetBarcodeFiducialX.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_OffsetBarcodeFiducialX_Long(OID_Long, value);
									RollbackManager.Set(_fieldOffsetBarcodeFiducialX, PropertyId.ComponentPackage_OffsetBarcodeFiducialX, this);
									_fieldOffsetBarcodeFiducialX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double OffsetBarcodeFiducialX: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region OffsetBarcodeFiducialY

		/// <summary>
		/// Offset Vector Y of optional barcode fiducial measured from pickup point.
		/// </summary>
		/// <returns>double</returns>
		[RangeValue(-500, 500), DefaultValue(0), Documentation("Offset Vector Y of optional barcode fiducial measured from pickup point."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double OffsetBarcodeFiducialY
		{
			[DebuggerStepThrough]
			get { return _fieldOffsetBarcodeFiducialY; }
			set
			{
				if (_fieldOffsetBarcodeFiducialY.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_OffsetBarcodeFiducialY_Long(OID_Long, value);
									RollbackManager.Set(_fieldOffsetBarcodeFiducialY, PropertyId.ComponentPackage_OffsetBarcodeFiducialY, this);
									_fieldOffsetBarcodeFiducialY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:double OffsetBarcodeFiducialY: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region BarcodeFiducialType

		/// <summary>
		/// Reference to the optional barcode fiducial type.
		/// </summary>
		/// <returns>FiducialType</returns>
		[Documentation("Reference to the optional barcode fiducial type."), TypeConverter(typeof(ExpandableObjectConverter)), SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"), DefaultValue((string)null), Model(true), PropertyStereoType(PropertyType.Coupler)]
		public FiducialType BarcodeFiducialType
		{
			get
			{
				try
				{
					if(_fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
					{
						_fieldBarcodeFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
					}
					return _fieldBarcodeFiducialType;
				}
				catch (Exception e)
				{
					Logger.DoLog("ComponentPackage:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			set
			{
				if ((_fieldBarcodeFiducialType != null && _fieldBarcodeFiducialType.Equals(value)) || (!_fieldBarcodeFiducialTypeId.IsLoaded && value == null)) return;
				ValidateObjectSessionInstances(value);

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
						
								else
								{
									if(value != null)
									{
										GetChannel().set_BarcodeFiducialTypeRef_Long(OID_Long, value.OID_Long);
										_fieldBarcodeFiducialTypeId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldBarcodeFiducialType, PropertyId.ComponentPackage_BarcodeFiducialTypeRef, this);
										_fieldBarcodeFiducialType = value;
									}
									else
									{
										GetChannel().set_BarcodeFiducialType_Long(OID_Long, null);
										_fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldBarcodeFiducialType, PropertyId.ComponentPackage_BarcodeFiducialTypeRef, this);
										_fieldBarcodeFiducialType = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region BulkFeederXParameterIndex

		/// <summary>
		/// Index of the handling data set which should be used in case of a Bulk Feeder X.
		/// </summary>
		/// <returns>int</returns>
		[RangeValue(0, 100), DefaultValue(default(int)), Documentation("Index of the handling data set which should be used in case of a Bulk Feeder X."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public int BulkFeederXParameterIndex
		{
			[DebuggerStepThrough]
			get { return _fieldBulkFeederXParameterIndex; }
			set
			{
				if (_fieldBulkFeederXParameterIndex.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_BulkFeederXParameterIndex_Long(OID_Long, value);
									RollbackManager.Set(_fieldBulkFeederXParameterIndex, PropertyId.ComponentPackage_BulkFeederXParameterIndex, this);
									_fieldBulkFeederXParameterIndex = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:int BulkFeederXParameterIndex: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region CustomWaitingTime

		/// <summary>
		/// Specifies if the waiting time value is customized (always true for linear reserves, optionally on tape reserves)
		/// </summary>
		/// <returns>bool</returns>
		[DefaultValue(default(bool)), Documentation("Specifies if the waiting time value is customized (always true for linear reserves, optionally on tape reserves)"), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public bool CustomWaitingTime
		{
			[DebuggerStepThrough]
			get { return _fieldCustomWaitingTime; }
			set
			{
				if (_fieldCustomWaitingTime.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_CustomWaitingTime_Long(OID_Long, value);
									RollbackManager.Set(_fieldCustomWaitingTime, PropertyId.ComponentPackage_CustomWaitingTime, this);
									_fieldCustomWaitingTime = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:bool CustomWaitingTime: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region XFeederTravelProfile

		/// <returns>int</returns>
		[RangeValue(1, 1000), DefaultValue(1), Documentation(""), Model(true)]
		public int XFeederTravelProfile
		{
			[DebuggerStepThrough]
			get { return _fieldXFeederTravelProfile; }
			set
			{
				if (_fieldXFeederTravelProfile.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_XFeederTravelProfile_Long(OID_Long, value);
									RollbackManager.Set(_fieldXFeederTravelProfile, PropertyId.ComponentPackage_XFeederTravelProfile, this);
									_fieldXFeederTravelProfile = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:int XFeederTravelProfile: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region Pitch

		/// <summary>
		/// Pitch (spacing between successive components).
		/// </summary>
		/// <returns>int</returns>
		[DefaultValue(default(int)), Documentation("Pitch (spacing between successive components)."), Model(true)]
		public int Pitch
		{
			[DebuggerStepThrough]
			get { return _fieldPitch; }
			set
			{
				if (_fieldPitch.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_Pitch_Long(OID_Long, value);
									RollbackManager.Set(_fieldPitch, PropertyId.ComponentPackage_Pitch, this);
									_fieldPitch = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:int Pitch: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region UseDefaultWaitTime

		/// <returns>bool</returns>
		[Model(false)]
		public bool UseDefaultWaitTime
		{
			get 
			{
				var value = false;

				if (SessionInstance != null)
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									value = GetChannel().get_UseDefaultWaitTime_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:bool UseDefaultWaitTime: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return value;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_UseDefaultWaitTime_Long(OID_Long, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:bool UseDefaultWaitTime: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		
		#region WaitTime

		/// <summary>
		/// Time (in ms) the Head is waiting for the component to be available for pick up. Values set in this property will  overwrite values set in IFeederOffset's WaitTime property.  Default = 0.
		/// </summary>
		/// <returns>int</returns>
		[DefaultValue(default(int)), Documentation("Time (in ms) the Head is waiting for the component to be available for pick up. Values set in this property will  overwrite values set in IFeederOffset's WaitTime property.  Default = 0."), Model(true), PropertyStereoType(PropertyType.Primitive)]
		public int WaitTime
		{
			[DebuggerStepThrough]
			get { return _fieldWaitTime; }
			set
			{
				if (_fieldWaitTime.Equals(value)) return;
			
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().set_WaitTime_Long(OID_Long, value);
									RollbackManager.Set(_fieldWaitTime, PropertyId.ComponentPackage_WaitTime, this);
									_fieldWaitTime = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ComponentPackage:int WaitTime: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		#endregion

		#region Constructors


		/// <summary>
		///  Used to create a new ComponentPackage server object, via a SessionInstance parameter, to support connecting to 2 or more PAR servers.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPackage() : base()
		{
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var attemptCounter = 0;
				lock (LockObject)
				{
					while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
							}
							else
							{
								var folderOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID_Long;
								LoadData(GetChannel().CreateFromFolder_Long(folderOid));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ComponentPackage(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		///  Used to create a new ComponentPackage server object, via a SessionInstance parameter, to support connecting to 2 or more PAR servers.
		/// </summary>
		/// <param name="folder">the folder where this object should be placed</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPackageProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPackage(Folder folder) : base()
		{
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var attemptCounter = 0;
				lock (LockObject)
				{
					while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		///  Used to create a new ComponentPackage server object, via a SessionInstance parameter, to support connecting to 2 or more PAR servers.
		/// </summary>
		/// <param name="strName">strName</param>
		/// <param name="strUserText">strUserText</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPackage(string strName, string strUserText) : base()
		{
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var attemptCounter = 0;
				lock (LockObject)
				{
					while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
							}
							else
							{
								var folderOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID_Long;
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ComponentPackage(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		///  Used to create a new ComponentPackage server object, via a SessionInstance parameter, to support connecting to 2 or more PAR servers.
		/// </summary>
		/// <param name="folder">the folder where this object should be placed</param>
		/// <param name="strName">strName</param>
		/// <param name="strUserText">strUserText</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPackage(Folder folder, string strName, string strUserText) : base()
		{
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var attemptCounter = 0;
				lock (LockObject)
				{
					while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		///  Used to create a new ComponentPackage server object, via a SessionInstance parameter, to support connecting to 2 or more PAR servers.
		/// </summary>
		/// <param name="folder">the folder where this object should be placed</param>
		/// <param name="strName">strName</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPackage(Folder folder, string strName) : base()
		{
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var attemptCounter = 0;
				lock (LockObject)
				{
					while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}


		/// <summary>
		///  Used to create a new ComponentPackage server object, via a SessionInstance parameter, to support connecting to 2 or more PAR servers.
		/// </summary>
		public ComponentPackage(ProxyArch.Objects.Session session) : base(session)
		{
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var attemptCounter = 0;
				lock (LockObject)
				{
					while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
							}
							else
							{
								var folderOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID_Long;
								LoadData(GetChannel().CreateFromFolder_Long(folderOid));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ComponentPackage(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		///  Used to create a new ComponentPackage server object, via a SessionInstance parameter, to support connecting to 2 or more PAR servers.
		/// </summary>
		/// <param name="folder">the folder where this object should be placed</param>
		public ComponentPackage(Folder folder, ProxyArch.Objects.Session session) : base(session)
		{
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var attemptCounter = 0;
				lock (LockObject)
				{
					while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		///  Used to create a new ComponentPackage server object, via a SessionInstance parameter, to support connecting to 2 or more PAR servers.
		/// </summary>
		/// <param name="strName">strName</param>
		/// <param name="strUserText">strUserText</param>
		public ComponentPackage(string strName, string strUserText, ProxyArch.Objects.Session session) : base(session)
		{
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var attemptCounter = 0;
				lock (LockObject)
				{
					while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
							}
							else
							{
								var folderOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID_Long;
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ComponentPackage(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		///  Used to create a new ComponentPackage server object, via a SessionInstance parameter, to support connecting to 2 or more PAR servers.
		/// </summary>
		/// <param name="folder">the folder where this object should be placed</param>
		/// <param name="strName">strName</param>
		/// <param name="strUserText">strUserText</param>
		public ComponentPackage(Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session) : base(session)
		{
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var attemptCounter = 0;
				lock (LockObject)
				{
					while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		///  Used to create a new ComponentPackage server object, via a SessionInstance parameter, to support connecting to 2 or more PAR servers.
		/// </summary>
		/// <param name="folder">the folder where this object should be placed</param>
		/// <param name="strName">strName</param>
		public ComponentPackage(Folder folder, string strName, ProxyArch.Objects.Session session) : base(session)
		{
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var attemptCounter = 0;
				lock (LockObject)
				{
					while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}


		internal ComponentPackage(long nOid, ProxyArch.Objects.Session session) : base(session)
		{
			Load(nOid);
		}

		internal ComponentPackage(string strPath, ProxyArch.Objects.Session session) : base(session)
		{
			Load(strPath);
		}

		internal ComponentPackage(GenBiz.ComponentPackage data, ProxyArch.Objects.Session session) : base(session)
		{
			LoadData(data);
		}

		internal ComponentPackage(GenArch.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session)
		{
			LoadData((GenBiz.ComponentPackage)data);
		}

		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
		{
			var objectsFromOids = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

			Dictionary<long, GenBiz.ComponentPackage> dataDictionary = null;

			foreach (var id in idsOfObjects)
			{
				if (session.ObjectCache.GetServerObject(id) is ComponentPackage sessionObject)
				{
					objectsFromOids.Add(id, sessionObject);
				}
			}

			foreach (var itemToRemove in objectsFromOids)
			{
				idsOfObjects.Remove(itemToRemove.Key);
			}

			if (idsOfObjects.Count == 0) return objectsFromOids;

			var attemptCounter = 0;
			while (attemptCounter < session.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!session.IsServiceAlive && !session.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(session, ref attemptCounter);
					}
					else
					{
						dataDictionary = SessionManager.GetChannel<IComponentPackage>("IComponentPackage", session).LoadMultiple(idsOfObjects);
						session.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, session);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, session);
				}
				catch (Exception e)
				{
					Logger.DoLog("ComponentPackage.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}

			if (dataDictionary != null)
			{
				foreach (var data in dataDictionary)
				{
					if (data.Value == null) continue;
					var obj = new ComponentPackage(data.Value, session);
					objectsFromOids.Add(data.Key, obj);
				}
			}
			return objectsFromOids;
		}
		#endregion
		#region Private methods

		private void Load(long nOid)
		{
			var attemptCounter = 0;
			lock (LockObject)
			{
				while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
						}
						else
						{
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("ComponentPackage.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		private void Load(string strPath)
		{
			var attemptCounter = 0;
			lock (LockObject)
			{
				while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
						}
						else
						{
							LoadData(GetChannel().LoadNi(strPath));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("ComponentPackage.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		internal override void LoadDataFromBase(GenArch.ObjectBase data)
		{
			if (data is GenBiz.ComponentPackage componentPackageData)
			{
				LoadData(componentPackageData);
			}
		}

		internal void LoadData(GenBiz.ComponentPackage data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading ComponentPackage with OID: {0}", data.OID_Long);
				if (IsLoaded && IsResourceObject) return;
				IsLoaded = false;
				if (data.OID_Long < 0) // If we get a Temp OID load the Value from our list of Map OIDs
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				_fieldAngle = data.Angle;
				_fieldToleranceX = data.ToleranceX;
				_fieldToleranceY = data.ToleranceY;
				_fieldToleranceZ = data.ToleranceZ;
				_fieldToleranceAngle = data.ToleranceAngle;
				_fieldOffsetFiducialX = data.OffsetFiducialX;
				_fieldOffsetFiducialY = data.OffsetFiducialY;
				_fieldOffsetBarcodeFiducialX = data.OffsetBarcodeFiducialX;
				_fieldOffsetBarcodeFiducialY = data.OffsetBarcodeFiducialY;
				_fieldBulkFeederXParameterIndex = data.BulkFeederXParameterIndex;
				_fieldCustomWaitingTime = data.CustomWaitingTime;
				_fieldXFeederTravelProfile = data.XFeederTravelProfile;
				_fieldPitch = data.Pitch;
				_fieldWaitTime = data.WaitTime;
				
				if (data.DefaultFeederType != null)
				{
					if(data.DefaultFeederType.ObjectType_Int == 39) // ObjectStereotype.LinearFeederType
					{
						_fieldDefaultFeederType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<GenBiz.LinearFeederType, ProxyBiz.LinearFeederType>(SessionInstance, (GenBiz.LinearFeederType)data.DefaultFeederType);
					}
					if(data.DefaultFeederType.ObjectType_Int == 28) // ObjectStereotype.MatrixTrayFeederType
					{
						_fieldDefaultFeederType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<GenBiz.MatrixTrayFeederType, ProxyBiz.MatrixTrayFeederType>(SessionInstance, (GenBiz.MatrixTrayFeederType)data.DefaultFeederType);
					}
					if(data.DefaultFeederType.ObjectType_Int == 36) // ObjectStereotype.TapeFeederType
					{
						_fieldDefaultFeederType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<GenBiz.TapeFeederType, ProxyBiz.TapeFeederType>(SessionInstance, (GenBiz.TapeFeederType)data.DefaultFeederType);
					}
					if(data.DefaultFeederType.ObjectType_Int == 33) // ObjectStereotype.TrayFeederType
					{
						_fieldDefaultFeederType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<GenBiz.TrayFeederType, ProxyBiz.TrayFeederType>(SessionInstance, (GenBiz.TrayFeederType)data.DefaultFeederType);
					}
					if(data.DefaultFeederType.ObjectType_Int == 369) // ObjectStereotype.ProcessingFeederType
					{
						_fieldDefaultFeederType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<GenBiz.ProcessingFeederType, ProxyBiz.ProcessingFeederType>(SessionInstance, (GenBiz.ProcessingFeederType)data.DefaultFeederType);
					}
				}
				else
				{
					_fieldDefaultFeederType = null;
				}
				
				_fieldFiducialTypeId.SetOID(data.FiducialType_Long, SessionInstance);
				_fieldFiducialType = null;
				
				if(_fieldComments == null)
				{
					var isUsedAsKey = new List<bool> {false};
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, isUsedAsKey);
					}
					else
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.ComponentPackage_m_spComments, false, isUsedAsKey);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
						
					}
		
					if (data.Comments_CR_Long != null) // New object, no old data to compare
					{
						foreach (var item in data.Comments_CR_Long) // New collection record, add dictionary item
						{
							_fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
						}
					}
				}
				else // If it exists it already has the new data values, so compare and add/remove any new/deleted Kvps in the Dictionary
				{
					if (data.Comments_CR_Long != null)
					{
						var keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
						foreach (var item in data.Comments_CR_Long) // New collection record, add dictionary item
						{
							if (!_fieldComments.ContainsCollectionRecord(item.Key, item.Value.Key))
							{
								if (_fieldComments.ContainsKey(item.Key))
								{
									// if there is a key, but a different collection record, remove it and add it back in with the new collection record
									_fieldComments.RemoveInternal(item.Key);
									keysToBeRemoved.Remove(item.Key);
								}
								_fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
							}
						}
		
						foreach (var keyToBeRemoved in keysToBeRemoved)
						{
							_fieldComments.RemoveInternal(keyToBeRemoved);
						}
					}
					else // Have to clear the Dictionary cause no collection records, so remove all Kvps
					{
						_fieldComments.ClearInternal();
					}
				}
				
				if(_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.ComponentPackage_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
						
					}
		
					if (data.ExternalLinks != null)
					{
						foreach (var item in data.ExternalLinks)
						{
							var itemProxy = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<GenBiz.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.ComponentPackage_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(itemProxy, -1);
						}
					}
				}
				else if(data.ExternalLinks != null)
				{
					var itemsToBeUpdated = CollectionHelper.GetNewIndexesAndObjects<GenBiz.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
					var syncOrderedList = new List<ExternalLink>(data.ExternalLinks.Count);
					var index = 0;
					foreach(var item in data.ExternalLinks)
					{
						ExternalLink itemProxy = null;
						if (itemsToBeUpdated.ContainsKey(index))
						{
							itemProxy = itemsToBeUpdated[index];
							itemProxy.LoadData(item);
						}
						else
						{
							itemProxy = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<GenBiz.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.ComponentPackage_m_spExternalLinks, false);
						}
						syncOrderedList.Add(itemProxy);
						index++;
					}
					_fieldExternalLinks.SyncInternal(syncOrderedList);
				}
				else
				{
					_fieldExternalLinks.ClearInternal();
				}
				
				_fieldBarcodeFiducialTypeId.SetOID(data.BarcodeFiducialType_Long, SessionInstance);
				_fieldBarcodeFiducialType = null;
				
				UpdateObjectType(ObjectType.ComponentPackage);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)
				{
					var dataObj = GetChannel().LoadNi_Long(OID_Long);
					LoadData(dataObj);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		public override void Reload()
		{
			var attemptCounter = 0;
			lock (LockObject)
			{
				while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
						}
						else
						{
							var dataObj = GetChannel().LoadNi_Long(OID_Long);
							LoadData(dataObj);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("ComponentPackage.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			var collectionRecord = -1L;
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					collectionRecord = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value); ;
				}
				transactionScope.Commit();
			}
			return collectionRecord;

		}
		
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			var collectionRecord = -1L;
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
				}
				transactionScope.Commit();
			}
			return collectionRecord;
		}
		
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			var collectionRecord = -1L;
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().CommentsClear_Long(OID_Long);
				}
				transactionScope.Commit();
			}
			return collectionRecord;
		}
		
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			var collectionRecord = -1L;
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
				}
				transactionScope.Commit();
			}
			return collectionRecord;

		}
		
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			var collectionRecord = -1L;
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
				}
				transactionScope.Commit();
			}
			return collectionRecord;
		}
		
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			var collectionRecord = -1L;
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksClear_Long(OID_Long);
				}
				transactionScope.Commit();
			}
			return collectionRecord;
		}

		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			var collectionRecord = -1L;
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
				}
				transactionScope.Commit();
			}
			return collectionRecord;
		}
		
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			var collectionRecord = -1L;
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
				}
				transactionScope.Commit();
			}
			return collectionRecord;
		}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Initializes the component using the HandlingData and packing Data from the given Feeder type.
		/// </summary>
		/// <param name="ifeederType">the Feeder type to use for the initialization.</param>
		public void InitializeWith(IFeederType ifeederType)
		{ 
			try
			{	
				var OID_Long_ifeederType = ((ObjectBase)ifeederType).OID_Long;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().InitializeWith_Long(OID_Long, OID_Long_ifeederType);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
						}
					}
					transactionScope.Commit();
				}
				//Evaluate BusinessRules after the Operation Call
				OnInitializeWithBusinessRuleCheck(ifeederType);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.InitializeWith(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Copies the data from the Package'sPitch, WaitTime and AdjustHandlingData properties to these properties.
		/// </summary>
		/// <param name="ifeederType">the Feeder type to use for the copy.</param>
		public void CopyDefaults(IFeederType ifeederType)
		{ 
			try
			{	
				var OID_Long_ifeederType = ((ObjectBase)ifeederType).OID_Long;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var attemptCounter = 0;
					lock (LockObject)
					{
						while (attemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCounter);
								}
								else
								{
									GetChannel().CopyDefaults_Long(OID_Long, OID_Long_ifeederType);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, ex, SessionInstance);
							}
						}
					}
					transactionScope.Commit();
				}
				//Evaluate BusinessRules after the Operation Call
				OnCopyDefaultsBusinessRuleCheck(ifeederType);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.CopyDefaults(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the reserve type of the default feeder type, if it is a tape or linear feeder type.
		/// </summary>
		public IReserveType ToReserveType()
		{
			if (DefaultFeederType is TapeFeederType)
			{
				return ((TapeFeederType)DefaultFeederType).ToReserveType();
			}
			if (DefaultFeederType is LinearFeederType)
			{
				return ((LinearFeederType)DefaultFeederType).ToReserveType();
			}
			return null;
		}

		private IComponentPackage GetChannel()
		{
			return SessionManager.GetChannel<IComponentPackage>("IComponentPackage", SessionInstance);
		}

		object IProxy.GetProxy() { return GetChannel(); }

		#endregion

		#region Business Rule Validation Methods
		#region OnInitializeWithBusinessRuleCheck method
		private void OnInitializeWithBusinessRuleCheck(IFeederType ifeederType)
		{
			BusinessRuleReload();
		}
		#endregion
		#region OnCopyDefaultsBusinessRuleCheck method
		private void OnCopyDefaultsBusinessRuleCheck(IFeederType ifeederType)
		{
			BusinessRuleReload();
		}
		#endregion
		#endregion

		#region IDeserializationCallback Members

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Notifications

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.ComponentPackage_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ComponentPackage_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;

				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if(_fieldDefaultFeederType != null && ((IObject)_fieldDefaultFeederType).OID_Long == nDeleteSubObjectOid)
			{
				if(ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
				}
				_fieldDefaultFeederType = null;
				return true;
			}
			if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

			if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (var notification in notificationUpdate.Packets)
			{
				var versionFromServer = notification.Version;
				switch ((PropertyId)notification.PropertyId_Int)
				{
					case PropertyId.ComponentPackage_OffsetX:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetX, versionFromServer, ref _fieldOffsetX, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetY:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetY, versionFromServer, ref _fieldOffsetY, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetZ:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetZ, versionFromServer, ref _fieldOffsetZ, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_Angle:
						SetVersionAndUpdate(PropertyId.ComponentPackage_Angle, versionFromServer, ref _fieldAngle, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceX:
						SetVersionAndUpdate(PropertyId.ComponentPackage_ToleranceX, versionFromServer, ref _fieldToleranceX, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceY:
						SetVersionAndUpdate(PropertyId.ComponentPackage_ToleranceY, versionFromServer, ref _fieldToleranceY, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceZ:
						SetVersionAndUpdate(PropertyId.ComponentPackage_ToleranceZ, versionFromServer, ref _fieldToleranceZ, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceAngle:
						SetVersionAndUpdate(PropertyId.ComponentPackage_ToleranceAngle, versionFromServer, ref _fieldToleranceAngle, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_DefaultFeederType:
						SetVersionAndUpdateInterface(PropertyId.ComponentPackage_DefaultFeederType, versionFromServer, ref _fieldDefaultFeederType, (long)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetFiducialX:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetFiducialX, versionFromServer, ref _fieldOffsetFiducialX, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetFiducialY:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetFiducialY, versionFromServer, ref _fieldOffsetFiducialY, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_FiducialTypeRef:
						SetVersionAndUpdateReference(PropertyId.ComponentPackage_FiducialTypeRef, versionFromServer, ref _fieldFiducialType, _fieldFiducialTypeId, (long)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetBarcodeFiducialX:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetBarcodeFiducialX, versionFromServer, ref _fieldOffsetBarcodeFiducialX, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetBarcodeFiducialY:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetBarcodeFiducialY, versionFromServer, ref _fieldOffsetBarcodeFiducialY, (double)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_BarcodeFiducialTypeRef:
						SetVersionAndUpdateReference(PropertyId.ComponentPackage_BarcodeFiducialTypeRef, versionFromServer, ref _fieldBarcodeFiducialType, _fieldBarcodeFiducialTypeId, (long)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_BulkFeederXParameterIndex:
						SetVersionAndUpdate(PropertyId.ComponentPackage_BulkFeederXParameterIndex, versionFromServer, ref _fieldBulkFeederXParameterIndex, (int)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_CustomWaitingTime:
						SetVersionAndUpdate(PropertyId.ComponentPackage_CustomWaitingTime, versionFromServer, ref _fieldCustomWaitingTime, (bool)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_XFeederTravelProfile:
						SetVersionAndUpdate(PropertyId.ComponentPackage_XFeederTravelProfile, versionFromServer, ref _fieldXFeederTravelProfile, (int)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_Pitch:
						SetVersionAndUpdate(PropertyId.ComponentPackage_Pitch, versionFromServer, ref _fieldPitch, (int)notification.NewValue);
						break;
					case PropertyId.ComponentPackage_WaitTime:
						SetVersionAndUpdate(PropertyId.ComponentPackage_WaitTime, versionFromServer, ref _fieldWaitTime, (int)notification.NewValue);
						break;

					default:
						OnCustomProcessUpdateNotification(notification);
						break;
				}
			} 
		}

		#endregion

		#region Internal FindObject

		/// <summary>
		/// Returns the Server or Client Object based on a given OID.
		/// The search occurs only between Server or Client Objects
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Returns the Server or Client Object based on a given OID.
		/// The search occurs only between Server or Client Objects
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject foundObject = null;
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());

			try
			{
				foundObject = InternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(foundObject != null)
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
			}
		}
		#endregion

		#region FindObjectDeep

		/// <summary>
		/// Returns the Server or Client Object based on a given OID using an Object instance on a Client.
		/// This means that this method could search between temporary ObjectBase instances or Server or Client Objects.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Returns the Server or Client Object based on a given OID using an Object instance on a Client.
		/// This means that this method could search between temporary ObjectBase instances or Server or Client Objects.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

			try
			{
				foundObject = InternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
			}
		}
		#endregion

		#region GetChildServerObjects

		/// <summary>
		/// Returns the Server Objects in the current object hierarchy.
		/// A dictionary with references to all Server Object is pushed into the method includeing all Server Object currently located in the Client Objects. 
		/// This is Object is also added to the Dictionary (if it is a Server Object and the Flag bOnlyIncludeLoaded = false).
		/// </summary>
		/// /// <param name="bOnlyIncludeLoaded">true = only loaded Server Objects are included in the returned dictionary, false = all children are included</param>
		/// /// <param name="nHierarchyLevel">needs always be initialized to 0, the value is used internally to increase the counter</param>
		/// /// <param name="dictServerObjects">the dictionary that will get all loaded (bOnlyIncludeLoaded==true) or all (bOnlyIncludeLoaded==false) Server Objects</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if(dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}
		#endregion

		#region GetChildSubObjects

		/// <summary>
		/// Returns the childs to build up a object tree.
		/// </summary>
		/// <param name="childObjects">the list of the direct childern</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if(childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region FindServerObject

		/// <summary>
		/// Returns the Server Object based on a given OID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Returns the Server Object based on a given OID.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());

			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
			}
		}
		#endregion

		#region IsReferencedInHierarchy

		/// <summary>
		/// Checks if an object is referenced in the hierarchy of this object.
		/// The search is performed only between Server or Client Objects and no temporary Objects.
		/// </summary>
		/// <param name="nOid">the OID  to search for</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Checks if an object is referenced in the hierarchy of this object.
		/// The search is performed only between Server or Client Objects and no temporary Objects.
		/// </summary>
		/// <param name="nOid">the OID  to search for</param>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bReferenced = false;
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());

			try
			{
				bReferenced = InternalIsReferencedInHierarchy(nOid);
				return bReferenced;
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, ToString());
			}
		}
		#endregion

		#region IUndo Members

		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty property = operation[0];
			PropertyId nPropertyId = property.Id;
			object value = property.Value;
			switch (nPropertyId)
			{
				case PropertyId.ComponentPackage_OffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
					double OffsetXTmp = _fieldOffsetX;
					_fieldOffsetX = (double)value;
					value = OffsetXTmp;
					break;
				case PropertyId.ComponentPackage_OffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
					double OffsetYTmp = _fieldOffsetY;
					_fieldOffsetY = (double)value;
					value = OffsetYTmp;
					break;
				case PropertyId.ComponentPackage_OffsetZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + value + "].", "Undo");
					double OffsetZTmp = _fieldOffsetZ;
					_fieldOffsetZ = (double)value;
					value = OffsetZTmp;
					break;
				case PropertyId.ComponentPackage_Angle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldAngle + "] Orig Value = [" + value + "].", "Undo");
					double AngleTmp = _fieldAngle;
					_fieldAngle = (double)value;
					value = AngleTmp;
					break;
				case PropertyId.ComponentPackage_ToleranceX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldToleranceX + "] Orig Value = [" + value + "].", "Undo");
					double ToleranceXTmp = _fieldToleranceX;
					_fieldToleranceX = (double)value;
					value = ToleranceXTmp;
					break;
				case PropertyId.ComponentPackage_ToleranceY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldToleranceY + "] Orig Value = [" + value + "].", "Undo");
					double ToleranceYTmp = _fieldToleranceY;
					_fieldToleranceY = (double)value;
					value = ToleranceYTmp;
					break;
				case PropertyId.ComponentPackage_ToleranceZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldToleranceZ + "] Orig Value = [" + value + "].", "Undo");
					double ToleranceZTmp = _fieldToleranceZ;
					_fieldToleranceZ = (double)value;
					value = ToleranceZTmp;
					break;
				case PropertyId.ComponentPackage_ToleranceAngle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldToleranceAngle + "] Orig Value = [" + value + "].", "Undo");
					double ToleranceAngleTmp = _fieldToleranceAngle;
					_fieldToleranceAngle = (double)value;
					value = ToleranceAngleTmp;
					break;
				case PropertyId.ComponentPackage_DefaultFeederType:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldDefaultFeederType + "] Orig Value = [" + value + "].", "Undo");
					if (_fieldDefaultFeederType != null && _fieldDefaultFeederType != (IFeederType)value)
					{
						((ObjectBase)_fieldDefaultFeederType).RemoveFromSubObjectCacheAndSetParentNull();
					}
					IFeederType DefaultFeederTypeTmp = _fieldDefaultFeederType;
					_fieldDefaultFeederType = (IFeederType)value;
					if (_fieldDefaultFeederType != null)
					{
						((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
						((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
					}
					value = DefaultFeederTypeTmp;
					break;
				case PropertyId.ComponentPackage_OffsetFiducialX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetFiducialX + "] Orig Value = [" + value + "].", "Undo");
					double OffsetFiducialXTmp = _fieldOffsetFiducialX;
					_fieldOffsetFiducialX = (double)value;
					value = OffsetFiducialXTmp;
					break;
				case PropertyId.ComponentPackage_OffsetFiducialY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetFiducialY + "] Orig Value = [" + value + "].", "Undo");
					double OffsetFiducialYTmp = _fieldOffsetFiducialY;
					_fieldOffsetFiducialY = (double)value;
					value = OffsetFiducialYTmp;
					break;
				case PropertyId.ComponentPackage_FiducialTypeRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldFiducialType + "] Orig Value = [" + value + "].", "Undo");
					FiducialType FiducialTypeTmp = _fieldFiducialType;
					_fieldFiducialType = (FiducialType)value;
					if (_fieldFiducialType != null)
					{
						_fieldFiducialTypeId.SetOID(_fieldFiducialType.OID_Long, SessionInstance);
					}
					else
					{
						_fieldFiducialTypeId.SetOID(0, SessionInstance);
					}
					value = FiducialTypeTmp;
					break;
				case PropertyId.ComponentPackage_OffsetBarcodeFiducialX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetBarcodeFiducialX + "] Orig Value = [" + value + "].", "Undo");
					double OffsetBarcodeFiducialXTmp = _fieldOffsetBarcodeFiducialX;
					_fieldOffsetBarcodeFiducialX = (double)value;
					value = OffsetBarcodeFiducialXTmp;
					break;
				case PropertyId.ComponentPackage_OffsetBarcodeFiducialY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetBarcodeFiducialY + "] Orig Value = [" + value + "].", "Undo");
					double OffsetBarcodeFiducialYTmp = _fieldOffsetBarcodeFiducialY;
					_fieldOffsetBarcodeFiducialY = (double)value;
					value = OffsetBarcodeFiducialYTmp;
					break;
				case PropertyId.ComponentPackage_BarcodeFiducialTypeRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldBarcodeFiducialType + "] Orig Value = [" + value + "].", "Undo");
					FiducialType BarcodeFiducialTypeTmp = _fieldBarcodeFiducialType;
					_fieldBarcodeFiducialType = (FiducialType)value;
					if (_fieldBarcodeFiducialType != null)
					{
						_fieldBarcodeFiducialTypeId.SetOID(_fieldBarcodeFiducialType.OID_Long, SessionInstance);
					}
					else
					{
						_fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
					}
					value = BarcodeFiducialTypeTmp;
					break;
				case PropertyId.ComponentPackage_BulkFeederXParameterIndex:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldBulkFeederXParameterIndex + "] Orig Value = [" + value + "].", "Undo");
					int BulkFeederXParameterIndexTmp = _fieldBulkFeederXParameterIndex;
					_fieldBulkFeederXParameterIndex = (int)value;
					value = BulkFeederXParameterIndexTmp;
					break;
				case PropertyId.ComponentPackage_CustomWaitingTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldCustomWaitingTime + "] Orig Value = [" + value + "].", "Undo");
					bool CustomWaitingTimeTmp = _fieldCustomWaitingTime;
					_fieldCustomWaitingTime = (bool)value;
					value = CustomWaitingTimeTmp;
					break;
				case PropertyId.ComponentPackage_XFeederTravelProfile:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldXFeederTravelProfile + "] Orig Value = [" + value + "].", "Undo");
					int XFeederTravelProfileTmp = _fieldXFeederTravelProfile;
					_fieldXFeederTravelProfile = (int)value;
					value = XFeederTravelProfileTmp;
					break;
				case PropertyId.ComponentPackage_Pitch:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldPitch + "] Orig Value = [" + value + "].", "Undo");
					int PitchTmp = _fieldPitch;
					_fieldPitch = (int)value;
					value = PitchTmp;
					break;
				case PropertyId.ComponentPackage_WaitTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldWaitTime + "] Orig Value = [" + value + "].", "Undo");
					int WaitTimeTmp = _fieldWaitTime;
					_fieldWaitTime = (int)value;
					value = WaitTimeTmp;
					break;

				default:
					value = OnCustomUndo(nPropertyId, value);
					break;
			}
			property.Value = value;
		}
		#endregion
		#region Proxy InternalMethod implementations

		/// <summary>
		/// Returns the Server or Client Object based on a given OID.
		/// The search occurs only between Server or Client Objects
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Returns the Server or Client Object based on a given OID.
		/// The search occurs only between Server or Client Objects
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if(OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the Server or Client Object based on a given OID using an Object instance on a Client.
		/// This means that this method could search between temporary ObjectBase instances or Server or Client Objects.
		/// </summary>

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Returns the Server or Client Object based on a given OID using an Object instance on a Client.
		/// This means that this method could search between temporary ObjectBase instances or Server or Client Objects.
		/// </summary>

		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject foundObject = null;
				if(OID_Long == nOid) return this;
				if(_fieldDefaultFeederType != null)
				{
					if(_fieldDefaultFeederType.OID_Long == nOid)
						return _fieldDefaultFeederType;
					foundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
					if(foundObject != null) return foundObject;
				}
				if(_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
				{
					_fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
				}
				if(_fieldFiducialType != null)
				{
					if(_fieldFiducialType.OID_Long == nOid)
						return _fieldFiducialType;
					foundObject = ((InternalIObject)_fieldFiducialType).InternalFindObjectDeep(nOid);
					if(foundObject != null) return foundObject;
				}
				if(_fieldComments != null)
				{
					if(_fieldComments.OID_Long == nOid)
						return _fieldComments;
					foundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if(foundObject != null) return foundObject;
				}
				if(_fieldExternalLinks != null)
				{
					if(_fieldExternalLinks.OID_Long == nOid)
						return _fieldExternalLinks;
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if(foundObject != null) return foundObject;
				}
				if(_fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
				{
					_fieldBarcodeFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
				}
				if(_fieldBarcodeFiducialType != null)
				{
					if(_fieldBarcodeFiducialType.OID_Long == nOid)
						return _fieldBarcodeFiducialType;
					foundObject = ((InternalIObject)_fieldBarcodeFiducialType).InternalFindObjectDeep(nOid);
					if(foundObject != null) return foundObject;
				}
		
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the Server Object based on a given OID.
		/// </summary>

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Returns the Server Object based on a given OID.
		/// </summary>

		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject foundObject = null;
				if(OID_Long == nServerObjectId) return this;
				if(_fieldDefaultFeederType != null)
				{
					foundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
					if(foundObject != null) return foundObject;
				}
				if(_fieldFiducialTypeId.IsLoaded && _fieldFiducialTypeId.OID == nServerObjectId)
				{
					if(_fieldFiducialType == null)
					{
						_fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFiducialType.ObjectType);
					return _fieldFiducialType;
				}
				if(_fieldComments != null)
				{
					foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if(foundObject != null) return foundObject;
				}
				if(_fieldExternalLinks != null)
				{
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if(foundObject != null) return foundObject;
				}
				if(_fieldBarcodeFiducialTypeId.IsLoaded && _fieldBarcodeFiducialTypeId.OID == nServerObjectId)
				{
					if(_fieldBarcodeFiducialType == null)
					{
						_fieldBarcodeFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBarcodeFiducialType.ObjectType);
					return _fieldBarcodeFiducialType;
				}
		
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the Server Object based on a given OID.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">true = only loaded Server Objects are included in the returned dictionary, false = all children are included</param>
		/// <param name="nHierarchyLevel">needs always be initialized to 0, the value is used internally to increase the counter</param>
		/// <param name="dictServerObjects">the dictionary that will get all loaded (bOnlyIncludeLoaded==true) or all (bOnlyIncludeLoaded==false) Server Objects</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				if(_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject)
				{
					((InternalIObject)_fieldDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (!bOnlyIncludeLoaded && _fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
				{
					_fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
				}
				if(_fieldFiducialType != null && _fieldFiducialType.IsServerObject)
				{
					if(!dictServerObjects.ContainsKey(_fieldFiducialType))
					{
						dictServerObjects.Add(_fieldFiducialType, nHierarchyLevel);
					}
					((InternalIObject)_fieldFiducialType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (!bOnlyIncludeLoaded && _fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
				{
					_fieldBarcodeFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
				}
				if(_fieldBarcodeFiducialType != null && _fieldBarcodeFiducialType.IsServerObject)
				{
					if(!dictServerObjects.ContainsKey(_fieldBarcodeFiducialType))
					{
						dictServerObjects.Add(_fieldBarcodeFiducialType, nHierarchyLevel);
					}
					((InternalIObject)_fieldBarcodeFiducialType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the childs to build up a object tree.
		/// </summary>
		/// <param name="childObjects">the list of the direct childern</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				if(_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject && !_fieldDefaultFeederType.IsNamedObject)
				{
					((InternalIObject)_fieldDefaultFeederType).InternalGetChildSubObjects(childObjects);
				}
				if(_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if(_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Checks if an object is referenced in the hierarchy of this object.
		/// The search is performed only between Server or Client Objects and no temporary Objects.
		/// </summary>
		/// <param name="nOid">the OID  to search for</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Checks if an object is referenced in the hierarchy of this object.
		/// The search is performed only between Server or Client Objects and no temporary Objects.
		/// </summary>
		/// <param name="nOid">the OID to search for</param>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if(OID_Long == nOid) return true;
				if(_fieldDefaultFeederType != null)
				{
					if(_fieldDefaultFeederType.OID_Long == nOid)
						return true;
					if(((InternalIObject)_fieldDefaultFeederType).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if(_fieldFiducialType != null)
				{
					if(_fieldFiducialType.OID_Long == nOid)
						return true;
					if(((InternalIObject)_fieldFiducialType).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if(_fieldComments != null)
				{
					if(_fieldComments.OID_Long == nOid)
						return true;
					if(((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if(_fieldExternalLinks != null)
				{
					if(_fieldExternalLinks.OID_Long == nOid)
						return true;
					if(((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if(_fieldBarcodeFiducialType != null)
				{
					if(_fieldBarcodeFiducialType.OID_Long == nOid)
						return true;
					if(((InternalIObject)_fieldBarcodeFiducialType).InternalIsReferencedInHierarchy(nOid)) return true;
				}
		
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPackage.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	}
	#endregion
}
