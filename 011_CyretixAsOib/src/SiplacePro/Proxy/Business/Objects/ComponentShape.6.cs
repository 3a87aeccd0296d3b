/*
 * Exposes a component shape's settings as properties. Each getter returns a locally cached field,
 * and each setter writes the new value through to the remote service. A setter skips unchanged
 * values, opens a TransactionScope on SessionInstance, and retries the remote set call after
 * communication or socket failures, with ReliableChannelHelper advancing the shared retry counter.
 * After a successful remote call, the old value goes to RollbackManager under its PropertyId
 * before the cached field is overwritten, and SessionInstance.IsServiceAlive is set back to true.
 * Comments has no setter and returns the dictionary proxy held in its field.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BizCollections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exceptions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Holds all information about a component shape
	/// </summary>
	public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
	{
		#region public properties
		/// <summary>Mass in grams.</summary>
		[DefaultValue(0)]
		[Documentation("Mass in grams.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double Weight
		{
			// The getter makes no remote call; it returns whatever the field currently holds, such
			// as the value cached by the last successful set.
			get
			{
				return _fieldWeight;
			}
			set
			{
				// Double.Equals returns true for two NaN values, unlike ==, so assigning NaN when
				// NaN is already cached also returns here without any remote call or transaction.
				if ((_fieldWeight.Equals(value) == true))
				{
					return;
				}

				// The scope spans every retry attempt, so the single Commit after the loop covers
				// the remote write and the rollback record together.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					// The for header never advances i; it moves only when ForceCheckAlive or
					// HandleCommunicationError changes it through ref, so those helpers decide how
					// many passes run. Example: with MaxNumberOfRetryAttempts at 3, the loop ends
					// on the break after a successful write or once the helpers have pushed i to
					// 3.
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							// While the session is initializing, the alive flag is ignored, so the
							// remote call is attempted even if the service is currently marked as
							// down.
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								// The continue skips the remote call for this pass and re-tests
								// the loop condition with whatever value the helper left in i.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							// The remote write comes first, so if it throws, neither the rollback
							// record nor the cached field has changed, and the local copy still
							// matches the last value the service accepted.
							GetChannel().set_Weight(OID, value);
							// The field still holds the old value here; it has to be recorded
							// before the assignment below, or the rollback entry would carry the
							// new value instead.
							RollbackManager.Set(_fieldWeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Weight, this);
							_fieldWeight = value;
							// A completed call shows the service is reachable, which clears any
							// earlier down mark that later setters on the same session would
							// otherwise act on.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							// Communication errors are treated as retryable: the helper receives
							// the counter by ref, and the loop tries again rather than letting the
							// exception leave the setter here.
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							// Socket errors take the same retry path as communication errors,
							// sharing the same counter and attempt limit.
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							// Any other exception is logged with the property name and rethrown
							// with its original stack; leaving through the throw skips Commit, and
							// the using block disposes the scope.
							Logger.DoLog("ComponentShape:double Weight: Got exception!",Logger.LogLevel.Error,e);
							throw; 
						}
					}

					// Commit is reached once the loop ends, either through the break after a
					// successful write or when i reaches MaxNumberOfRetryAttempts.
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Specifies the amount of vacuum leakage allowed.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Specifies the amount of vacuum leakage allowed.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double VacuumLeackage
		{
			get
			{
				return _fieldVacuumLeackage;
			}
			set
			{
				// An unchanged value touches neither the service nor the rollback log, and no
				// transaction scope is created.
				if ((_fieldVacuumLeackage.Equals(value) == true))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							// Every setter here passes the same OID, so each call addresses this
							// shape's object on the service side.
							GetChannel().set_VacuumLeackage(OID, value);
							// PropertyId.ComponentShape_VacuumLeackage keys the stored old value,
							// so a rollback can tell which property to restore and on which
							// object, since this instance is passed along.
							RollbackManager.Set(_fieldVacuumLeackage, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VacuumLeackage, this);
							_fieldVacuumLeackage = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("ComponentShape:double VacuumLeackage: Got exception!",Logger.LogLevel.Error,e);
							// The bare throw keeps the original exception type, so callers see the
							// same error the channel raised rather than a wrapper.
							throw; 
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// A collection of Comments for the ComponentShape.
		/// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("A collection of Comments for the ComponentShape.")]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
        [PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, String> Comments
		{
			get
			{
				// The setter-less property hands out the same DictionaryProxy reference held in
				// _fieldComments, so callers add or change entries through that object, keyed by
				// int with string values as the CollectionType attributes declare.
				return _fieldComments;
			}
		}
		/// <summary>
		/// If activated, 603 stations and greater will suppress limit checks on the lead dimensions.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("If activated, 603 stations and greater will suppress limit checks on the lead dimensions.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean SuppressLimitCheck
		{
			get
			{
				return _fieldSuppressLimitCheck;
			}
			set
			{
				// For a Boolean, only a real flip from false to true or back again reaches the
				// transaction below.
				if ((_fieldSuppressLimitCheck.Equals(value) == true))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							// The flag is sent as a plain bool, with no conversion, unlike the
							// enum-typed setters further down.
							GetChannel().set_SuppressLimitCheck(OID, value);
							RollbackManager.Set(_fieldSuppressLimitCheck, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SuppressLimitCheck, this);
							_fieldSuppressLimitCheck = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("ComponentShape:bool SuppressLimitCheck: Got exception!",Logger.LogLevel.Error,e);
							throw; 
						}
					}

					// A single set therefore produces at most one committed change per call,
					// however many retry passes it took.
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// VisionSystemType, which is compatible with this ComponentShape
		/// </summary>
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType.SiplaceVision)]
		[Documentation("VisionSystemType, which is compatible with this ComponentShape")]
		[Model(true)]

		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType VisionCompatibility
		{
			get
			{
				return _fieldVisionCompatibility;
			}
			set
			{
				// Enum values compare by their underlying value here, so assigning the cached
				// member again returns without any remote traffic.
				if ((_fieldVisionCompatibility.Equals(value) == true))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							// The enum crosses the channel as its underlying Int32 through
							// set_VisionCompatibility_Int, while the cached field and the rollback
							// record keep the enum type.
							GetChannel().set_VisionCompatibility_Int(OID, (Int32)value);
							RollbackManager.Set(_fieldVisionCompatibility, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VisionCompatibility, this);
							_fieldVisionCompatibility = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							// The log text names the property and its enum type, so error entries
							// from different setters can be told apart.
							Logger.DoLog("ComponentShape:ProxyBizTypes.VisionSystemType VisionCompatibility: Got exception!",Logger.LogLevel.Error,e);
							throw; 
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Marks a component shape as a  component shape, which requires special advanced processing technology (e.g. 0201, 01005)
		/// </summary>
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess.Standard)]
		[Documentation("Marks a component shape as a  component shape, which requires special advanced processing technology (e.g. 0201, 01005)")]
		[Model(true)]

		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess SpecialPlacementProcess
		{
			get
			{
				return _fieldSpecialPlacementProcess;
			}
			set
			{
				// The default declared by the attribute is Standard, but the field's starting
				// value depends on how the field is filled; this comparison works only against the
				// cached value.
				if ((_fieldSpecialPlacementProcess.Equals(value) == true))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							// As with VisionCompatibility, the value is cast to Int32 for the _Int
							// channel method; the cast accepts any value of the underlying type,
							// whether or not it is a defined member.
							GetChannel().set_SpecialPlacementProcess_Int(OID, (Int32)value);
							RollbackManager.Set(_fieldSpecialPlacementProcess, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SpecialPlacementProcess, this);
							_fieldSpecialPlacementProcess = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("ComponentShape:ProxyBizTypes.SpecialPlacementProcess SpecialPlacementProcess: Got exception!",Logger.LogLevel.Error,e);
							throw; 
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Coplanarity tolerance value in mm
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Tolerance value in mm for coplanarity measuring")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double CoplanarityTolerance
		{
			get
			{
				return _fieldCoplanarityTolerance;
			}
			set
			{
				// The comparison is exact: setting 0.05 when 0.05 is cached returns here, but
				// 0.050000001 goes through the full remote write.
				if ((_fieldCoplanarityTolerance.Equals(value) == true))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							// The tolerance is sent unchanged; any unit conversion happens outside
							// this setter.
							GetChannel().set_CoplanarityTolerance(OID, value);
							RollbackManager.Set(_fieldCoplanarityTolerance, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CoplanarityTolerance, this);
							_fieldCoplanarityTolerance = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("ComponentShape:double CoplanarityTolerance: Got exception!",Logger.LogLevel.Error,e);
							throw; 
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Specifies if the component shape is put in the reject bin in case of a failed coplanarity measuring.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Specifies if the component shape is put in the reject bin in case of a failed coplanarity measuring.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean DoNotReject3DCoplanarity
		{
			get
			{
				return _fieldDoNotReject3DCoplanarity;
			}
			set
			{
				// Like the other Boolean setters, a repeated assignment of the same flag returns
				// here without any remote call.
				if ((_fieldDoNotReject3DCoplanarity.Equals(value) == true))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							GetChannel().set_DoNotReject3DCoplanarity(OID, value);
							// The recorded old value under ComponentShape_DoNotReject3DCoplanarity
							// lets a rollback restore the previous reject behavior for this shape.
							RollbackManager.Set(_fieldDoNotReject3DCoplanarity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DoNotReject3DCoplanarity, this);
							_fieldDoNotReject3DCoplanarity = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("ComponentShape:bool DoNotReject3DCoplanarity: Got exception!",Logger.LogLevel.Error,e);
							throw; 
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Unit: [g].
		/// User specified mass of the component.
		/// </summary>
		[RangeValue(0, 10000)]
		[DefaultValue(0)]
		[Documentation("User specified mass of the component.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double CustomMass
		{
			get
			{
				return _fieldCustomMass;
			}
			set
			{
				// RangeValue(0, 10000) is metadata on the property; this setter sends whatever
				// value it receives to the channel, so any range check happens outside it.
				if ((_fieldCustomMass.Equals(value) == true))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							// The custom mass is stored independently of UseCustomMassDefinition;
							// writing it does not switch the shape over to using it.
							GetChannel().set_CustomMass(OID, value);
							RollbackManager.Set(_fieldCustomMass, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CustomMass, this);
							_fieldCustomMass = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("ComponentShape:double CustomMass: Got exception!",Logger.LogLevel.Error,e);
							throw; 
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Switch whether the custom mass or the calculated mass is returned by the Mass attribute of the component shape.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Switch whether the custom mass or the calculated mass is returned by the Mass attribute of the component shape.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean UseCustomMassDefinition
		{
			get
			{
				return _fieldUseCustomMassDefinition;
			}
			set
			{
				if ((_fieldUseCustomMassDefinition.Equals(value) == true))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							// Only the switch is sent; CustomMass is written by its own setter in
							// a separate transaction, so changing both means two remote calls and
							// two rollback entries.
							GetChannel().set_UseCustomMassDefinition(OID, value);
							RollbackManager.Set(_fieldUseCustomMassDefinition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_UseCustomMassDefinition, this);
							// The cached switch changes only after the service and the rollback
							// log have both taken the new value.
							_fieldUseCustomMassDefinition = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("ComponentShape:bool UseCustomMassDefinition: Got exception!",Logger.LogLevel.Error,e);
							throw; 
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Switches the SIPLACE Vision check for the colinearity.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Switches the SIPLACE Vision check for the colinearity.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean CheckColinearity
		{
			get
			{
				return _fieldCheckColinearity;
			}
			set
			{
				// Unchanged flags return early, so toggling CheckColinearity repeatedly to the
				// same value costs nothing remotely.
				if ((_fieldCheckColinearity.Equals(value) == true))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							// The colinearity switch goes out under this shape's OID with the same
							// retry handling as every other property here.
							GetChannel().set_CheckColinearity(OID, value);
							RollbackManager.Set(_fieldCheckColinearity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckColinearity, this);
							_fieldCheckColinearity = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("ComponentShape:bool CheckColinearity: Got exception!",Logger.LogLevel.Error,e);
							throw; 
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Switches the SIPLACE Vision check for lead length.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Switches the SIPLACE Vision check for lead length.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean CheckLeadLength
		{
			get
			{
				return _fieldCheckLeadLength;
			}
			set
			{
				if ((_fieldCheckLeadLength.Equals(value) == true))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for(Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
								continue;
							}
						
							// The lead-length switch is written independently of CheckColinearity;
							// each flag has its own remote call, rollback entry and transaction.
							GetChannel().set_CheckLeadLength(OID, value);
							RollbackManager.Set(_fieldCheckLeadLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckLeadLength, this);
							_fieldCheckLeadLength = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("ComponentShape:bool CheckLeadLength: Got exception!",Logger.LogLevel.Error,e);
							throw; 
						}
					}

					// This is the last property in the region; like the others, its cached field
					// changes only inside the committed path.
					transactionScope.Commit();
				}
			}
		}
		#endregion

	}

}
