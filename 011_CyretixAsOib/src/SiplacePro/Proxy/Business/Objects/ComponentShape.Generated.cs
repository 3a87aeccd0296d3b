using System;
using Cyretix.As.Oib.Common.Types.HashProvider;
using Cyretix.As.Oib.Common.Types.HashProvider.Interface;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Models;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Models.ModelData;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Models.MetaData;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
		/// <summary>
		/// The value is in radians, so a quarter turn is π/2 ≈ 1.5708, not 90.
		/// </summary>
		[DefaultValue(0)]
		[Documentation(@"Angle of the barcode fiducial in [rad]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double BarcodeFiducialAngle
		{
			get
			{
				return _fieldBarcodeFiducialAngle;
			}
			set
			{
				// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so repeating
				// NaN or flipping the sign of zero is skipped here. Skipping also means no
				// transaction is opened and the server is not called.
				if (_fieldBarcodeFiducialAngle.Equals(value))
					return;

				// Commit is only reached after the loop. An exception that leaves the loop
				// disposes the scope without committing.
				using (var ta = new TransactionScope(SessionInstance))
				{
					// The header never increments i. Only ForceCheckAlive and
					// HandleCommunicationError advance it through ref. The loop therefore ends on
					// the success break or once those helpers push i up to
					// MaxNumberOfRetryAttempts.
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{ 
						try
						{
							// The liveness probe is skipped while the session is initializing.
							// After a probe, continue starts the next pass without calling the
							// server in this one.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The server is called before any local state changes. If this call
							// throws, the cached field and the rollback log keep their old
							// contents.
							GetChannel().set_BarcodeFiducialAngle(OID, value);
							
							// This records the old value while the field still holds it. Swapping
							// this line with the next would log the new value, and a rollback
							// would then restore nothing.
							RollbackManager.Set(_fieldBarcodeFiducialAngle, PropertyId.ComponentShape_BarcodeFiducialAngle, this);
							_fieldBarcodeFiducialAngle = value;
							
							// A completed server call shows the service is reachable, so any
							// earlier not-alive flag is cleared.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Communication and socket failures are counted through i and retried.
							// Any other exception is logged and rethrown at once.
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception wex)
						{
							// Only the two network exception types above are retried. Everything
							// else leaves the field unchanged and the transaction uncommitted.
							Logger.DoLog(@"ComponentShape:" + @"double" + " BarcodeFiducialAngle: Got exception!", Logger.LogLevel.Error, wex);
							throw;
						}
					}
					ta.Commit();
				}
			}
		}
		
		[DefaultValue(Orientation90Degrees.Value0)]
		[Documentation(@"Specifies the orientation of the nozzle, when the component is picked. Default is 0 degrees. Station software version less than 60x only support 0 and 90 degrees. In case a component shape is downloaded to such a station, the values 180 and 270 degrees will be converted to 0 and 90 degrees.")]
		[Model(true)]
		public Orientation90Degrees NozzleOrientation
		{
			get
			{
				return _fieldNozzleOrientation;
			}
			set
			{
				// This uses the same equal-value skip, retry loop and
				// server-then-rollback-then-field order as BarcodeFiducialAngle.
				if (_fieldNozzleOrientation.Equals(value))
					return;

				using (var ta = new TransactionScope(SessionInstance))
				{
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{ 
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The channel takes the enum as its underlying int, so this cast must
							// stay in step with the server's numbering.
							GetChannel().set_NozzleOrientation_Int(OID, (int)value);
							
							RollbackManager.Set(_fieldNozzleOrientation, PropertyId.ComponentShape_NozzleOrientation, this);
							_fieldNozzleOrientation = value;
							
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
						catch (Exception wex)
						{
							// Like the other setters, this logs and rethrows, so the cached value
							// is untouched and the scope disposes without Commit.
							Logger.DoLog(@"ComponentShape:" + @"ProxyBizTypes.Orientation90Degrees" + " NozzleOrientation: Got exception!", Logger.LogLevel.Error, wex);
							throw;
						}
					}
					ta.Commit();
				}
			}
		}
		
		/// <summary>
		/// The range attribute is metadata only. This setter sends the value to the server as
		/// given, without checking it against -1000..1000.
		/// </summary>
		[RangeValue(-1000, 1000)]
		[DefaultValue(0)]
		[Documentation(@"Defines the distance, the component shape is to be compressed. This is used in order to place soft springs in the solder paste.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double CompressionDistance
		{
			get
			{
				return _fieldCompressionDistance;
			}
			set
			{
				// This follows the same setter pattern as BarcodeFiducialAngle, including the NaN
				// and signed-zero behaviour of double.Equals.
				if (_fieldCompressionDistance.Equals(value))
					return;

				using (var ta = new TransactionScope(SessionInstance))
				{
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{ 
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_CompressionDistance(OID, value);
							
							RollbackManager.Set(_fieldCompressionDistance, PropertyId.ComponentShape_CompressionDistance, this);
							_fieldCompressionDistance = value;
							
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
						catch (Exception wex)
						{
							Logger.DoLog(@"ComponentShape:" + @"double" + " CompressionDistance: Got exception!", Logger.LogLevel.Error, wex);
							throw;
						}
					}
					ta.Commit();
				}
			}
		}
		
		[DefaultValue(false)]
		[Documentation(@"Specifies if the user must teach the component shape in a way, that the Pin1 can be checked by the vision system.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool RequiresPin1Check
		{
			get
			{
				return _fieldRequiresPin1Check;
			}
			set
			{
				// This follows the same setter pattern as BarcodeFiducialAngle. For bool the
				// equality check is exact.
				if (_fieldRequiresPin1Check.Equals(value))
					return;

				using (var ta = new TransactionScope(SessionInstance))
				{
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{ 
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_RequiresPin1Check(OID, value);
							
							RollbackManager.Set(_fieldRequiresPin1Check, PropertyId.ComponentShape_RequiresPin1Check, this);
							_fieldRequiresPin1Check = value;
							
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
						catch (Exception wex)
						{
							Logger.DoLog(@"ComponentShape:" + @"bool" + " RequiresPin1Check: Got exception!", Logger.LogLevel.Error, wex);
							throw;
						}
					}
					ta.Commit();
				}
			}
		}
		
		/// <summary>
		/// The range -500..500 is not checked in this setter, and the value is sent as given.
		/// </summary>
		[RangeValue(-500, 500)]
		[DefaultValue(0)]
		[Documentation(@"Offset Vector X of optional barcode fiducial.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetBarcodeFiducialX
		{
			get
			{
				return _fieldOffsetBarcodeFiducialX;
			}
			set
			{
				// This follows the same setter pattern and double equality rules as
				// BarcodeFiducialAngle.
				if (_fieldOffsetBarcodeFiducialX.Equals(value))
					return;

				using (var ta = new TransactionScope(SessionInstance))
				{
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{ 
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_OffsetBarcodeFiducialX(OID, value);
							
							RollbackManager.Set(_fieldOffsetBarcodeFiducialX, PropertyId.ComponentShape_OffsetBarcodeFiducialX, this);
							_fieldOffsetBarcodeFiducialX = value;
							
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
						catch (Exception wex)
						{
							Logger.DoLog(@"ComponentShape:" + @"double" + " OffsetBarcodeFiducialX: Got exception!", Logger.LogLevel.Error, wex);
							throw;
						}
					}
					ta.Commit();
				}
			}
		}
		
		[RangeValue(-500, 500)]
		[DefaultValue(0)]
		[Documentation(@"Offset Vector Y of optional barcode fiducial.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetBarcodeFiducialY
		{
			get
			{
				return _fieldOffsetBarcodeFiducialY;
			}
			set
			{
				// This follows the same setter pattern and double equality rules as
				// BarcodeFiducialAngle.
				if (_fieldOffsetBarcodeFiducialY.Equals(value))
					return;

				using (var ta = new TransactionScope(SessionInstance))
				{
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{ 
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_OffsetBarcodeFiducialY(OID, value);
							
							RollbackManager.Set(_fieldOffsetBarcodeFiducialY, PropertyId.ComponentShape_OffsetBarcodeFiducialY, this);
							_fieldOffsetBarcodeFiducialY = value;
							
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
						catch (Exception wex)
						{
							Logger.DoLog(@"ComponentShape:" + @"double" + " OffsetBarcodeFiducialY: Got exception!", Logger.LogLevel.Error, wex);
							throw;
						}
					}
					ta.Commit();
				}
			}
		}
		
		[Documentation(@"Reference to the optional barcode fiducial type.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor(@"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", @"Siemens.SiplacePro.Framework")]
		[DefaultValue((string)null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public FiducialType BarcodeFiducialType
		{
			get
			{
				try
				{
				 // The referenced object is resolved lazily from its stored id on first read and
				 // then cached.
				 if (_fieldBarcodeFiducialType == null)
                 {
                     // If no id is loaded, nothing is resolved and the getter returns null.
                     if (_fieldBarcodeFiducialTypeId.IsLoaded)
                     {
                         _fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
                     }
                 }
                 

                 return _fieldBarcodeFiducialType;
				}
				catch (Exception wex)
				{
					// Resolution failures are logged and rethrown, so callers see the original
					// exception.
					Logger.DoLog(@"ComponentShape:" + @"ProxyBiz.FiducialType" + " BarcodeFiducialType: Got exception!", Logger.LogLevel.Error, wex);
					throw;
				}
			}
			set
			{
				// A set is skipped when the same object is already cached, or when clearing a
				// reference whose id was never loaded. Both cases leave the server state
				// unchanged.
				if ((_fieldBarcodeFiducialType != null && _fieldBarcodeFiducialType.Equals(value)) || (!_fieldBarcodeFiducialTypeId.IsLoaded && value == null))
					return;

				// This check runs before the transaction opens and before any server call.
				ValidateObjectSessionInstances(value);
				
				using (var ta = new TransactionScope(SessionInstance))
				{
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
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
								// The server receives only the referenced object's OID. The local
								// id is updated right after the call succeeds.
								GetChannel().set_BarcodeFiducialTypeRef(OID, value.OID);
								_fieldBarcodeFiducialTypeId.SetOID( value.OID, SessionInstance);

								// The rollback entry holds the cached object, not the id.
								RollbackManager.Set(_fieldBarcodeFiducialType, PropertyId.ComponentShape_BarcodeFiducialTypeRef, this);
								_fieldBarcodeFiducialType = value;
							}
							else
							{
								// Clearing uses a different channel method from assigning, passing
								// null instead of an OID. The stored id is reset to 0 to match.
								GetChannel().set_BarcodeFiducialType(OID, null);
								_fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);


								RollbackManager.Set(_fieldBarcodeFiducialType, PropertyId.ComponentShape_BarcodeFiducialTypeRef, this);
								_fieldBarcodeFiducialType = null;
							}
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
						catch (Exception wex)
						{
							// After a non-network failure, both the stored id and the cached
							// object keep their previous values unless the server call had already
							// succeeded.
							Logger.DoLog(@"ComponentShape:" + @"ProxyBiz.FiducialType" + " BarcodeFiducialType: Got exception!", Logger.LogLevel.Error, wex);
							throw;
						}
					}
					ta.Commit();
				}
			}
		}
		
		[DefaultValue(StandardDeviationClass.Sigma_3)]
		[Documentation(@"The standard deviation of the position accuracy which must be reached. Used in conjunction with precision class and placement accuracy attribute.")]
		[Model(true)]
		public StandardDeviationClass PlacementAccuracyStandardDeviation
		{
			get
			{
				return _fieldPlacementAccuracyStandardDeviation;
			}
			set
			{
				// This follows the same setter pattern as BarcodeFiducialAngle, comparing enum
				// values.
				if (_fieldPlacementAccuracyStandardDeviation.Equals(value))
					return;

				using (var ta = new TransactionScope(SessionInstance))
				{
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{ 
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The enum is sent as its underlying int, as with NozzleOrientation.
							GetChannel().set_PlacementAccuracyStandardDeviation_Int(OID, (int)value);
							
							RollbackManager.Set(_fieldPlacementAccuracyStandardDeviation, PropertyId.ComponentShape_PlacementAccuracyStandardDeviation, this);
							_fieldPlacementAccuracyStandardDeviation = value;
							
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
						catch (Exception wex)
						{
							Logger.DoLog(@"ComponentShape:" + @"ProxyBizTypes.StandardDeviationClass" + " PlacementAccuracyStandardDeviation: Got exception!", Logger.LogLevel.Error, wex);
							throw;
						}
					}
					ta.Commit();
				}
			}
		}
		
		/// <summary>
		/// The unit is micrometres, so the default of 25 means 0.025 mm and the upper bound of 1000
		/// means 1 mm. The setter does not check this range.
		/// </summary>
		[RangeValue(1, 1000)]
		[DefaultValue(25)]
		[Documentation(@"Accuracy in position which a placed component of this shape must reach. Unit: [Micro Meters]. Used in conjunction with the precision class and placement accuracy standard deviation.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int PlacementAccuracy
		{
			get
			{
				return _fieldPlacementAccuracy;
			}
			set
			{
				// This follows the same setter pattern as BarcodeFiducialAngle, and the int
				// comparison is exact.
				if (_fieldPlacementAccuracy.Equals(value))
					return;

				using (var ta = new TransactionScope(SessionInstance))
				{
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{ 
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_PlacementAccuracy(OID, value);
							
							RollbackManager.Set(_fieldPlacementAccuracy, PropertyId.ComponentShape_PlacementAccuracy, this);
							_fieldPlacementAccuracy = value;
							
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
						catch (Exception wex)
						{
							Logger.DoLog(@"ComponentShape:" + @"int" + " PlacementAccuracy: Got exception!", Logger.LogLevel.Error, wex);
							throw;
						}
					}
					ta.Commit();
				}
			}
		}
		
		[DefaultValue(false)]
		[Documentation(@"Enables the measurement function for odd shaped components in SIPLACE Vision. These functions require a separate license.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool EnableOddShapedHandling
		{
			get
			{
				return _fieldEnableOddShapedHandling;
			}
			set
			{
				// This follows the same setter pattern as BarcodeFiducialAngle.
				if (_fieldEnableOddShapedHandling.Equals(value))
					return;

				using (var ta = new TransactionScope(SessionInstance))
				{
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{ 
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_EnableOddShapedHandling(OID, value);
							
							RollbackManager.Set(_fieldEnableOddShapedHandling, PropertyId.ComponentShape_EnableOddShapedHandling, this);
							_fieldEnableOddShapedHandling = value;
							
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
						catch (Exception wex)
						{
							Logger.DoLog(@"ComponentShape:" + @"bool" + " EnableOddShapedHandling: Got exception!", Logger.LogLevel.Error, wex);
							throw;
						}
					}
					ta.Commit();
				}
			}
		}

        /// <summary>
        /// This property has no setter. Links are changed through the returned list, never by
        /// replacing it.
        /// </summary>
        [Documentation(@"Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType(@"ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            { 
                return _fieldExternalLinks;
            }
        }
    }
}
