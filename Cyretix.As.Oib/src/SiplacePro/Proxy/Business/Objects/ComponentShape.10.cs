/*
 * Exposes the editable placement, pickup, vision and check settings of a component shape as
 * properties whose setters write to a remote service before they change the local copy. Each
 * setter follows the same path. It returns early if the value is unchanged, opens a
 * TransactionScope on SessionInstance and takes LockObject. It then loops, calling the service
 * channel with OID_Long, until a call succeeds or the retry limit ends the loop. On success the
 * old value goes to RollbackManager, the backing field is overwritten and the session is marked
 * alive; getters only read the backing fields.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Architecture.Objects;
    using Architecture.Types;
    using Architecture.BaseClasses;
    using Architecture.Interfaces;
	using IProxy = Architecture.Interfaces.IProxy;
	using Types = Business.Types; 
	using Architecture.Attributes;
	using Architecture;
	using Common.Proxy.Logging;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel.DataAnnotations;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	
    /// <summary>Includes properties which examine how the part is picked up, handled, mounted and checked.</summary>
	public sealed partial class ComponentShape : ServerObjectBase, Business.Interfaces.IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
    {
		#region Properties
		
		#region PlacementAccuracyStandardDefinition

        /// <summary>The standard deviation of the position accuracy which must be reached. Used in conjunction with precision class and placement accuracy attribute.</summary>
        [Documentation("The standard deviation of the position accuracy which must be reached. Used in conjunction with precision class and placement accuracy attribute.")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
         	[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StandardDeviationClass.Sigma_3)]
             [Model(isEditable: true)]
    		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StandardDeviationClass  PlacementAccuracyStandardDeviation
		{
			get{ return _fieldPlacementAccuracyStandardDeviation; }
			set
            {
                
                // The equality test against the cached field short-circuits the whole write. When
                // the value is unchanged, no transaction, lock or remote call happens. For
                // example, setting Sigma_3 while the field already holds Sigma_3 costs nothing.
                if (this._fieldPlacementAccuracyStandardDeviation.Equals(value)) return;

				// The scope is opened before the lock and committed only after the retry loop
				// ends. An exception rethrown from the loop leaves through the using block without
				// reaching Commit.
				using (var transaction = new TransactionScope(this.SessionInstance))
        		{
					// The counter is passed by ref to the ReliableChannelHelper calls, which are
					// the only places that can change it. This loop never increments it, so
					// reaching MaxNumberOfRetryAttempts depends on those helpers.
					var retry = 0;
					// Holding LockObject across the whole loop keeps the remote call, the rollback
					// record and the field update together for every setter that locks the same
					// object.
					lock (LockObject)
					{
						// The loop ends in one of three ways: the break after a successful call,
						// the counter reaching MaxNumberOfRetryAttempts, or a non-communication
						// exception being rethrown.
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the session is initializing, the call is attempted even if
								// the service is not marked alive. Otherwise a service not marked
								// alive is probed instead of called, and the next pass tests the
								// flag again.
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
								}
								else
								{
										// The enum is cast to Int32, so the service receives the
										// underlying integer of the enum member. The remote call
										// comes before any local change, so if it throws, neither
										// the rollback record nor the field is touched.
										GetChannel().set_PlacementAccuracyStandardDeviation_Int_Long(OID_Long, (Int32)value);
									#region Transaction Support

										// The field is read here, before the assignment below, so
										// the old value is recorded under this property's
										// PropertyId. Swapping these two lines would record the
										// new value instead.
										RollbackManager.Set(this._fieldPlacementAccuracyStandardDeviation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementAccuracyStandardDeviation, this);
		                    			this._fieldPlacementAccuracyStandardDeviation = value;

									#endregion
									// A successful call marks the service alive, which lets later
									// setters go straight to the channel instead of probing it
									// first.
									this.SessionInstance.IsServiceAlive = true;
									// Leaving the loop here is the only way a pass that reached
									// the channel ends without another attempt.
									break;
								}
							}
							catch (CommunicationException ex)
							{
								// Communication failures are handed to the helper together with
								// the shared counter, and the loop continues, so the same value is
								// sent again on the next pass.
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (Exception exc)
							{
								// Any other exception is logged and rethrown unchanged. The loop
								// stops, Commit is skipped and the field keeps its old value.
								Logger.DoLog("ComponentShape:ProxyBizTypes.StandardDeviationClass PlacementAccuracyStandardDeviation: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						} //End while
                	} //End lock
					// Commit runs whenever the loop ends without an exception, whether it ended
					// through the break or through the retry counter reaching its limit.
					transaction.Commit();
				} //End Transaction
            }
        }

        #endregion
        #region PlacementAccuracy

        /// <summary>Accuracy in position which a placed component of this shape must reach. Unit: [Micro Meters]. Used in conjunction with the precision class and placement accuracy standard deviation.</summary>
        [Documentation("Accuracy in position which a placed component of this shape must reach. Unit: [Micro Meters]. Used in conjunction with the precision class and placement accuracy standard deviation.")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
         	[DefaultValue(25)]
            [RangeValue((Int32)1, (Int32)1000)]
             [Model(isEditable: true)]
    		public Int32  PlacementAccuracy
		{
			get{ return _fieldPlacementAccuracy; }
			set
            {
                
                // Worked example: with the field holding 25, setting 50 fails this test, sends 50
                // to set_PlacementAccuracy_Long, records 25 with RollbackManager and then stores
                // 50. Setting 25 again returns at once.
                if (this._fieldPlacementAccuracy.Equals(value)) return;

				// The transaction, lock and retry handling match the other setters. Only the
				// channel method and PropertyId differ.
				using (var transaction = new TransactionScope(this.SessionInstance))
        		{
					var retry = 0;
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
								}
								else
								{
										// The int is sent as is. The RangeValue of 1 to 1000 on
										// the property is not checked in this setter, so a value
										// such as 0 or 2000 reaches the service unchanged.
										GetChannel().set_PlacementAccuracy_Long(OID_Long, value);
									#region Transaction Support

										// The previous value is captured before the assignment
										// below so that RollbackManager can restore it for this
										// PropertyId.
										RollbackManager.Set(this._fieldPlacementAccuracy, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementAccuracy, this);
		                    			this._fieldPlacementAccuracy = value;

									#endregion
									// This flag is shared through SessionInstance, so it affects
									// every proxy object that uses the same session, not just this
									// one.
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (Exception exc)
							{
								// The log text names this property, so an error entry can be
								// traced to the setter that failed.
								Logger.DoLog("ComponentShape:int PlacementAccuracy: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						} //End while
                	} //End lock
					transaction.Commit();
				} //End Transaction
            }
        }

        #endregion
        #region EnableOddShapedHandling

        /// <summary>Enables the measurement function for odd shaped components in SIPLACE Vision. These functions require a separate license.</summary>
        [Documentation("Enables the measurement function for odd shaped components in SIPLACE Vision. These functions require a separate license.")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
         	[DefaultValue(false)]
             [Model(isEditable: true)]
    		public bool  EnableOddShapedHandling
		{
			get{ return _fieldEnableOddShapedHandling; }
			set
            {
                
                // For a bool, only an actual toggle, false to true or true to false, gets past
                // this test and reaches the service.
                if (this._fieldEnableOddShapedHandling.Equals(value)) return;

				using (var transaction = new TransactionScope(this.SessionInstance))
        		{
					var retry = 0;
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If the service is not marked alive outside initialization, this
								// pass only probes it. The value is sent on a later pass once the
								// flag is set again.
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
								}
								else
								{
										// The bool is passed straight to the channel with no cast,
										// unlike the enum-typed properties.
										GetChannel().set_EnableOddShapedHandling_Long(OID_Long, value);
									#region Transaction Support

										// The old flag is recorded before it is overwritten, so
										// rolling back returns the previous on or off state.
										RollbackManager.Set(this._fieldEnableOddShapedHandling, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_EnableOddShapedHandling, this);
		                    			this._fieldEnableOddShapedHandling = value;

									#endregion
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape:bool EnableOddShapedHandling: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						} //End while
                	} //End lock
					// No exception reached this point, so the transaction is committed whether or
					// not the service accepted the value.
					transaction.Commit();
				} //End Transaction
            }
        }

        #endregion
        #region CheckBoardLockSnapIn

        /// <summary>Activates a check at the station for to verify that a component with board locks is snapped in correctly. Used in conjunction with SnapInCheckZThreshold.</summary>
        [Documentation("Activates a check at the station for to verify that a component with board locks is snapped in correctly. Used in conjunction with SnapInCheckZThreshold.")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
         	[DefaultValue(false)]
             [Model(isEditable: true)]
    		public bool  CheckBoardLockSnapIn
		{
			get{ return _fieldCheckBoardLockSnapIn; }
			set
            {
                
                // The early return also means no rollback entry is created when the flag is set to
                // the value it already has.
                if (this._fieldCheckBoardLockSnapIn.Equals(value)) return;

				using (var transaction = new TransactionScope(this.SessionInstance))
        		{
					var retry = 0;
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
								}
								else
								{
										// This flag is sent on its own; SnapInCheckZThreshold is
										// written through its own setter and its own transaction,
										// so the two values are never sent in one call.
										GetChannel().set_CheckBoardLockSnapIn_Long(OID_Long, value);
									#region Transaction Support

										// Registration with RollbackManager follows the successful
										// remote call, so a failed call leaves no entry to undo.
										RollbackManager.Set(this._fieldCheckBoardLockSnapIn, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckBoardLockSnapIn, this);
		                    			this._fieldCheckBoardLockSnapIn = value;

									#endregion
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape:bool CheckBoardLockSnapIn: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						} //End while
                	} //End lock
					// Each setter opens and commits its own TransactionScope, so setting two
					// properties in a row produces two separate commits.
					transaction.Commit();
				} //End Transaction
            }
        }

        #endregion
        #region SnapInCheckZThreshold

        /// <summary>Defines a threshold value for the Z axis in [mm], which is used to verify the correct snap in of a component with board locks.</summary>
        [Documentation("Defines a threshold value for the Z axis in [mm], which is used to verify the correct snap in of a component with board locks.")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
         	[DefaultValue(0.5)]
            [RangeValue(0, 100)]
             [Model(isEditable: true)]
    		public Double  SnapInCheckZThreshold
		{
			get{ return _fieldSnapInCheckZThreshold; }
			set
            {
                
                // Double.Equals compares exact values, so setting 0.5 over 0.5 returns early, but
                // 0.5 over 0.50000001 goes to the service. Two NaN values count as equal here,
                // unlike with the == operator.
                if (this._fieldSnapInCheckZThreshold.Equals(value)) return;

				using (var transaction = new TransactionScope(this.SessionInstance))
        		{
					var retry = 0;
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
								}
								else
								{
										// Casting a Double to Double changes nothing. The value in
										// millimetres is sent unrounded, and the 0 to 100 range on
										// the property is not enforced here.
										GetChannel().set_SnapInCheckZThreshold_Long(OID_Long, (Double)value);
									#region Transaction Support

										// The old threshold is recorded before the field is
										// replaced, so it can be restored if the transaction is
										// rolled back.
										RollbackManager.Set(this._fieldSnapInCheckZThreshold, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SnapInCheckZThreshold, this);
		                    			this._fieldSnapInCheckZThreshold = value;

									#endregion
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape:double SnapInCheckZThreshold: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						} //End while
                	} //End lock
					transaction.Commit();
				} //End Transaction
            }
        }

        #endregion
        #region TouchlessPlacementZDistance

        /// <summary>Distance in Z Direction where the Z Axis targets to drop the component. Used only for touchless placement.</summary>
        [Documentation("Distance in Z Direction where the Z Axis targets to drop the component. Used only for touchless placement.")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
         	[DefaultValue(0.05)]
            [RangeValue(-100, 100)]
             [Model(isEditable: true)]
    		public Double  TouchlessPlacementZDistance
		{
			get{ return _fieldTouchlessPlacementZDistance; }
			set
            {
                
                // The same exact-match rule for doubles applies. A negative distance is a normal
                // value here, since the declared range runs from -100 to 100.
                if (this._fieldTouchlessPlacementZDistance.Equals(value)) return;

				using (var transaction = new TransactionScope(this.SessionInstance))
        		{
					var retry = 0;
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
								}
								else
								{
										// The value is sent unchanged; neither sign nor range is
										// checked before the call.
										GetChannel().set_TouchlessPlacementZDistance_Long(OID_Long, (Double)value);
									#region Transaction Support

										// The previous distance is handed over before the
										// assignment so that it remains available for rollback.
										RollbackManager.Set(this._fieldTouchlessPlacementZDistance, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TouchlessPlacementZDistance, this);
		                    			this._fieldTouchlessPlacementZDistance = value;

									#endregion
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape:double TouchlessPlacementZDistance: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						} //End while
                	} //End lock
					// The commit is reached only after the loop has finished; an exception
					// escaping the loop bypasses it.
					transaction.Commit();
				} //End Transaction
            }
        }

        #endregion
        #region PlacementForceSetting

        /// <summary>Special settings for the placement force.</summary>
        [Documentation("Special settings for the placement force.")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
         	[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting.Standard)]
             [Model(isEditable: true)]
    		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting  PlacementForceSetting
		{
			get{ return _fieldPlacementForceSetting; }
			set
            {
                
                // Enum values compare by their underlying value, so assigning the member the field
                // already holds returns here.
                if (this._fieldPlacementForceSetting.Equals(value)) return;

				using (var transaction = new TransactionScope(this.SessionInstance))
        		{
					var retry = 0;
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
								}
								else
								{
										// The enum travels as its Int32 value, so the service and
										// this enum have to agree on the numbering of each member.
										GetChannel().set_PlacementForceSetting_Int_Long(OID_Long, (Int32)value);
									#region Transaction Support

										// The old enum value, not its integer, is recorded for
										// rollback under this property's PropertyId.
										RollbackManager.Set(this._fieldPlacementForceSetting, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementForceSetting, this);
		                    			this._fieldPlacementForceSetting = value;

									#endregion
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape:ProxyBizTypes.PlacementForceSetting PlacementForceSetting: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						} //End while
                	} //End lock
					transaction.Commit();
				} //End Transaction
            }
        }

        #endregion
        #region PickupForceSetting

        /// <summary>Determines the force which is used to pickup components</summary>
        [Documentation("Determines the force which is used to pickup components")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
         	[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting.Standard)]
             [Model(isEditable: true)]
    		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting  PickupForceSetting
		{
			get{ return _fieldPickupForceSetting; }
			set
            {
                
                // The field is compared before any locking, so two callers setting the same new
                // value at once can both get past this test and both send it.
                if (this._fieldPickupForceSetting.Equals(value)) return;

				using (var transaction = new TransactionScope(this.SessionInstance))
        		{
					var retry = 0;
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
								}
								else
								{
										// The pickup setting is cast to Int32 in the same way as
										// the placement force setting and sent with this object's
										// OID_Long.
										GetChannel().set_PickupForceSetting_Int_Long(OID_Long, (Int32)value);
									#region Transaction Support

										// The rollback entry stores the setting that was active
										// before this write.
										RollbackManager.Set(this._fieldPickupForceSetting, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupForceSetting, this);
		                    			this._fieldPickupForceSetting = value;

									#endregion
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape:ProxyBizTypes.PickupForceSetting PickupForceSetting: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						} //End while
                	} //End lock
					transaction.Commit();
				} //End Transaction
            }
        }

        #endregion
        #region PinInPasteComponentHeightCheckZThreshold

        /// <summary>Threshold value which is used for the height checking in case a component is placed.</summary>
        [Documentation("Threshold value which is used for the height checking in case a component is placed.")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
         	[DefaultValue(0.5)]
            [RangeValue(0, 100)]
             [Model(isEditable: true)]
    		public double  PinInPasteComponentHeightCheckZThreshold
		{
			get{ return _fieldPinInPasteComponentHeightCheckZThreshold; }
			set
            {
                
                // The lowercase double is the same type as Double, so the exact-match rule from
                // the other threshold setters applies here too.
                if (this._fieldPinInPasteComponentHeightCheckZThreshold.Equals(value)) return;

				using (var transaction = new TransactionScope(this.SessionInstance))
        		{
					var retry = 0;
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
								}
								else
								{
										// The threshold is sent unrounded, and the declared 0 to
										// 100 range is not checked in this setter.
										GetChannel().set_PinInPasteComponentHeightCheckZThreshold_Long(OID_Long, (double)value);
									#region Transaction Support

										// Recording the old value first keeps the rollback record
										// consistent with the order used by every other setter
										// here.
										RollbackManager.Set(this._fieldPinInPasteComponentHeightCheckZThreshold, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PinInPasteComponentHeightCheckZThreshold, this);
		                    			this._fieldPinInPasteComponentHeightCheckZThreshold = value;

									#endregion
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape:double PinInPasteComponentHeightCheckZThreshold: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						} //End while
                	} //End lock
					transaction.Commit();
				} //End Transaction
            }
        }

        #endregion
        #region FiducialOnTop

        /// <summary>Used in case the component has a fiducial on top or is to be used as fiducial after it has been placed.</summary>
        [Documentation("Used in case the component has a fiducial on top or is to be used as fiducial after it has been placed.")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Composite)]
         	[TypeConverter(typeof(ExpandableObjectConverter))]
            
             [Model(isEditable: true)]
    		public FiducialOnComponent  FiducialOnTop
		{
			// No setter exists, so the FiducialOnComponent instance cannot be replaced through
			// this property, and no transaction or remote call happens here.
			// ExpandableObjectConverter lets a property grid show its members nested under this
			// entry.
			get{ return _fieldFiducialOnTop; }
        }

        #endregion
        #region UseChippingDetection

        /// <summary>Switches on the chipping detection of the vision system. Can be used with Baredie, BGA, CCGA, Chip, Moulded and Non Standard.</summary>
        [Documentation("Switches on the chipping detection of the vision system. Can be used with Baredie, BGA, CCGA, Chip, Moulded and Non Standard.")]
         	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
         	[DefaultValue(false)]
             [Model(isEditable: true)]
    		public bool  UseChippingDetection
		{
			get{ return _fieldUseChippingDetection; }
			set
            {
                
                // Only an actual change of the flag leads to a transaction and a remote call.
                if (this._fieldUseChippingDetection.Equals(value)) return;

				using (var transaction = new TransactionScope(this.SessionInstance))
        		{
					var retry = 0;
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
								}
								else
								{
										// The bool is sent directly with this object's OID_Long as
										// the identifier on the service side.
										GetChannel().set_UseChippingDetection_Long(OID_Long, value);
									#region Transaction Support

										// The old flag is recorded before the assignment so that a
										// rollback can switch chipping detection back to its
										// earlier state.
										RollbackManager.Set(this._fieldUseChippingDetection, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_UseChippingDetection, this);
		                    			this._fieldUseChippingDetection = value;

									#endregion
									// Marking the session alive after this call lets the next
									// setter skip the probe in ReliableChannelHelper.
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape:bool UseChippingDetection: Got exception!", Logger.LogLevel.Error, exc);
								// The exception is rethrown after logging, so the caller sees the
								// failure and the field keeps its previous value.
								throw;
							}
						} //End while
                	} //End lock
					// As in the other setters, the commit follows the loop, and only an escaping
					// exception prevents it.
					transaction.Commit();
				} //End Transaction
            }
        }

        #endregion
		
		#endregion Properties
    }
}
