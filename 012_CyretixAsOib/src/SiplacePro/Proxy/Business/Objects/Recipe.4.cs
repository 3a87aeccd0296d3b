using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject
	{
		#region Private Implementation

		/// <summary>
		/// The position is read from the local list rather than sent as an object id, so it must be
		/// read while the item is still in Board2Elements. If the removal happens first, IndexOf no
		/// longer finds it.
		/// </summary>
		private long OnBoard2ElementsRemoving(object sender, ListChangeArgs args)
		{
			// Every list handler in this region always returns -1. Nothing here computes a commit
			// filter sequence.
			long commitFilterSequence = -1;
			// The server call and the commit share one scope. If the channel call throws, Commit
			// is skipped and the transaction is left uncommitted when the scope is disposed.
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// The server removes by index, so its copy of the list must be in the same order
				// as the local one. Swap and move keep that true only because they too are
				// forwarded one to one.
				this.GetChannel().Board2ElementsRemove_Long(this.OID_Long, this.Board2Elements.IndexOf((BoardElement)args.Item));
				scope.Commit();
			}
			return commitFilterSequence;
		}

		/// <summary>
		/// This clears the whole list on the server in one call, so an empty list costs the same as
		/// a full one.
		/// </summary>
		private long OnBoard2ElementsClearing(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				this.GetChannel().Board2ElementsClear_Long(this.OID_Long);
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnBoard2ElementsSwapping(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are passed straight through as the two positions. No range
				// check happens on the client side.
				this.GetChannel().Board2ElementsSwap_Long(this.OID_Long, args.Value1, args.Value2);
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnBoard2ElementsMoving(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are forwarded unchanged as the positions for the move. Their
				// meaning comes from ListChangeArgs.
				this.GetChannel().Board2ElementsMove_Long(this.OID_Long, args.Value1, args.Value2);
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnWaferLevelPackageBoardElementsAdding(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// This check runs before the item's OID is sent, so an item from another session
				// is rejected before any server call.
				ValidateObjectSessionInstances(args.Item);
				// Adds send the item's object id, while removes send a position. This differs from
				// the remove handler just below.
				this.GetChannel().WaferLevelPackageBoardElementsAdd_Long(this.OID_Long, ((WaferLevelPackageBoardElement)args.Item).OID_Long);
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnWaferLevelPackageBoardElementsRemoving(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// As with Board2Elements, the index must be taken before the item leaves the local
				// list.
				this.GetChannel().WaferLevelPackageBoardElementsRemove_Long(this.OID_Long, this.WaferLevelPackageBoardElements.IndexOf((WaferLevelPackageBoardElement)args.Item));
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnWaferLevelPackageBoardElementsClearing(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				this.GetChannel().WaferLevelPackageBoardElementsClear_Long(this.OID_Long);
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnWaferLevelPackageBoardElementsSwapping(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				this.GetChannel().WaferLevelPackageBoardElementsSwap_Long(this.OID_Long, args.Value1, args.Value2);
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnWaferLevelPackageBoardElementsMoving(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				this.GetChannel().WaferLevelPackageBoardElementsMove_Long(this.OID_Long, args.Value1, args.Value2);
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// The item is validated against this session before its OID reaches the server.
				ValidateObjectSessionInstances(args.Item);
				this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// The index is read from the local ExternalLinks list, which must still hold the
				// item at this point.
				this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
				scope.Commit();
			}
			return commitFilterSequence;
		}

		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			long commitFilterSequence = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				this.GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
				scope.Commit();
			}
			return commitFilterSequence;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Conveyor lane type (normal/double, synchronous/asynchronous, ...)
		/// </summary>
		[DefaultValue(ConveyorLaneType.RightLane)]
		[Documentation("Conveyor lane type (normal/double, synchronous/asynchronous, ...)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ConveyorLaneType ConveyorLane
		{
			get
			{
				return _fieldConveyorLane;
			}
			set
			{
				// Setting the current value again returns early, with no transaction and no server
				// round trip, and records nothing for rollback.
				if (_fieldConveyorLane.Equals(value))
				{
					return;
				}
				// All the property setters below share one pattern. The server call, the rollback
				// record and the field update run inside one transaction, with a retry loop around
				// them.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Retry for a configured number of times if communication errors occur
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							// Force aliveness checking as the server is currently not available or initializing (as during a session restore)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The server is written first. If this throws, the local field and the
							// rollback log stay untouched, so a retry starts from a consistent
							// state.
							GetChannel().set_ConveyorLane_Int_Long(OID_Long, (int)value);
							// The rollback entry must capture the old value, so it has to come
							// before the field is overwritten.
							RollbackManager.Set(_fieldConveyorLane, PropertyId.Recipe_ConveyorLane, this);
							_fieldConveyorLane = value;
							// A successful call marks the service alive again, so later setters
							// skip the forced alive check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							// Connection and socket errors are handled by the helper, which may
							// advance i. Any other exception is logged and rethrown, so Commit is
							// not reached.
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Links to relevant Setup object, which describes the equipment needed to produce boards in a job.  Use this type of link to maintain a live connection to a Setup.Note: The &#34;Start&#34; Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a Recipe, is the object to which an optimizer writes optimized equipment configuration information.
		/// </summary>
		[DefaultValue(null)]
		[Documentation("Links to relevant Setup object, which describes the equipment needed to produce boards in a job.  Use this type of link to maintain a live connection to a Setup." + "Note: The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a Recipe, is the object to which an optimizer writes optimized equipment configuration information.")]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public Setup Setup
		{
			get
			{
				try
				{
					// Resolve the object from its id, but only once (the value is cached in the field)
					if (_fieldSetup == null && _fieldSetupId.IsLoaded)
					{
						// The resolved object is cached in the field, so a reference set through
						// the setter is returned directly and is not resolved again.
						_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
					}
					return _fieldSetup;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:ProxyBiz.Setup Setup: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// This skips the call when the same object is set again. It also skips it when
				// null is set and no id is loaded, which means the reference is already empty.
				if ((_fieldSetup != null && _fieldSetup.Equals(value)) || (!_fieldSetupId.IsLoaded && value == null))
				{
					return;
				}
				// The new Setup must belong to this session before its OID goes to the server.
				// This check happens outside the transaction and the retry loop.
				ValidateObjectSessionInstances(value);
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Retry for a configured number of times if communication errors occur
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							// Force aliveness checking as the server is currently not available or initializing (as during a session restore)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							if (value != null)
							{
								// A non-null value goes through set_SetupRef_Long with the target
								// OID. The local id is updated to match only after the server
								// accepts it.
								GetChannel().set_SetupRef_Long(this.OID_Long, value.OID_Long);
								_fieldSetupId.SetOID(value.OID_Long, SessionInstance);
								RollbackManager.Set(_fieldSetup, PropertyId.Recipe_SetupRef, this);
								_fieldSetup = value;
							}
							else
							{
								// Clearing goes through set_Setup_Long with null, and the local id
								// is reset to 0 after that call succeeds.
								GetChannel().set_Setup_Long(this.OID_Long, null);
								_fieldSetupId.SetOID(0, SessionInstance);
								// The previous Setup object is recorded, not its id, so undo
								// restores the cached reference.
								RollbackManager.Set(_fieldSetup, PropertyId.Recipe_SetupRef, this);
								_fieldSetup = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:ProxyBiz.Setup Setup: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
		[DefaultValue(0)]
		[Documentation("Time in milliseconds required to produce one board that is referenced by the recipe. Calculated by the optimizer.  Default: 0.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int RecipeCycleTime
		{
			get
			{
				return _fieldRecipeCycleTime;
			}
			set
			{
				// The default and the documented unit are 0 and milliseconds. For example, 30000
				// means 30 seconds per board. The value is sent unchanged.
				if (_fieldRecipeCycleTime.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Retry for a configured number of times if communication errors occur
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							// Force aliveness checking as the server is currently not available or initializing (as during a session restore)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The int goes to the server as is. No range check is made here.
							GetChannel().set_RecipeCycleTime_Long(OID_Long, value);
							RollbackManager.Set(_fieldRecipeCycleTime, PropertyId.Recipe_RecipeCycleTime, this);
							_fieldRecipeCycleTime = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:int RecipeCycleTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments { get { return _fieldComments; } }
		/// <summary>
		/// Attribute that signals, that trace data has to be generated in the board production process. Default for this value is the attribute &#39;RequiresTraceInformation&#39; in the board. The generation of trace data requires a license for the traceability system and forced setup verification which can be enabled in the station setup.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Attribute that signals, that trace data has to be generated in the board production process. Default for this value is the attribute 'RequiresTraceInformation' in the board. The generation of trace data requires a license for the traceability system and forced setup verification which can be enabled in the station setup.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool GenerateTraceInformation
		{
			get
			{
				return _fieldGenerateTraceInformation;
			}
			set
			{
				// Only a real change from false to true, or back, causes a server call.
				if (_fieldGenerateTraceInformation.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Retry for a configured number of times if communication errors occur
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							// Force aliveness checking as the server is currently not available or initializing (as during a session restore)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_GenerateTraceInformation_Long(OID_Long, value);
							RollbackManager.Set(_fieldGenerateTraceInformation, PropertyId.Recipe_GenerateTraceInformation, this);
							_fieldGenerateTraceInformation = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:bool GenerateTraceInformation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("BoardElement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BoardElementCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<BoardElement> BoardElements { get { return _fieldBoardElements; } }

		/// <summary>
		/// An additional collection of boards, which are produced on a second conveyor lane in case of the dual synchronous conveyor mode.
		/// </summary>
		[Documentation("An additional collection of boards, which are produced on a second conveyor lane in case of the dual synchronous conveyor mode.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("BoardElement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BoardElementCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<BoardElement> Board2Elements { get { return _fieldBoard2Elements; } }

		/// <summary>
		/// Average Utilization of the line (Result of the optimization).
		/// </summary>
		[RangeValue(-1, 1)]
		[DefaultValue(-1)]
		[Documentation("Average Utilization of the line (Result of the optimization).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double AverageUtilization
		{
			get
			{
				return _fieldAverageUtilization;
			}
			set
			{
				// For a double, Equals treats NaN as equal to NaN. Setting NaN twice therefore
				// causes only one server call, while 0.0 and -0.0 count as equal.
				if (_fieldAverageUtilization.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Retry for a configured number of times if communication errors occur
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							// Force aliveness checking as the server is currently not available or initializing (as during a session restore)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The declared range is -1 to 1, with -1 as the default, but the
							// setter does not enforce it. Any double is sent to the server.
							GetChannel().set_AverageUtilization_Long(OID_Long, value);
							RollbackManager.Set(_fieldAverageUtilization, PropertyId.Recipe_AverageUtilization, this);
							_fieldAverageUtilization = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:double AverageUtilization: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public AdditionalOperationInformation AdditionalOperationInformation
		{
			// This property has no setter. The composite object is changed through its own
			// members, not replaced here.
			get
			{
				return _fieldAdditionalOperationInformation;
			}
		}

		/// <summary>
		/// Controls the Split Table Mode of the optimizer.
		/// </summary>
		[DefaultValue(SplitTableMode.IgnoreSplitLevel)]
		[Documentation("Controls the Split Table Mode of the optimizer.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public SplitTableMode SplitTableModeSetting
		{
			get
			{
				return _fieldSplitTableModeSetting;
			}
			set
			{
				if (_fieldSplitTableModeSetting.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Retry for a configured number of times if communication errors occur
					for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							// Force aliveness checking as the server is currently not available or initializing (as during a session restore)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Both enum setters send the underlying int value. The client and
							// server enum numbering must therefore stay aligned.
							GetChannel().set_SplitTableModeSetting_Int_Long(OID_Long, (int)value);
							RollbackManager.Set(_fieldSplitTableModeSetting, PropertyId.Recipe_SplitTableModeSetting, this);
							_fieldSplitTableModeSetting = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		#endregion
	}
}
