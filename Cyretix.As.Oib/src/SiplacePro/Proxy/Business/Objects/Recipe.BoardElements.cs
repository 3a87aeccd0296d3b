/*
 * Keeps a Recipe's server-side copy in step with local edits. The private
 * On…Adding/Removing/Clearing/Swapping/Moving handlers take a ListChangeArgs for one of four
 * associations (BoardElements, Board2Elements, WaferLevelPackageBoardElements, ExternalLinks) and
 * forward the same change to the channel returned by GetChannel, keyed by this recipe's OID_Long.
 * The primitive property setters share one pattern: skip equal values, open a TransactionScope on
 * SessionInstance, take LockObject, and retry the remote write until it succeeds or
 * SessionInstance.MaxNumberOfRetryAttempts is reached. The local field changes only after the
 * channel call returns, and its old value is handed to RollbackManager first.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IDeserializationCallback
	{
		#region //-------------------- Associations --------------------

		/// <summary>
		/// Association specific event handler to handle command for adding element
		/// </summary>
		private long OnBoardElementsAdding(object sender, ListChangeArgs args)
		{
			// The log context scope wraps the whole handler, so every log entry written by the
			// transaction and channel calls below carries this handler's name.
			using (new Log4NetRuntimeContextScope("OnBoardElementsAdding"))
			{
				// The handler returns respId without ever reassigning it, so its result is -1 in
				// every case.
				long respId = -1L;
				// The remote call runs inside a transaction on this object's session. If the call
				// throws, Commit is skipped and the scope is disposed uncommitted.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Only the add handlers check the incoming item against the session, before
					// anything is sent. Remove, clear, swap and move act on positions or on the
					// whole list, so they pass no new object to the server.
					ValidateObjectSessionInstances(args.Item);
					// LockObject is the same lock the property setters take, so association edits
					// and property writes on one recipe never overlap their channel calls.
					lock (LockObject)
					{
						// The server is sent the element's OID, not the object. The cast requires
						// args.Item to be a BoardElement; any other type throws
						// InvalidCastException before the channel is reached.
						GetChannel().BoardElementsAdd_Long(OID_Long, new long?(((BoardElement)args.Item).OID_Long));
					}
					// Commit runs only after the channel call has returned without an exception.
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for removing element
		/// </summary>
		private long OnBoardElementsRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBoardElementsRemoving"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// The server is sent the item's position, looked up in the local
						// BoardElements list when the handler runs, not its OID. The item must
						// still be in the list at that moment, or the index sent will not point at
						// it.
						GetChannel().BoardElementsRemove_Long(OID_Long, BoardElements.IndexOf((BoardElement)args.Item));
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for clearing elements
		/// </summary>
		private long OnBoardElementsClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBoardElementsClearing"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// Clear sends only the recipe's OID, so the server empties its whole list
						// for this association. No item is read from args.
						GetChannel().BoardElementsClear_Long(OID_Long);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for swapping elements
		/// </summary>
		private long OnBoardElementsSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBoardElementsSwapping"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// Value1 and Value2 are passed through unchanged as the two positions to
						// swap. This handler does not check them against the list's bounds.
						GetChannel().BoardElementsSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for moving elements
		/// </summary>
		private long OnBoardElementsMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBoardElementsMoving"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// For a move, Value1 and Value2 are forwarded exactly as they arrive in
						// ListChangeArgs. Any bounds checking or index meaning is left to the
						// channel.
						GetChannel().BoardElementsMove_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for adding element
		/// </summary>
		private long OnBoard2ElementsAdding(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBoard2ElementsAdding"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);
					lock (LockObject)
					{
						// Board2Elements holds BoardElement items just like BoardElements, but it
						// uses its own Board2… channel operations. Edits to one list are never
						// mirrored into the other.
						GetChannel().Board2ElementsAdd_Long(OID_Long, new long?(((BoardElement)args.Item).OID_Long));
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for removing element
		/// </summary>
		private long OnBoard2ElementsRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBoard2ElementsRemoving"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// The index comes from Board2Elements, not BoardElements, so it matches
						// the list the server is told to change.
						GetChannel().Board2ElementsRemove_Long(OID_Long, Board2Elements.IndexOf((BoardElement)args.Item));
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for clearing elements
		/// </summary>
		private long OnBoard2ElementsClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBoard2ElementsClearing"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().Board2ElementsClear_Long(OID_Long);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for swapping elements
		/// </summary>
		private long OnBoard2ElementsSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBoard2ElementsSwapping"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().Board2ElementsSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for moving elements
		/// </summary>
		private long OnBoard2ElementsMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBoard2ElementsMoving"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().Board2ElementsMove_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for adding element
		/// </summary>
		private long OnWaferLevelPackageBoardElementsAdding(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnWaferLevelPackageBoardElementsAdding"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);
					lock (LockObject)
					{
						// The cast here is to WaferLevelPackageBoardElement. Passing a plain
						// BoardElement to this handler throws before any channel call is made.
						GetChannel().WaferLevelPackageBoardElementsAdd_Long(OID_Long, new long?(((WaferLevelPackageBoardElement)args.Item).OID_Long));
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for removing element
		/// </summary>
		private long OnWaferLevelPackageBoardElementsRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnWaferLevelPackageBoardElementsRemoving"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// The position is taken from WaferLevelPackageBoardElements while the item
						// is still present, as in the other remove handlers.
						GetChannel().WaferLevelPackageBoardElementsRemove_Long(OID_Long, WaferLevelPackageBoardElements.IndexOf((WaferLevelPackageBoardElement)args.Item));
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for clearing elements
		/// </summary>
		private long OnWaferLevelPackageBoardElementsClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnWaferLevelPackageBoardElementsClearing"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().WaferLevelPackageBoardElementsClear_Long(OID_Long);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for swapping elements
		/// </summary>
		private long OnWaferLevelPackageBoardElementsSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnWaferLevelPackageBoardElementsSwapping"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().WaferLevelPackageBoardElementsSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for moving elements
		/// </summary>
		private long OnWaferLevelPackageBoardElementsMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnWaferLevelPackageBoardElementsMoving"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().WaferLevelPackageBoardElementsMove_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for adding element
		/// </summary>
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);
					lock (LockObject)
					{
						// ExternalLink items are referenced by their OID_Long, as in the other add
						// handlers.
						GetChannel().ExternalLinksAdd_Long(OID_Long, new long?(((ExternalLink)args.Item).OID_Long));
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for removing element
		/// </summary>
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// Removal is by position in the local ExternalLinks list, not by the
						// link's OID.
						GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for clearing elements
		/// </summary>
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksClear_Long(OID_Long);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for swapping elements
		/// </summary>
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		/// <summary>
		/// Association specific event handler to handle command for moving elements
		/// </summary>
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
			{
				long respId = -1L;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return respId;
			}
		}

		#endregion Associations


		#region //-------------------- Properties --------------------

		/// <summary>
		/// Defines what Conveyor Lane the board elements in the <see cref="BoardElements"/> property refer to.
		/// </summary>
		[DefaultValue(ConveyorLaneType.RightLane)]
		[Documentation("Defines what Conveyor Lane the board elements in the BoardElements property refer to.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ConveyorLaneType ConveyorLane
		{
			// The getter reads only the cached field and never contacts the server. It reflects
			// the last value that was successfully written or loaded.
			get { return _fieldConveyorLane; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ConveyorLaneType ConveyorLane"))
				{
					// An equal value returns at once, with no transaction, no remote call and no
					// rollback entry.
					if (_fieldConveyorLane.Equals(value))
					{
						return;
					}
					// The scope wraps the whole retry loop, so every attempt belongs to one
					// transaction that is committed once at the end.
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						// The retry counter is passed by ref to the ReliableChannelHelper calls,
						// so those helpers decide how it grows and therefore when the loop stops.
						int retries = 0;
						lock (LockObject)
						{
							// The loop ends either through break after a successful write or when
							// retries reaches MaxNumberOfRetryAttempts. In the second case no
							// write happened and the field keeps its old value.
							while (retries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// The service is contacted only when it is believed alive or
									// the session is still initializing. Otherwise this pass
									// checks liveness instead of writing, and the next pass
									// retries.
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									}
									else
									{
										// The enum goes to the server as its int value. The remote
										// write comes before any local change, so if it fails, the
										// field and rollback state stay untouched.
										GetChannel().set_ConveyorLane_Int_Long(OID_Long, (int)value);
										// The old value is handed to RollbackManager before it is
										// overwritten, so the transaction can restore it. Swapping
										// this line with the next would record the new value
										// instead.
										RollbackManager.Set(_fieldConveyorLane, PropertyId.Recipe_ConveyorLane, this);
										_fieldConveyorLane = value;
										// A successful call is taken as proof the service is
										// reachable, so the alive flag is set again for later
										// writes.
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									// WCF communication failures and socket errors go to the same
									// helper, which receives the retry counter by ref. The loop
									// then tries again if retries is still below the limit.
									ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									// Any other exception is logged with this property's name and
									// rethrown. The loop and the Commit are skipped, so the
									// transaction scope is disposed without committing.
									Common.Proxy.Logging.Logger.DoLog("Recipe:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit is reached both after a successful write and after the retries
						// run out without one.
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Time in milliseconds required to produce one board that is referenced by the recipe. Calculated by the optimizer.
		///<br/> Default: 0.
		/// </summary>
		[System.ComponentModel.DefaultValue((System.Int32)0)]
		[Documentation("Time in milliseconds required to produce one board that is referenced by the recipe. Calculated by the optimizer.  Default: 0.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int RecipeCycleTime
		{
			get { return _fieldRecipeCycleTime; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_int RecipeCycleTime"))
				{
					// Setting the same cycle time again does nothing. For example, with 0 cached
					// (the declared default), assigning 0 makes no server call.
					if (_fieldRecipeCycleTime.Equals(value))
					{
						return;
					}
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retries = 0;
						lock (LockObject)
						{
							while (retries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									}
									else
									{
										// The int goes to the server as is. This setter does not
										// check for negative values.
										GetChannel().set_RecipeCycleTime_Long(OID_Long, value);
										RollbackManager.Set(_fieldRecipeCycleTime, PropertyId.Recipe_RecipeCycleTime, this);
										_fieldRecipeCycleTime = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Common.Proxy.Logging.Logger.DoLog("Recipe:int RecipeCycleTime: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
		/// Returns the Comments
		/// </summary>
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))] 
		[Documentation("Returns the Comments")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		public DictionaryProxy<int, string> Comments
		{
			// The Comments dictionary has no setter. Callers change the DictionaryProxy instance
			// itself rather than replacing it.
			get { return _fieldComments; }
		}

		/// <summary>
		/// Attribute that signals, that trace data has to be generated in the board production process. Default for this value is the attribute 'RequiresTraceInformation' in the board. The generation of trace data requires a license for the traceability system and forced setup verification which can be enabled in the station setup.
		///<br/> Default: false
		/// </summary>
		[System.ComponentModel.DefaultValue((System.Boolean)false)]
		[Documentation("Attribute that signals, that trace data has to be generated in the board production process. Default for this value is the attribute 'RequiresTraceInformation' in the board. The generation of trace data requires a license for the traceability system and forced setup verification which can be enabled in the station setup.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool GenerateTraceInformation
		{
			get { return _fieldGenerateTraceInformation; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool GenerateTraceInformation"))
				{
					if (_fieldGenerateTraceInformation.Equals(value))
					{
						return;
					}
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retries = 0;
						lock (LockObject)
						{
							while (retries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									}
									else
									{
										// The flag is written to the server first. Then
										// RollbackManager records the previous bool before the
										// field is updated, as in the other setters.
										GetChannel().set_GenerateTraceInformation_Long(OID_Long, value);
										RollbackManager.Set(_fieldGenerateTraceInformation, PropertyId.Recipe_GenerateTraceInformation, this);
										_fieldGenerateTraceInformation = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Common.Proxy.Logging.Logger.DoLog("Recipe:bool GenerateTraceInformation: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
		/// The collection of boards, which are produced on one conveyor lane and the geometrical arrangement.
		/// </summary>
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Documentation("The collection of boards, which are produced on one conveyor lane and the geometrical arrangement.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("BoardElement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BoardElementCollection_Token1)]
		public ListProxy<BoardElement> BoardElements
		{
			// This list has only a getter. Its contents are expected to change through the list
			// itself, whose add, remove, clear, swap and move changes are mirrored by the
			// OnBoardElements… handlers.
			get { return _fieldBoardElements; }
		}

		/// <summary>
		/// An additional collection of boards, which are produced on a second conveyor lane in case of the dual synchronous conveyor mode.
		/// </summary>
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Documentation("An additional collection of boards, which are produced on a second conveyor lane in case of the dual synchronous conveyor mode.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("BoardElement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BoardElementCollection_Token1)]
		public ListProxy<BoardElement> Board2Elements
		{
			// Board2Elements is a separate list with its own handlers, so it can differ from
			// BoardElements in both length and order.
			get { return _fieldBoard2Elements; }
		}

		/// <summary>
		/// Average Utilization of the line (Result of the optimization).
		///<br/> Default: -1
		/// </summary>
		[RangeValue(-1, 1)]
		[DefaultValue(-1)]
		[Documentation("Average Utilization of the line (Result of the optimization).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double AverageUtilization
		{
			get { return _fieldAverageUtilization; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double AverageUtilization"))
				{
					// double.Equals treats NaN as equal to NaN, so assigning NaN when NaN is
					// already cached also returns without a server call.
					if (_fieldAverageUtilization.Equals(value))
					{
						return;
					}
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int retries = 0;
						lock (LockObject)
						{
							while (retries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									}
									else
									{
										// RangeValue(-1, 1) is only declared as an attribute. This
										// setter sends any double to the server, including values
										// outside -1 to 1.
										GetChannel().set_AverageUtilization_Long(OID_Long, value);
										RollbackManager.Set(_fieldAverageUtilization, PropertyId.Recipe_AverageUtilization, this);
										_fieldAverageUtilization = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Common.Proxy.Logging.Logger.DoLog("Recipe:double AverageUtilization: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit runs after the lock is released, so the lock covers only the
						// retry loop with its remote calls, not the commit.
						scope.Commit();
					}
				}
			}
		}

		#endregion Properties 
	}
}
