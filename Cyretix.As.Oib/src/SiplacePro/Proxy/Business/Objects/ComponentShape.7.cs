/*
 * Defines part of the partial ComponentShape proxy class: scalar flags, masses, tolerances and two
 * enum settings, each backed by a local field, plus a read-only comment dictionary. Getters return
 * the cached field without contacting the service. Every setter follows one path: skip if the
 * value equals the cached one, open a TransactionScope on the session, take LockObject, and loop
 * calling a remote set_..._Long method keyed by OID_Long until a call succeeds or the retry
 * counter reaches the session limit. On success the old value goes to RollbackManager before the
 * field is overwritten and the session is marked alive, and the scope is committed after the loop.
 * Communication and socket failures are passed to ReliableChannelHelper, while any other exception
 * is logged and rethrown without a commit.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CommunicationService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Diagnostics;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
 

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This is the main object of all package layouts.
	/// It contains a collection of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DIPF">DIPFs</see> and additional information like dimension, mass,...
	/// </summary>
	public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase, IDeserializationCallback
	{     
        /// <summary>
		/// Used for MeasurementDepth attribute of Vision DIPF
		/// </summary>
		[Documentation("Used for MeasurementDepth attribute of Vision DIPF")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Model(true)]
		public bool DoFaceDownRecognition
		{
			// Returns the locally cached flag with no service call, so it reflects only what this
			// proxy last stored in the field.
			get
			{
				return(_fieldDoFaceDownRecognition);
			}
			set
			{
				// An equal value returns before any transaction, lock or remote call, so nothing
				// is sent and nothing is recorded for rollback; for example, assigning true when
				// the field already holds true ends here.
				if(_fieldDoFaceDownRecognition.Equals(value))
				{
					return;
				}
				else
				{
					// The scope spans the whole retry loop and is committed only after it, so an
					// exception rethrown from inside leaves the scope uncommitted when the using
					// block disposes it.
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						// Counts attempts for this one assignment; nothing in this loop increments
						// it directly, and it changes only through the ref argument passed to
						// ReliableChannelHelper.
						int retry = 0;
						// Holding LockObject across all attempts keeps the remote write, the
						// rollback record and the field update together with respect to other code
						// that locks the same object.
						lock(LockObject)
						{
							// With MaxNumberOfRetryAttempts set to 3, the body runs while retry is
							// 0, 1 or 2; a limit of 0 or less skips the body entirely and goes
							// straight to Commit without writing anything.
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// While the session is flagged dead and not initializing, this
									// pass only runs the alive check and writes nothing, and the
									// loop then tries again; during initialization the write is
									// attempted even though the service is not flagged alive.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// The server write comes first, so if it throws, neither
										// the rollback record nor the cached field has changed
										// yet.
										GetChannel().set_DoFaceDownRecognition_Long(this.OID_Long,value);
										// This receives the old value because the field is read
										// here, before the next line overwrites it; swapping the
										// two lines would record the new value instead.
										RollbackManager.Set(_fieldDoFaceDownRecognition,PropertyId.ComponentShape_DoFaceDownRecognition,this);
										_fieldDoFaceDownRecognition=value;
										// A completed remote call counts as proof that the service
										// is reachable, which sends later setters straight to the
										// write branch.
										SessionInstance.IsServiceAlive = true;
										// Leaves only the retry loop; control continues to Commit
										// once the lock is released.
										break;
									}
								}
								catch (CommunicationException ex)
								{
									// Communication failures are not rethrown here; the helper
									// receives the retry counter by ref, and the loop condition
									// decides whether another attempt follows.
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									// Socket failures get exactly the same handling as
									// communication failures.
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									// Any other exception is logged with the property name and
									// rethrown unchanged, which ends all retries, releases the
									// lock and skips Commit.
									Logger.DoLog("ComponentShape:bool DoFaceDownRecognition: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Reached after a successful break or once retry has reached the limit,
						// and both paths commit.
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// Mass in grams.
		/// </summary>
		[Documentation("Mass in grams.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[Model(true)]
		public double Weight
		{
			// Returns the cached weight without a round trip to the service.
			get
			{
				return(_fieldWeight);
			}
			set
			{
				// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
				// NaN over NaN, or -0.0 over 0.0, is a no-op here, whereas the == operator would
				// call NaN unequal.
				if(_fieldWeight.Equals(value))
				{
					return;
				}
				else
				{
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retry = 0;
						lock(LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// The (double) cast has no effect on a value that is
										// already a double; the remote call takes the object's
										// OID_Long plus the new weight.
										GetChannel().set_Weight_Long(this.OID_Long,(double)value);
										// Registers the previous weight under
										// ComponentShape_Weight for the rollback manager; changing
										// 1.5 to 2.0, for example, records 1.5.
										RollbackManager.Set(_fieldWeight,PropertyId.ComponentShape_Weight,this);
										_fieldWeight=value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									// The log text names the type and property, and it is the only
									// place in the message that says which setter failed.
									Logger.DoLog("ComponentShape:double Weight: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}
        /// <summary>
		/// Specifies the amount of vacuum leakage allowed.
		/// </summary>
		[Documentation("Specifies the amount of vacuum leakage allowed.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[Model(true)]
		public double VacuumLeackage
		{
			// Returns the cached leakage value; reading never touches the service.
			get
			{
				return(_fieldVacuumLeackage);
			}
			set
			{
				// The same double.Equals rules apply here, so NaN over NaN and -0.0 over 0.0 stop
				// at this check.
				if(_fieldVacuumLeackage.Equals(value))
				{
					return;
				}
				else
				{
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retry = 0;
						lock(LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// Each property has its own remote setter, PropertyId,
										// field and log text; copying this block for another
										// property means changing all four together.
										GetChannel().set_VacuumLeackage_Long(this.OID_Long,(double)value);
										// The PropertyId passed here must match this property, or
										// the rollback record is filed under the wrong attribute.
										RollbackManager.Set(_fieldVacuumLeackage,PropertyId.ComponentShape_VacuumLeackage,this);
										_fieldVacuumLeackage=value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ComponentShape:double VacuumLeackage: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commits the transaction opened above once the lock has already been
						// released.
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// A collection of Comments for the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape">ComponentShape</see>.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("A collection of Comments for the ComponentShape.")]
		[CollectionType("int",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
		public DictionaryProxy<int, string> Comments
		{
			get
			{
				// The property has no setter, so the collection instance cannot be replaced
				// through it; callers receive the field itself and work with that DictionaryProxy
				// instance.
				return(_fieldComments);
			}
		}
		/// <summary>
		/// When activated, from 603 stations and greater, the limit checks for lead dimensions are switched off.
		/// </summary>
		[Documentation("If activated, 603 stations and greater will suppress limit checks on the lead dimensions.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Model(true)]
		public bool SuppressLimitCheck
		{
			get
			{
				// Returns the cached flag; no request is made on read.
				return(_fieldSuppressLimitCheck);
			}
			set
			{
				// Setting the flag to the value it already holds sends nothing to the service.
				if(_fieldSuppressLimitCheck.Equals(value))
				{
					return;
				}
				else
				{
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retry = 0;
						lock(LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// If the session is not alive and not initializing, this pass
									// only checks liveness and then loops without writing the
									// flag.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// The bool is passed as is, with no conversion, together
										// with this object's OID_Long.
										GetChannel().set_SuppressLimitCheck_Long(this.OID_Long,value);
										RollbackManager.Set(_fieldSuppressLimitCheck,PropertyId.ComponentShape_SuppressLimitCheck,this);
										_fieldSuppressLimitCheck=value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ComponentShape:bool SuppressLimitCheck: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit runs whether the loop ended by success or by exhausting its
						// attempts.
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// VisionSystemType, which is compatible with this <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape" />
		///  is used for.
		/// </summary>
		[Documentation("VisionSystemType, which is compatible with this ComponentShape")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(VisionSystemType.SiplaceVision)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType VisionCompatibility
		{
			get
			{
				// Returns the cached enum value as stored, without asking the service.
				return(_fieldVisionCompatibility);
			}
			set
			{
				// Enum Equals compares the underlying values, so reassigning the current
				// compatibility short-circuits just as it does for the primitive properties.
				if(_fieldVisionCompatibility.Equals(value))
				{
					return;
				}
				else
				{
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retry = 0;
						lock(LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// The enum is sent as its underlying integer through the
										// _Int_Long variant of the remote setter, while the proxy
										// keeps the typed value locally.
										GetChannel().set_VisionCompatibility_Int_Long(this.OID_Long,(int)value);
										// RollbackManager is given the typed enum from the field,
										// not the integer sent over the wire.
										RollbackManager.Set(_fieldVisionCompatibility,PropertyId.ComponentShape_VisionCompatibility,this);
										// The field is updated only after both the remote call and
										// the rollback registration have succeeded.
										_fieldVisionCompatibility=value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ComponentShape:ProxyBizTypes.VisionSystemType VisionCompatibility: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// Marks a <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape" />
		/// as a  component shape, which requires special advanced processing technology (e.g. 0201, 01005)
		/// </summary>
		[Documentation("Marks a component shape as a  component shape, which requires special advanced processing technology (e.g. 0201, 01005)")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(SpecialPlacementProcess.Standard)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess SpecialPlacementProcess
		{
			get
			{
				// Returns the cached placement process without contacting the service.
				return(_fieldSpecialPlacementProcess);
			}
			set
			{
				// An unchanged value ends here, before the transaction is created.
				if(_fieldSpecialPlacementProcess.Equals(value))
				{
					return;
				}
				else
				{
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retry = 0;
						lock(LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// The cast passes any value of the enum type through
										// unchanged, including one with no named member, as its
										// integer.
										GetChannel().set_SpecialPlacementProcess_Int_Long(this.OID_Long,(int)value);
										// The previous placement process is recorded before the
										// field changes, so a rollback can restore it.
										RollbackManager.Set(_fieldSpecialPlacementProcess,PropertyId.ComponentShape_SpecialPlacementProcess,this);
										_fieldSpecialPlacementProcess=value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ComponentShape:ProxyBizTypes.SpecialPlacementProcess SpecialPlacementProcess: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commits only after the lock is released and the loop has finished.
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// Tolerance value for the co-planarity measuring. 
		/// </summary>
		[Documentation("Tolerance value in mm for coplanarity measuring")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[Model(true)]
		public double CoplanarityTolerance
		{
			get
			{
				// Returns the cached tolerance; reading is purely local.
				return(_fieldCoplanarityTolerance);
			}
			set
			{
				// NaN compared with NaN counts as equal under double.Equals, so it is not sent
				// again.
				if(_fieldCoplanarityTolerance.Equals(value))
				{
					return;
				}
				else
				{
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retry = 0;
						lock(LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// The tolerance travels as a double keyed by OID_Long; the
										// cast does nothing to a double.
										GetChannel().set_CoplanarityTolerance_Long(this.OID_Long,(double)value);
										// The old tolerance, read before the assignment below, is
										// what rollback can restore; for example, changing 0.1 to
										// 0.05 records 0.1.
										RollbackManager.Set(_fieldCoplanarityTolerance,PropertyId.ComponentShape_CoplanarityTolerance,this);
										_fieldCoplanarityTolerance=value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ComponentShape:double CoplanarityTolerance: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commits the scope after the retry loop, however the loop ended.
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// Specificies if a <see cref="ComponentShape">component shape</see> goes to the reject bin in case of a failed cop measurement. 
		/// </summary>
		[Documentation("Specifies if the component shape is put in the reject bin in case of a failed coplanarity measuring.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Model(true)]
		public bool DoNotReject3DCoplanarity
		{
			get
			{
				// Returns the cached flag with no service call.
				return(_fieldDoNotReject3DCoplanarity);
			}
			set
			{
				// Equal values skip the lock, so a repeated assignment never waits on LockObject.
				if(_fieldDoNotReject3DCoplanarity.Equals(value))
				{
					return;
				}
				else
				{
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retry = 0;
						lock(LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// The remote call is made under the lock taken above, so
										// no other setter on the same lock can interleave between
										// this write and the field update.
										GetChannel().set_DoNotReject3DCoplanarity_Long(this.OID_Long,value);
										RollbackManager.Set(_fieldDoNotReject3DCoplanarity,PropertyId.ComponentShape_DoNotReject3DCoplanarity,this);
										_fieldDoNotReject3DCoplanarity=value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ComponentShape:bool DoNotReject3DCoplanarity: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Reached only when no unexpected exception escaped the loop.
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// User specified mass of the component.
		/// </summary>
		[Documentation("User specified mass of the component.")]
		[RangeValue(0,10000)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[Model(true)]
		public double CustomMass
		{
			get
			{
				// Returns the cached custom mass; the getter does not check
				// UseCustomMassDefinition.
				return(_fieldCustomMass);
			}
			set
			{
				// An identical mass, including the same NaN, returns early without a transaction.
				if(_fieldCustomMass.Equals(value))
				{
					return;
				}
				else
				{
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retry = 0;
						lock(LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// The value is forwarded as given, keyed by OID_Long.
										GetChannel().set_CustomMass_Long(this.OID_Long,(double)value);
										// The previous custom mass is registered for rollback
										// before being replaced; for example, changing 0 to 12.5
										// records 0.
										RollbackManager.Set(_fieldCustomMass,PropertyId.ComponentShape_CustomMass,this);
										_fieldCustomMass=value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ComponentShape:double CustomMass: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit runs after the lock is released.
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// Switch whether the custom mass or the calculated mass is returned by the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape" />
		/// .
		/// </summary>
		[Documentation("Switch whether the custom mass or the calculated mass is returned by the Mass attribute of the component shape.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Model(true)]
		public bool UseCustomMassDefinition
		{
			get
			{
				// Returns the cached switch; the calculation it selects is not performed here.
				return(_fieldUseCustomMassDefinition);
			}
			set
			{
				// Toggling to the value already held does nothing at all, not even logging.
				if(_fieldUseCustomMassDefinition.Equals(value))
				{
					return;
				}
				else
				{
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retry = 0;
						lock(LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// Only the flag is sent; CustomMass is neither read nor
										// resent when the switch changes.
										GetChannel().set_UseCustomMassDefinition_Long(this.OID_Long,value);
										// The old switch state is recorded under its own
										// PropertyId, separate from the rollback record for
										// CustomMass.
										RollbackManager.Set(_fieldUseCustomMassDefinition,PropertyId.ComponentShape_UseCustomMassDefinition,this);
										_fieldUseCustomMassDefinition=value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ComponentShape:bool UseCustomMassDefinition: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commits the transaction after the retry loop has finished.
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// Switches the vision check for colinearity.
		/// </summary>
		[Documentation("Switches the SIPLACE Vision check for the colinearity.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Model(true)]
		public bool CheckColinearity
		{
			get
			{
				// Returns the cached flag; no service call is made.
				return(_fieldCheckColinearity);
			}
			set
			{
				// Reassigning the current value returns before any network activity.
				if(_fieldCheckColinearity.Equals(value))
				{
					return;
				}
				else
				{
					using(TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retry = 0;
						lock(LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//do not ping here, init is already checking for alive service.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else
									{
										// The flag is written remotely before any local state
										// changes, so a failure leaves the cached value as it was.
										GetChannel().set_CheckColinearity_Long(this.OID_Long,value);
										RollbackManager.Set(_fieldCheckColinearity,PropertyId.ComponentShape_CheckColinearity,this);
										_fieldCheckColinearity=value;
										// Marking the service alive here lets subsequent setters
										// go directly to the write branch.
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ComponentShape:bool CheckColinearity: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// The last step of the setter; it runs outside the lock but inside the
						// using block that disposes the scope.
						scope.Commit();
					}
				}
			}
		}
	}
}
