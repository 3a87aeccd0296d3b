using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Modules;
using Cyretix.As.Oib.SiplacePro.Proxy.Session;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Net.Sockets;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	///   Defines the recipe. It can be applied to the virtual object placement machine.
	/// </summary>
	public sealed partial class Recipe : ServerObjectBase
		, IDeserializationCallback, IReferableNamedObject
	{
		#region Properties

		#region fan-out wafer level packaging properties
	  /// <summary>
	  /// A collection of boards that have to be produced by the Fan Out Wafer Level Process.
	  /// </summary>
		/// <Collection Min="0" Max="-1" />
	  [Documentation("A collection of boards that have to be produced by the Fan Out Wafer Level Process.")]
	  [Model(true)]
	  [CollectionType("WaferLevelPackageBoardElement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.WaferLevelPackageBoardElementCollection_Token1)]
	  [PropertyStereoType(PropertyType.Collection)]
	  [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
			//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
			public ListProxy<WaferLevelPackageBoardElement> WaferLevelPackageBoardElements
	  {
	  	// The collection is returned from the local field without a server call, and callers
	  	// change its contents through the ListProxy.
	  	get { return _fieldWaferLevelPackageBoardElements; }
		}
		#endregion

		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		/// <Collection Min="0" Max="-1" />
		[Documentation("Collection which contains references to external documents.")]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public ListProxy<ExternalLink> ExternalLinks
		{
			// This returns the local ListProxy field directly, with no retry or lock.
			get { return _fieldExternalLinks; }
		}

		/// <summary>
		///   Special handling attributes of the recipe
		/// </summary>
		/// <ModelRelationship model="true" force="false" />
		[Documentation("Special handling attributes of the recipe")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(ProxyBizTypes.RecipeHandling.None)]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public ProxyBizTypes.RecipeHandling SpecialHandling
		{
			get
			{
				return _fieldSpecialHandling;
			}
			set
			{
				// An unchanged value returns at once, with no transaction, no server call and no
				// rollback entry.
				if (_fieldSpecialHandling.Equals(value))
				{
					return;
				}
				// The transaction scope is opened before the lock is taken, and it is committed
				// only after the lock is released.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int numOfAttempts = 0;
					// LockObject serializes the server call and the field update, so two setters
					// on the same object cannot interleave their rollback entries.
					lock (LockObject)
					{
						// The loop ends in one of three ways: a break after success, a rethrow of
						// a non-communication exception, or numOfAttempts reaching
						// MaxNumberOfRetryAttempts. Both helpers get the counter by ref, so any
						// limit on retries depends on them changing it.
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked dead, the server is not called
								// directly. The alive check runs instead, and the next pass of the
								// loop tries again. During session initialization this check is
								// skipped, so calls go straight to the server.
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfAttempts);
									continue;
								}
								// The enum goes to the server as its int value, so the numeric
								// values of RecipeHandling must match what the server expects.
								GetChannel().set_SpecialHandling_Int_Long(OID_Long, (int)value);
								// The rollback entry records the old field value, and it is
								// written only after the server call returned. If the call throws,
								// no entry is made and the field keeps its old value, so the
								// rollback history never lists a change the server did not take.
								// Keep the server call, this entry and the assignment in this
								// order.
								RollbackManager.Set(this._fieldSpecialHandling, PropertyId.Recipe_SpecialHandling, this);
								this._fieldSpecialHandling = value;
								// A successful call marks the service alive again, so later calls
								// skip the alive check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								// Communication and socket failures are handed to the helper,
								// which counts the attempt, and the loop then retries.
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);                                
							}
							catch (Exception e)
							{
								// Any other exception is logged and rethrown without retry. The
								// scope is then disposed without Commit, and the field and
								// rollback history stay as they were.
								Logger.DoLog("Recipe:ProxyBizTypes.RecipeHandling SpecialHandling: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// This also runs when all attempts were used up without a successful call. In
					// that case the field is unchanged and nothing was recorded for rollback.
					scope.Commit();
				}
			}
		}

		/// <summary>
		///   In case this is a recipe with fractional headschedules this is the index of the fraction.
		/// </summary>
		/// <RangeValue Min="0" Max="999" />
		/// <ModelRelationship model="true" force="false" />
		[Documentation("In case this is a recipe with fractional headschedules this is the index of the fraction.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[RangeValue(0, 999)]
		[DefaultValue(0)]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public int FractionNumber
		{
			get
			{
				return _fieldFractionNumber;
			}
			set
			{
				// The RangeValue of 0 to 999 is metadata only. This setter sends any int to the
				// server.
				if (_fieldFractionNumber.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int numOfAttempts = 0;
					lock (LockObject)
					{
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfAttempts);
									continue;
								}
								// The value is not compared with FractionCount here, so
								// FractionNumber may be set beyond the current count.
								GetChannel().set_FractionNumber_Long(OID_Long, value);
								RollbackManager.Set(this._fieldFractionNumber, PropertyId.Recipe_FractionNumber, this);
								this._fieldFractionNumber = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);                                
							}
							catch (Exception e)
							{
								Logger.DoLog("Recipe:int FractionNumber: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		///   In case this is a recipe which contains fractional head schedules the value contains the count of the fractions. Can be used with the FractionNumber attribute.
		/// </summary>
		/// <RangeValue Min="1" Max="999" />
		/// <ModelRelationship model="true" force="false" />
		[Documentation("In case this is a recipe which contains fractional head schedules the value contains the count of the fractions. Can be used with the FractionNumber attribute.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[RangeValue(1, 999)]
		[DefaultValue(1)]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public int FractionCount
		{
			get
			{
				return _fieldFractionCount;
			}
			set
			{
				// The RangeValue of 1 to 999 is metadata only. Zero or negative counts reach the
				// server unchecked.
				if (_fieldFractionCount.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int numOfAttempts = 0;
					lock (LockObject)
					{
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfAttempts);
									continue;
								}
								// The new count is stored only after the server accepts it, and
								// the rollback entry keeps the previous count.
								GetChannel().set_FractionCount_Long(OID_Long, value);
								RollbackManager.Set(this._fieldFractionCount, PropertyId.Recipe_FractionCount, this);
								this._fieldFractionCount = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);                                
							}
							catch (Exception e)
							{
								Logger.DoLog("Recipe:int FractionCount: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		///   Make sure that the recipe can be produced on all (both) conveyor lanes of the line.
		/// </summary>
		/// <ModelRelationship model="true" force="false" />
		[Documentation("Make sure that the recipe can be produced on all (both) conveyor lanes of the line.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(true)]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public bool CheckIntegrityForAllConveyorLanes
		{
			get
			{
				return _fieldCheckIntegrityForAllConveyorLanes;
			}
			set
			{
				// Bool setters follow the same rule: an equal value causes no server traffic.
				if (_fieldCheckIntegrityForAllConveyorLanes.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int numOfAttempts = 0;
					lock (LockObject)
					{
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfAttempts);
									continue;
								}
								// The bool is sent as is, with no conversion, unlike the
								// enum-valued properties, which are sent as int.
								GetChannel().set_CheckIntegrityForAllConveyorLanes_Long(OID_Long, value);
								RollbackManager.Set(this._fieldCheckIntegrityForAllConveyorLanes, PropertyId.Recipe_CheckIntegrityForAllConveyorLanes, this);
								this._fieldCheckIntegrityForAllConveyorLanes = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);                                
							}
							catch (Exception e)
							{
								Logger.DoLog("Recipe:bool CheckIntegrityForAllConveyorLanes: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		///   Determines the optimization mode in case the board element 2 collection has content.
		/// </summary>
		/// <ModelRelationship model="true" force="false" />
		[Documentation("Determines the optimization mode in case the board element 2 collection has content.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(ProxyBizTypes.RecipeBoard2OptimizationMode.SynchronousConveyorMode)]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public ProxyBizTypes.RecipeBoard2OptimizationMode BoardElement2OptimzationMode
		{
			get
			{
				return _fieldBoardElement2OptimzationMode;
			}
			set
			{
				// An unchanged mode returns early, which avoids a transaction and a rollback
				// entry.
				if (_fieldBoardElement2OptimzationMode.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int numOfAttempts = 0;
					lock (LockObject)
					{
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfAttempts);
									continue;
								}
								// The enum is sent as int, so the numbers of
								// RecipeBoard2OptimizationMode must match the server.
								GetChannel().set_BoardElement2OptimzationMode_Int_Long(OID_Long, (int)value);
								RollbackManager.Set(this._fieldBoardElement2OptimzationMode, PropertyId.Recipe_BoardElement2OptimzationMode, this);
								this._fieldBoardElement2OptimzationMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);                                
							}
							catch (Exception e)
							{
								Logger.DoLog("Recipe:ProxyBizTypes.RecipeBoard2OptimizationMode BoardElement2OptimzationMode: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		///   Defines the a Printer Board and its recipe relevant parameters for one conveyor lane..
		/// </summary>
		/// <ModelRelationship model="true" force="false" />
		[Documentation("Defines the a Printer Board and its recipe relevant parameters for one conveyor lane..")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Composite)]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public PrinterBoardElement PrinterBoardElement
		{
			// The composite is returned from the local field. Its own properties carry out their
			// own server updates.
			get { return _fieldPrinterBoardElement; }
		}

		/// <summary>
		///   Defines the a Printer Board and its recipe relevant parameters for the second conveyor lane. e.g. in case of synchronous dual conveyor mode.
		/// </summary>
		/// <ModelRelationship model="true" force="false" />
		[Documentation("Defines the a Printer Board and its recipe relevant parameters for the second conveyor lane. e.g. in case of synchronous dual conveyor mode.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Composite)]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public PrinterBoardElement PrinterBoard2Element
		{
			// Holds the printer board for the second conveyor lane. Like the first, it is read
			// from the local field without a server call.
			get { return _fieldPrinterBoard2Element; }
		}

		/// <summary>
		///   QuantityUnlimited is an extension of lot size for setting the ugly -1 if this is set to true. When changed from true to false it will set the LotSize to 1.
		/// </summary>
		/// <ModelRelationship model="false" force="false" />
		[Documentation("QuantityUnlimited is an extension of lot size for setting the ugly -1 if this is set to true. When changed from true to false it will set the LotSize to 1.")]
		[Model(false)]
		[DefaultValue(true)]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public bool QuantityUnlimited
		{
			get
			{
			  // The value is not cached. Every read goes to the server. The result is false when
			  // there is no session or when all attempts fail without an exception being thrown.
			  var quantityUnlimited = false;
			  var numOfAttempts = 0;
			  // A null session skips the lock and the server, so the getter never throws for a
			  // missing session.
			  if (SessionInstance != null)
			  {
				lock (LockObject)
				{
				  while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				  {
					try
					{
					  if (!SessionInstance.IsServiceAlive
						  && !SessionInstance.IsInitializing)
					  {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttempts);
						continue;
					  }
					  // The server stores unlimited quantity as a lot size of -1, and this flag
					  // reflects that.
					  quantityUnlimited = GetChannel().get_QuantityUnlimited_Long(OID_Long);
					  SessionInstance.IsServiceAlive = true;
					  break;
					}
					catch (CommunicationException ce)
					{
					  ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
					}
					catch (SocketException se)
					{
					  ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);
					}
					catch (Exception e)
					{
					  Logger.DoLog("Recipe:bool QuantityUnlimited: Got exception!", Logger.LogLevel.Error, e);
					  throw;
					}
				  }
				}
			  }
			  return quantityUnlimited;
			}
			set
			{
				// Unlike the modelled properties, this setter has no equality check and writes no
				// rollback entry. Setting the same value still calls the server, and the change
				// cannot be undone through RollbackManager.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					var numOfAttempts = 0;
					lock (LockObject)
					{
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttempts);
									continue;
								}
								// The flag is written on its own here. Any matching change to the
								// lot size is left to the server or to the business-rule hook.
								GetChannel().set_QuantityUnlimited_Long(OID_Long, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Recipe:bool QuantityUnlimited: Got exception!", Logger.LogLevel.Error,e);
								throw;
							}
						}
					}
					scope.Commit();
				}
				// The business-rule hook runs after the commit and outside the lock, so it sees
				// the value already stored on the server. Per the documentation, changing from
				// true to false sets the lot size to 1.
				OnBusinessRuleCheckSetQuantityUnlimited();
			}
		}

		/// <summary>
		///   Defines what Conveyor Lane the board elements in the Board2Elements property refer to.
		/// </summary>
		/// <ModelRelationship model="false" force="false" />
		[Documentation("Defines what Conveyor Lane the board elements in the Board2Elements property refer to.")]
		[Model(false)]
		[DefaultValue(ProxyBizTypes.ConveyorLaneType.RightLane)]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public ConveyorLaneType ConveyorLane2
		{
			get
			{
				// Without a session the result is Undefined, not the RightLane shown in
				// DefaultValue. Undefined is also returned when every attempt fails.
				var conveyorLane = ConveyorLaneType.Undefined;
				var numOfAttempts = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttempts);
									continue;
								}
								// The server returns an int, which is cast straight to
								// ConveyorLaneType. A value with no matching member still comes
								// back as that number.
								conveyorLane = (ConveyorLaneType)GetChannel().get_ConveyorLane2_Int_Long(OID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Recipe:ProxyBizTypes.ConveyorLaneType ConveyorLane2: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
			  return conveyorLane;
			}
		}


		/// <summary>
		///   Defines the number of boards in the lot to be produced for the specified recipe. e.g. -1 for infinite lot size
		/// </summary>
		/// <ModelRelationship model="false" force="false" />
		[Model(false)]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public int LotSizeBoards
		{
			get
			{
				// The lot size is read from the server on every access. With no session, or when
				// all attempts fail, the result is 0, which is distinct from -1 (unlimited).
				var lotSizeBoards = 0;
				var numOfAttempts = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttempts);
									continue;
								}
								lotSizeBoards = GetChannel().get_LotSizeBoards_Long(OID_Long);
							  SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Recipe:int LotSizeBoards: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
			  return lotSizeBoards;
			}
			set
			{
				// There is no equality check and no rollback entry. Every set is sent to the
				// server, and the value is not held locally.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					var numOfAttempts = 0;
					lock (LockObject)
					{
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttempts);
									continue;
								}
								// Per the documentation, -1 means an infinite lot. The value is
								// passed on unchecked, and any validation is left to the server.
								GetChannel().set_LotSizeBoards_Long(OID_Long, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Recipe:int LotSizeBoards: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}


		/// <summary>
		///   Defines the number of one-up, two-up, or n-up PCBs in the lot to be produced for the specified recipe. e.g. -1 for infinite lot size
		/// </summary>
		/// <ModelRelationship model="false" force="false" />
		[Model(false)]
		//if lines are added here make sure to increase the versionnumber of the sdk and the file sdk.versions.xml
		public int LotSizeAssembledPCBs
		{
			get
			{
				// This behaves like LotSizeBoards: it reads from the server each time and yields 0
				// when there is no session or no successful attempt.
				var lotSizeAssembledPcBs = 0;
				var numOfAttempts = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttempts);
									continue;
								}
							  lotSizeAssembledPcBs = GetChannel().get_LotSizeAssembledPCBs_Long(OID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Recipe:int LotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
			  return lotSizeAssembledPcBs; 
			}
			set
			{
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					var numOfAttempts = 0;
					lock (LockObject)
					{
						while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
								    && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttempts);
									continue;
								}
								// Values are not checked on the client, and -1 stands for an
								// infinite lot. Nothing is recorded for rollback.
								GetChannel().set_LotSizeAssembledPCBs_Long(OID_Long, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Recipe:int LotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		#endregion
	}
}
