/*
 * Forwards each change made to a recipe's lists and scalar properties to the server through the
 * channel returned by GetChannel, keyed by the recipe's OID. The list handlers cover
 * BoardElements, Board2Elements, WaferLevelPackageBoardElements and ExternalLinks. Each one opens
 * a TransactionScope on SessionInstance, sends one add, remove, clear, swap or move call, and
 * commits. Property setters skip unchanged values, then retry the server write in a loop whose
 * counter is changed only by ReliableChannelHelper. Only after the server accepts a value do they
 * record the old one with RollbackManager and update the backing field. Getters return cached
 * fields, and Setup is resolved lazily from its stored id.
 */
#region Using
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exceptions;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IProxy, IUndo, IObject, System.Runtime.Serialization.IDeserializationCallback
	{
		#region Private Events
		/// <summary>
		/// Tells the server to drop a board element from this recipe's first list. The server is
		/// addressed by position, so the element's index is looked up in BoardElements when the
		/// handler runs. The element must still be in that list at this moment, or the position
		/// sent no longer matches it.
		/// </summary>
		private int OnBoardElementsRemoving(object sender, ListChangeArgs args)
		{
			// Every handler in this region returns -1 no matter what the server call does; a
			// failure surfaces as an exception leaving the using block instead.
			int result = - 1;
			// The scope is committed only after the channel call returns; if the call throws, the
			// scope is disposed without Commit.
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().BoardElementsRemove(OID, BoardElements.IndexOf((BoardElement) args.Item));
				scope.Commit();
			}
			return result;
		}
		
		/// <summary>
		/// Clears the server-side list with one call keyed by OID alone; no item or index is sent.
		/// </summary>
		private int OnBoardElementsClearing(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().BoardElementsClear(OID);
				scope.Commit();
			}
			return result;
		}
		
		/// <summary>
		/// Value1 and Value2 are forwarded unchanged as the two positions. No range check is done
		/// here, so an out-of-range position reaches the server as is.
		/// </summary>
		private int OnBoardElementsSwapping(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().BoardElementsSwap(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return result;
		}
		
		/// <summary>
		/// Same shape as the swap handler, but it calls BoardElementsMove. Nothing here reorders
		/// Value1 and Value2, so their order in args must match what the server expects.
		/// </summary>
		private int OnBoardElementsMoving(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().BoardElementsMove(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return result;
		}
		
		/// <summary>
		/// Adds to the second board list. ValidateObjectSessionInstances runs inside the scope
		/// before the server call, so if it throws, nothing is sent and the scope is not committed.
		/// The element is identified to the server only by its OID.
		/// </summary>
		private int OnBoard2ElementsAdding(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				GetChannel().Board2ElementsAdd(OID, ((BoardElement) args.Item).OID);
				scope.Commit();
			}
			return result;
		}
		
		/// <summary>
		/// Mirrors the first-list remove handler but looks the index up in Board2Elements; a
		/// position taken from the other list would point at the wrong element.
		/// </summary>
		private int OnBoard2ElementsRemoving(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().Board2ElementsRemove(OID, Board2Elements.IndexOf((BoardElement) args.Item));
				scope.Commit();
			}
			return result;
		}
		
		private int OnBoard2ElementsClearing(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().Board2ElementsClear(OID);
				scope.Commit();
			}
			return result;
		}
		
		/// <summary>
		/// Swap for the second list; positions refer to Board2Elements, not BoardElements.
		/// </summary>
		private int OnBoard2ElementsSwapping(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().Board2ElementsSwap(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return result;
		}
		
		private int OnBoard2ElementsMoving(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().Board2ElementsMove(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return result;
		}
		
		/// <summary>
		/// The wafer-level handlers follow the same pattern with WaferLevelPackageBoardElement. In
		/// this add handler, the cast throws InvalidCastException if args.Item is another type, and
		/// the scope is then left uncommitted.
		/// </summary>
		private int OnWaferLevelPackageBoardElementsAdding(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				GetChannel().WaferLevelPackageBoardElementsAdd(OID, ((WaferLevelPackageBoardElement) args.Item).OID);
				scope.Commit();
			}
			return result;
		}
		
		private int OnWaferLevelPackageBoardElementsRemoving(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				// The index comes from WaferLevelPackageBoardElements, so the item must still be
				// in that list when this runs.
				GetChannel().WaferLevelPackageBoardElementsRemove(OID, WaferLevelPackageBoardElements.IndexOf((WaferLevelPackageBoardElement) args.Item));
				scope.Commit();
			}
			return result;
		}
		
		private int OnWaferLevelPackageBoardElementsClearing(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().WaferLevelPackageBoardElementsClear(OID);
				scope.Commit();
			}
			return result;
		}
		
		private int OnWaferLevelPackageBoardElementsSwapping(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().WaferLevelPackageBoardElementsSwap(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return result;
		}
		
		private int OnWaferLevelPackageBoardElementsMoving(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().WaferLevelPackageBoardElementsMove(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return result;
		}
		
		/// <summary>
		/// External links use the same add, remove, clear, swap and move pattern, with only the
		/// ExternalLink's OID sent on add.
		/// </summary>
		private int OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				GetChannel().ExternalLinksAdd(OID, ((ExternalLink) args.Item).OID);
				scope.Commit();
			}
			return result;
		}
		
		private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				// The position sent is the item's current index in ExternalLinks, looked up before
				// the server call.
				GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink) args.Item));
				scope.Commit();
			}
			return result;
		}
		
		private int OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksClear(OID);
				scope.Commit();
			}
			return result;
		}
		
		private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return result;
		}
		
		private int OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			int result = - 1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return result;
		}
		
		#endregion

		#region Public Properties
		/// <summary>
		/// Conveyor lane type (normal/double, synchronous/asynchronous, ...)
		/// </summary>
		[Documentation("Conveyor lane type (normal/double, synchronous/asynchronous, ...)")]
		[Model(true)]
		[DefaultValue(ConveyorLaneType.RightLane)]
		public ConveyorLaneType ConveyorLane
		{
			get
			{
				return _fieldConveyorLane;
			}
			
			set
			{
				// An equal value returns before any transaction is opened, so reassigning the
				// current lane causes no server traffic and no rollback entry.
				if (_fieldConveyorLane.Equals(value)) return;
				
				using (var scope = new TransactionScope(SessionInstance))
				{
					// The loop header never changes i; only the ref calls to ReliableChannelHelper
					// do. How many attempts run therefore depends on how those methods update it,
					// and a successful write leaves through break.
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							// While the service is marked not alive, the write is not attempted
							// outside initialization. During initialization it is attempted
							// regardless of the liveness flag.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								// The server write comes first, so if it throws, the rollback
								// entry and local field stay untouched and local state never holds
								// a value the server did not take. The enum is sent as its int
								// value.
								GetChannel().set_ConveyorLane_Int(OID, (int)value);
								// RollbackManager receives the old, boxed value before the field
								// is overwritten; recording after the assignment would store the
								// new value instead.
								RollbackManager.Set((object)_fieldConveyorLane, PropertyId.Recipe_ConveyorLane, this);
								_fieldConveyorLane = value;
								// A successful write marks the service alive again, so later
								// setters go straight to the write branch.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Communication and socket errors go to the retry helper; any other
							// exception is logged and rethrown, which leaves the scope
							// uncommitted.
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("Recipe:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Links to relevant Setup object, which describes the equipment needed to produce boards in a job.  Use this type of link to maintain a live connection to a Setup.
		///             Note: The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a Recipe, is the object to which an optimizer writes optimized equipment configuration information.
		/// </summary>
		[Documentation("Links to relevant Setup object, which describes the equipment needed to produce boards in a job.  Use this type of link to maintain a live connection to a Setup.Note: The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a Recipe, is the object to which an optimizer writes optimized equipment configuration information.")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[PropertyStereoType(PropertyType.Coupler)]
		[DefaultValue((string)null)]
		public Setup Setup
		{
			get
			{
				try
				{
					// The Setup object is fetched or created only on the first read, and only when
					// the coupler id is loaded. With no id loaded, the getter returns null and
					// tries again on the next read.
					if (_fieldSetup == null)
					{
						if (_fieldSetupId.IsLoaded)
						{
							_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
						}
					}
					return _fieldSetup;
				}
				catch (System.Exception e)
				{
					Logger.DoLog("Recipe:ProxyBiz.Setup Setup: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
			
			set
			{
				// Returns early in two cases: the cached Setup is assigned again, or null is
				// assigned while no Setup id is loaded. Assigning null while the id is loaded but
				// the object is not yet resolved still goes to the server and clears the link.
				if ((_fieldSetup != null && _fieldSetup.Equals(value)) || (!_fieldSetupId.IsLoaded && value == null)) return;
				
				// This runs before the scope is opened, so if it throws, no transaction or server
				// call happens.
				ValidateObjectSessionInstances(value);
				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								if (value != null)
								{
									// A non-null Setup is linked by OID through set_SetupRef, then
									// the stored id and cached object are updated. The rollback
									// entry holds the previous Setup object, which is null if it
									// was never resolved.
									GetChannel().set_SetupRef(OID, (System.Nullable<System.Int32>)value.OID);
									_fieldSetupId.SetOID(value.OID, SessionInstance);
									RollbackManager.Set(_fieldSetup, PropertyId.Recipe_SetupRef, this);
									_fieldSetup = (Setup)value;
								}
								else
								{
									// Unlinking uses set_Setup with an empty nullable, and the
									// stored id is reset to 0 so the getter no longer resolves a
									// Setup.
									GetChannel().set_Setup(OID, default(System.Nullable<System.Int32>));
									_fieldSetupId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldSetup, PropertyId.Recipe_SetupRef, this);
									_fieldSetup = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("Recipe:ProxyBiz.Setup Setup: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Time in milliseconds required to produce one board that is referenced by the recipe. Calculated by the optimizer.  Default: 0.
		/// </summary>
		[Documentation("Time in milliseconds required to produce one board that is referenced by the recipe. Calculated by the optimizer.  Default: 0.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		public int RecipeCycleTime
		{
			get
			{
				return _fieldRecipeCycleTime;
			}
			
			set
			{
				// The setter accepts any int, including negatives, and passes it to the server
				// unchanged; only equality with the current value stops it.
				if (_fieldRecipeCycleTime.Equals(value)) return;
				
				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								GetChannel().set_RecipeCycleTime(OID, (int)value);
								RollbackManager.Set((object)_fieldRecipeCycleTime, PropertyId.Recipe_RecipeCycleTime, this);
								_fieldRecipeCycleTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("Recipe:int RecipeCycleTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Returns the Comments
		/// </summary>
		[Documentation("Returns the Comments")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		public DictionaryProxy<int, string> Comments
		{
			// Only a getter exists, so callers change the dictionary through its own members
			// rather than replacing it.
			get => _fieldComments;
		}


		/// <summary>
		/// Attribute that signals, that trace data has to be generated in the board production process. Default for this value is the attribute 'RequiresTraceInformation' in the board. The generation of trace data requires a license for the traceability system and forced setup verification which can be enabled in the station setup.
		/// </summary>
		[Documentation("Attribute that signals, that trace data has to be generated in the board production process. Default for this value is the attribute 'RequiresTraceInformation' in the board. The generation of trace data requires a license for the traceability system and forced setup verification which can be enabled in the station setup.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool GenerateTraceInformation
		{
			get
			{
				return _fieldGenerateTraceInformation;
			}
			
			set
			{
				if (_fieldGenerateTraceInformation.Equals(value)) return;
				
				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								// The bool is sent as is, whereas ConveyorLane is sent as an int.
								GetChannel().set_GenerateTraceInformation(OID, value);
								RollbackManager.Set((object)_fieldGenerateTraceInformation, PropertyId.Recipe_GenerateTraceInformation, this);
								_fieldGenerateTraceInformation = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("Recipe:bool GenerateTraceInformation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// The collection of boards, which are produced on one conveyor lane and the geometrical arrangement.
		/// </summary>
		[Documentation("The collection of boards, which are produced on one conveyor lane and the geometrical arrangement.")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("BoardElement", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		public ListProxy<BoardElement> BoardElements
		{
			// Read-only: the list instance is kept and changed in place, never replaced through
			// this property.
			get => _fieldBoardElements;
		}


		/// <summary>
		/// An additional collection of boards, which are produced on a second conveyor lane in case of the dual synchronous conveyor mode.
		/// </summary>
		[Documentation("An additional collection of boards, which are produced on a second conveyor lane in case of the dual synchronous conveyor mode.")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("BoardElement", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		public ListProxy<BoardElement> Board2Elements
		{
			// Second-lane counterpart of BoardElements; its changes go through the Board2Elements
			// handlers, which use positions from this list.
			get => _fieldBoard2Elements;
		}


		/// <summary>
		/// Average Utilization of the line (Result of the optimization).
		/// </summary>
		[Documentation("Average Utilization of the line (Result of the optimization).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(-1, 1)]
		[DefaultValue(-1)]
		public double AverageUtilization
		{
			get
			{
				return _fieldAverageUtilization;
			}
			
			set
			{
				// RangeValue declares -1 to 1, but the setter does not check it, so 1.5 is sent to
				// the server as is. double.Equals treats NaN as equal to NaN, so assigning NaN
				// over NaN returns early.
				if (_fieldAverageUtilization.Equals(value)) return;
				
				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								GetChannel().set_AverageUtilization(OID, (double)value);
								RollbackManager.Set((object)_fieldAverageUtilization, PropertyId.Recipe_AverageUtilization, this);
								_fieldAverageUtilization = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("Recipe:double AverageUtilization: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Contains general operation information for the station software.
		/// </summary>
		[Documentation("Contains general operation information for the station software.")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Composite)]
		public AdditionalOperationInformation AdditionalOperationInformation
		{
			// Composite without a setter: the same instance is returned each time and is changed
			// through its own members.
			get => _fieldAdditionalOperationInformation;
		}

		#endregion
	}
}
