using System;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// A <see cref="BoardSide"/> represents a production relevant side of a <see cref="BoardType" />. Each BoardType must have at least one BoardSide. It contains parameters which are necessary for processing and other side
    /// independent parameter.
    /// </summary>
    public sealed partial class BoardSide : NonServerObjectBase
    {
        #region Properties

        #region ComponentShortageTracking
			
			/// <summary>
			/// Switches the component shortage tracking on and off. Shortage tracking is a line feature, which assures that the amount of all components of a board are available in the current setup of the line. Otherwise it is prevented that the production of the board will be started.
			/// </summary>
			[DefaultValue(false)]
			[Documentation("Switches the component shortage tracking on and off. Shortage tracking is a line feature, which assures that the amount of all components of a board are available in the current setup of the line. Otherwise it is prevented that the production of the board will be started.")]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public bool ComponentShortageTracking
			{
				get 
				{ 
					return _fieldComponentShortageTracking; 
				}
				set
				{
					if (this._fieldComponentShortageTracking == value)
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_ComponentShortageTracking(OID, ParentId, ServerObjectId, value);
						RollbackManager.Set(_fieldComponentShortageTracking, PropertyId.BoardSide_ComponentShortageTracking, this);
						_fieldComponentShortageTracking = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:bool ComponentShortageTracking: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion
        #region BoardGrouping
			
			/// <summary>
			/// Switches if a board side is used in a Product Group. The name of the product group is set in the attribute ProductGoupName
			/// </summary>
			[DefaultValue(false)]
			[Documentation("Switches if a board side is used in a Product Group. The name of the product group is set in the attribute ProductGoupName")]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public bool BoardGrouping
			{
				get 
				{ 
					return _fieldBoardGrouping; 
				}
				set
				{
					if (this._fieldBoardGrouping == value)
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_BoardGrouping(OID, ParentId, ServerObjectId, value);
						RollbackManager.Set(_fieldBoardGrouping, PropertyId.BoardSide_BoardGrouping, this);
						_fieldBoardGrouping = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:bool BoardGrouping: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion
        #region ProductGroupName
			
			/// <summary>
			/// The attribute determines the product group to which the board side is belonging. All board sides which have the identical value are belonging to the same product group.
			/// </summary>
			[RangeValue(255)]
			[DefaultValue("")]
			[Documentation("The attribute determines the product group to which the board side is belonging. All board sides which have the identical value are belonging to the same product group.")]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public string ProductGroupName
			{
				get 
				{ 
					return _fieldProductGroupName; 
				}
				set
				{
					if (this._fieldProductGroupName.Equals(value))
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_ProductGroupName(OID, ParentId, ServerObjectId, value);
						RollbackManager.Set(_fieldProductGroupName, PropertyId.BoardSide_ProductGroupName, this);
						_fieldProductGroupName = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:string ProductGroupName: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion
        #region GroupGuid
			
			/// <summary>
			/// The guid links two or more board sides together, which are produced. Used by LED Pairing.
			/// </summary>
			[RangeValue(255)]
			[DefaultValue("")]
			[Documentation("The guid links two or more board sides together, which are produced. Used by LED Pairing.")]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public string GroupGuid
			{
				get 
				{ 
					return _fieldGroupGuid; 
				}
				set
				{
					if (this._fieldGroupGuid.Equals(value))
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_GroupGuid(OID, ParentId, ServerObjectId, value);
						RollbackManager.Set(_fieldGroupGuid, PropertyId.BoardSide_GroupGuid, this);
						_fieldGroupGuid = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:string GroupGuid: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion
        #region CorrectionMethod
			
			/// <summary>
			/// Determines the position correction method the station will use to correct the component positions while placing.
			/// </summary>
			[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod.Undefined)]
			[Documentation("Determines the position correction method the station will use to correct the component positions while placing.")]
			[Model(true)]
			public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod CorrectionMethod
			{
				get 
				{ 
					return _fieldCorrectionMethod; 
				}
				set
				{
					if (this._fieldCorrectionMethod == value)
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_CorrectionMethod_Int(OID, ParentId, ServerObjectId, (int)(value));
						RollbackManager.Set(_fieldCorrectionMethod, PropertyId.BoardSide_CorrectionMethod, this);
						_fieldCorrectionMethod = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion
        #region ProcessAttributes

        		/// <summary>
			/// List of assigned process attributes
			/// </summary>
			[Documentation("List of assigned process attributes")]
            [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
			[Model(true)]
			[CollectionType("ProcessAttribute", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
			[PropertyStereoType(PropertyType.Collection)]
            public ListProxy<ProcessAttribute> ProcessAttributes => _fieldProcessAttributes;

        #endregion
        #region ProductionSequence
			
			/// <summary>
			/// The sequence order of the production in case 2 board sides are produced.
			/// </summary>
			[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence.Undefined)]
			[Documentation("The sequence order of the production in case 2 board sides are produced.")]
			[Model(true)]
			public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence ProductionSequence
			{
				get 
				{ 
					return _fieldProductionSequence; 
				}
				set
				{
					if (this._fieldProductionSequence == value)
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_ProductionSequence_Int(OID, ParentId, ServerObjectId, (int)(value));
						RollbackManager.Set(_fieldProductionSequence, PropertyId.BoardSide_ProductionSequence, this);
						_fieldProductionSequence = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:ProxyBizTypes.BoardSideProductionSequence ProductionSequence: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion
        #region CountAsAssembledPCB
			
			/// <summary>
			/// Selects the board side for PCB counting
			/// </summary>
			[DefaultValue(false)]
			[Documentation("Selects the board side for PCB counting")]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public bool CountAsAssembledPCB
			{
				get 
				{ 
					return _fieldCountAsAssembledPCB; 
				}
				set
				{
					if (this._fieldCountAsAssembledPCB == value)
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_CountAsAssembledPCB(OID, ParentId, ServerObjectId, value);
						RollbackManager.Set(_fieldCountAsAssembledPCB, PropertyId.BoardSide_CountAsAssembledPCB, this);
						_fieldCountAsAssembledPCB = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:bool CountAsAssembledPCB: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion
        #region BoardWeightClass
			
			/// <summary>
			/// Determines the weight class of the board.
			/// </summary>
			[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass.Undefined)]
			[Documentation("Determines the weight class of the board.")]
			[Model(true)]
			public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass BoardWeightClass
			{
				get 
				{ 
					return _fieldBoardWeightClass; 
				}
				set
				{
					if (this._fieldBoardWeightClass == value)
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_BoardWeightClass_Int(OID, ParentId, ServerObjectId, (int)(value));
						RollbackManager.Set(_fieldBoardWeightClass, PropertyId.BoardSide_BoardWeightClass, this);
						_fieldBoardWeightClass = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:ProxyBizTypes.BoardWeightClass BoardWeightClass: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion
        #region FiducialMeasurementExpirationTime
			
			/// <summary>
			/// Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.
			/// </summary>
			[RangeValue(0, 9999)]
			[DefaultValue(0)]
			[Documentation("Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.")]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public int FiducialMeasurementExpirationTime
			{
				get 
				{ 
					return _fieldFiducialMeasurementExpirationTime; 
				}
				set
				{
					if (this._fieldFiducialMeasurementExpirationTime == value)
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_FiducialMeasurementExpirationTime(OID, ParentId, ServerObjectId, value);
						RollbackManager.Set(_fieldFiducialMeasurementExpirationTime, PropertyId.BoardSide_FiducialMeasurementExpirationTime, this);
						_fieldFiducialMeasurementExpirationTime = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:int FiducialMeasurementExpirationTime: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion
        #region BarcodeLocatedOnTheOtherSide
			
			/// <summary>
			/// Determines if the board barcode label for this board side is located on the opposite side and has to be read by a barcode reader from below.
			/// </summary>
			[DefaultValue(false)]
			[Documentation("Determines if the board barcode label for this board side is located on the opposite side and has to be read by a barcode reader from below.")]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public bool BarcodeLocatedOnTheOtherSide
			{
				get 
				{ 
					return _fieldBarcodeLocatedOnTheOtherSide; 
				}
				set
				{
					if (this._fieldBarcodeLocatedOnTheOtherSide == value)
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_BarcodeLocatedOnTheOtherSide(OID, ParentId, ServerObjectId, value);
						RollbackManager.Set(_fieldBarcodeLocatedOnTheOtherSide, PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide, this);
						_fieldBarcodeLocatedOnTheOtherSide = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:bool BarcodeLocatedOnTheOtherSide: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion
        #region HeightMeasurementPoints
			
			/// <summary>
			/// List of fiducial placements which are used for height measurement and not for vision system.
			/// </summary>
			[Documentation("List of fiducial placements which are used for height measurement and not for vision system.")]
            [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
			[Model(true)]
			[PropertyStereoType(PropertyType.Composite)]
            public FiducialList HeightMeasurementPoints => _fieldHeightMeasurementPoints;

        #endregion
        #region EnforceMeasureOfHeightMeasurementPoints
			
			/// <summary>
			/// If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.
			/// </summary>
			[DefaultValue(false)]
			[Documentation("If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.")]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public bool EnforceMeasureOfHeightMeasurementPoints
			{
				get 
				{ 
					return _fieldEnforceMeasureOfHeightMeasurementPoints; 
				}
				set
				{
					if (this._fieldEnforceMeasureOfHeightMeasurementPoints == value)
					{
						return;
					}
					
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

						GetChannel().set_EnforceMeasureOfHeightMeasurementPoints(OID, ParentId, ServerObjectId, value);
						RollbackManager.Set(_fieldEnforceMeasureOfHeightMeasurementPoints, PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints, this);
						_fieldEnforceMeasureOfHeightMeasurementPoints = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:bool EnforceMeasureOfHeightMeasurementPoints: Got exception!", Logger.LogLevel.Error, ex);
						throw;
                    }
                }

                scope.Commit();
            }

				}
			}

        #endregion

        #endregion
    }
}
