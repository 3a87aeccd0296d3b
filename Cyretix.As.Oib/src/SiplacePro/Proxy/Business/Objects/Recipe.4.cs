/*
 * Mirrors edits on a recipe proxy to the server, keyed by the recipe's OID_Long. Change handlers
 * for four child lists (board elements, second-lane board elements, wafer level package board
 * elements and external links) each open a TransactionScope on SessionInstance, make one channel
 * call for add, remove, clear, swap or move while holding LockObject, then commit. The scalar
 * setters return early when the value is unchanged. Otherwise they retry the channel call in a
 * loop and check liveness first when the session is flagged down. The local field and its rollback
 * entry change only after the server call returns.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;
    using Architecture.Attributes;
    using Architecture.BaseClasses;
    using Architecture.Collections;
    using Architecture.Interfaces;
    using Architecture.Objects;
    using Architecture.Types;
    using Interfaces;
    using Types;
    using Types2 = global::Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject
    {
        #region Collection Events

        /// <summary>
        /// Runs when BoardElements is being cleared. It sends one clear request carrying only the
        /// recipe's OID_Long, so the server empties its copy of the list in a single call rather
        /// than item by item.
        /// </summary>
        private long OnBoardElementsClearing(object sender, ListChangeArgs args)
        {
            // The result starts at -1 and no path in this handler assigns it again, so callers
            // always receive -1; the same holds for every handler in this region.
            var value = -1L;
            // The scope wraps the server call; if the call throws, the using block disposes the
            // scope without ever reaching Commit.
            using (var scope = new TransactionScope(SessionInstance))
            {
                // Holding LockObject keeps this request from running alongside any other locked
                // channel call on the same recipe; the lock is released before Commit runs.
                lock (LockObject)
                {
                    GetChannel().BoardElementsClear_Long(OID_Long);
                }
                // Reached only after the channel call returned without an exception.
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Forwards a swap within BoardElements. Value1 and Value2 are passed through as received,
        /// e.g. arguments 0 and 2 reach the server as 0 and 2; this handler does no bounds check of
        /// its own.
        /// </summary>
        private long OnBoardElementsSwapping(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Both positions go in the order the list reported them; the channel call is
                    // the only place they are used.
                    GetChannel().BoardElementsSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Forwards a move within BoardElements. The handler passes Value1 and Value2 in the order
        /// received and neither checks nor adjusts them, so their meaning is settled by the server
        /// operation.
        /// </summary>
        private long OnBoardElementsMoving(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().BoardElementsMove_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Adding to Board2Elements sends only the item's OID_Long, not its field values, so the
        /// server receives a reference to the element rather than a copy of it.
        /// </summary>
        private long OnBoard2ElementsAdding(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                // Validation runs inside the scope but before the lock, so a throw here leaves the
                // server untouched and the scope uncommitted.
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // args.Item is cast to BoardElement. An item of any other type throws
                    // InvalidCastException inside the lock; the lock statement still releases the
                    // lock, and Commit is skipped.
                    GetChannel().Board2ElementsAdd_Long(OID_Long, ((BoardElement)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// The server learns which item to remove from its position in Board2Elements, not from its
        /// OID. The handler therefore depends on the item still being in the local list when it
        /// runs. The position is looked up inside the lock, right before the request.
        /// </summary>
        private long OnBoard2ElementsRemoving(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().Board2ElementsRemove_Long(OID_Long, Board2Elements.IndexOf((BoardElement)args.Item));
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Clears only the second-lane list through its own server operation; BoardElements is not
        /// touched by this call.
        /// </summary>
        private long OnBoard2ElementsClearing(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().Board2ElementsClear_Long(OID_Long);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Swap for the second-lane list; the two positions are forwarded unchanged, as in the
        /// BoardElements swap.
        /// </summary>
        private long OnBoard2ElementsSwapping(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().Board2ElementsSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Move for the second-lane list; Value1 and Value2 keep their order and are not checked
        /// here.
        /// </summary>
        private long OnBoard2ElementsMoving(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().Board2ElementsMove_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Same add sequence as for Board2Elements. Here the item must be a
        /// WaferLevelPackageBoardElement, and its OID_Long is what the server receives.
        /// </summary>
        private long OnWaferLevelPackageBoardElementsAdding(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                // A failing session check throws before the lock is taken, so nothing reaches the
                // server.
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().WaferLevelPackageBoardElementsAdd_Long(OID_Long, ((WaferLevelPackageBoardElement)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Like the other removals, this identifies the item by its position in
        /// WaferLevelPackageBoardElements. The item must still be present in that list when the
        /// handler runs.
        /// </summary>
        private long OnWaferLevelPackageBoardElementsRemoving(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().WaferLevelPackageBoardElementsRemove_Long(OID_Long, WaferLevelPackageBoardElements.IndexOf((WaferLevelPackageBoardElement)args.Item));
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// One request clears the whole wafer level package list on the server; only the recipe's
        /// OID_Long is sent.
        /// </summary>
        private long OnWaferLevelPackageBoardElementsClearing(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().WaferLevelPackageBoardElementsClear_Long(OID_Long);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Forwards the two swap positions for the wafer level package list without checking them.
        /// </summary>
        private long OnWaferLevelPackageBoardElementsSwapping(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().WaferLevelPackageBoardElementsSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Forwards the move positions for the wafer level package list in the order received.
        /// </summary>
        private long OnWaferLevelPackageBoardElementsMoving(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().WaferLevelPackageBoardElementsMove_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Adds an ExternalLink by reference: its session is validated first, then only its
        /// OID_Long is sent while the lock is held.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // A non-ExternalLink item fails the cast here, inside the lock, and the
                    // transaction is not committed.
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Removal by position in ExternalLinks, so the link must still be in the local list when
        /// this runs.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Clears all external links on the server in one call keyed by the recipe's OID_Long.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Swap positions for ExternalLinks go to the server exactly as the list supplied them.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return value;
        }

        /// <summary>
        /// Move positions for ExternalLinks are passed through without a range check.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            var value = -1L;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return value;
        }

        #endregion Collection Events

        #region Properties

        /// <summary>
        /// Defines what Conveyor Lane the board elements in the BoardElements property refer to.
        /// </summary>
        [Documentation("Defines what Conveyor Lane the board elements in the BoardElements property refer to.")]
        [DefaultValue(ConveyorLaneType.RightLane)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public ConveyorLaneType ConveyorLane
        {
            // Reads only the cached field and never contacts the server, so it returns whatever
            // the field last held.
            get => _fieldConveyorLane;
            set
            {
                // An equal value returns before any scope, lock or server call, so assigning the
                // current lane costs nothing and adds no rollback entry.
                if (_fieldConveyorLane.Equals(value)) return;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    // The counter starts at zero for every assignment. The loop body never
                    // increments it; only the two ReliableChannelHelper calls receive it by ref,
                    // so they decide how quickly attempts run out.
                    var retryAttempt = 0;

                    // The lock is held across the whole retry loop, so all attempts of one
                    // assignment run without other locked calls on this recipe slipping in
                    // between.
                    lock (LockObject)
                    {
                        // For example, with MaxNumberOfRetryAttempts at 3, another pass runs only
                        // while the helpers have left the counter below 3. If the loop ends
                        // without reaching the break, the field keeps its old value.
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is flagged not alive and is not initializing,
                                // this pass only probes the connection. The value is sent on a
                                // later pass, once the flags allow it. During initialization the
                                // value is sent even when the alive flag is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call the IsAlive method on server to refresh the connection
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // The enum travels to the server as its int value.
                                    GetChannel().set_ConveyorLane_Int_Long(OID_Long, (int)value);

                                    // The old value goes to RollbackManager before the field is
                                    // overwritten on the next line. Swapping those two lines would
                                    // record the new value instead.
                                    RollbackManager.Set(_fieldConveyorLane, Types2.PropertyId.Recipe_ConveyorLane, this);
                                    _fieldConveyorLane = value;
                                    // A successful call sets the alive flag, so the next setter on
                                    // this session goes straight to the send branch.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication failures and socket failures are handled alike.
                                // The helper gets the counter by ref, and the loop continues only
                                // while that counter stays below the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with this property's label and
                                // rethrown. The field stays unchanged, and Commit is skipped
                                // because the throw leaves the using block first.
                                Logger.DoLog("Recipe:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached once the loop ends, either by the break after a successful call or
                    // by the counter reaching its limit.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Time in milliseconds required to produce one board that is referenced by the recipe. Calculated by the optimizer.  Default: 0.
        /// </summary>
        [Documentation("Time in milliseconds required to produce one board that is referenced by the recipe. Calculated by the optimizer.  Default: 0.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int RecipeCycleTime
        {
            // Returns the cached cycle time without a server round trip.
            get => _fieldRecipeCycleTime;
            set
            {
                // Equal values return at once, e.g. assigning 0 when the field is still 0.
                if (_fieldRecipeCycleTime.Equals(value)) return;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    // Fresh counter per assignment, advanced only by the helpers, as in
                    // ConveyorLane.
                    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Probe first when the session is flagged down outside
                                // initialization; the send happens on a later pass.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call the IsAlive method on server to refresh the connection
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // The int is sent without a cast. Per the doc comment the unit
                                    // is milliseconds, so 1500 means 1.5 seconds per board.
                                    GetChannel().set_RecipeCycleTime_Long(OID_Long, value);

                                    // The previous cycle time is recorded for rollback before the
                                    // assignment below overwrites it.
                                    RollbackManager.Set(_fieldRecipeCycleTime, Types2.PropertyId.Recipe_RecipeCycleTime, this);
                                    _fieldRecipeCycleTime = value;
                                    // Marks the service alive only after the server accepted the
                                    // value.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication errors consume attempts through the helper rather
                                // than ending the assignment.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Unexpected exceptions are logged under this property's label and
                                // rethrown without committing.
                                Logger.DoLog("Recipe:int RecipeCycleTime: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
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
        [CollectionType(type: "int", token: Types2.PropertyId.CommentCollection_Token1, stereotype: Types2.ObjectStereotype.Int, partType: CollectionTypeAttribute.PartType.Key, ordinal: 1)]
        [CollectionType(type: "string", token: Types2.PropertyId.CommentCollection_Token2, stereotype: Types2.ObjectStereotype.String, partType: CollectionTypeAttribute.PartType.Key, ordinal: 1)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public DictionaryProxy<int, string> Comments => _fieldComments;

        /// <summary>
        /// Attribute that signals, that trace data has to be generated in the board production process. Default for this value is the attribute 'RequiresTraceInformation' in the board. The generation of trace data requires a license for the traceability system and forced setup verification which can be enabled in the station setup.
        /// </summary>
        [Documentation("Attribute that signals, that trace data has to be generated in the board production process. Default for this value is the attribute 'RequiresTraceInformation' in the board. The generation of trace data requires a license for the traceability system and forced setup verification which can be enabled in the station setup.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public bool GenerateTraceInformation
        {
            // Returns the cached flag only.
            get => _fieldGenerateTraceInformation;
            set
            {
                // A bool allows just two transitions, so, for example, setting true while already
                // true returns at once with no server call.
                if (_fieldGenerateTraceInformation.Equals(value)) return;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The probe branch runs only when the session is both not alive
                                // and not initializing.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call the IsAlive method on server to refresh the connection
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // The bool is passed to the channel as is, keyed by the
                                    // recipe's OID_Long.
                                    GetChannel().set_GenerateTraceInformation_Long(OID_Long, value);

                                    // Recording happens after the server call succeeded, so a
                                    // failed call leaves no rollback entry for this flag.
                                    RollbackManager.Set(_fieldGenerateTraceInformation, Types2.PropertyId.Recipe_GenerateTraceInformation, this);
                                    _fieldGenerateTraceInformation = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other exceptions are logged and rethrown, so the flag and the
                                // transaction stay as they were.
                                Logger.DoLog("Recipe:bool GenerateTraceInformation: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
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
        [CollectionType(type: "BoardElement", token: Types2.PropertyId.BoardElementCollection_Token1, stereotype: Types2.ObjectStereotype.Object, partType: CollectionTypeAttribute.PartType.Key, ordinal: 1)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public ListProxy<BoardElement> BoardElements => _fieldBoardElements;

        /// <summary>
        /// An additional collection of boards, which are produced on a second conveyor lane in case of the dual synchronous conveyor mode.
        /// </summary>
        [Documentation("An additional collection of boards, which are produced on a second conveyor lane in case of the dual synchronous conveyor mode.")]
        [CollectionType(type: "BoardElement", token: Types2.PropertyId.BoardElementCollection_Token1, stereotype: Types2.ObjectStereotype.Object, partType: CollectionTypeAttribute.PartType.Key, ordinal: 1)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public ListProxy<BoardElement> Board2Elements => _fieldBoard2Elements;

        /// <summary>
        /// Average Utilization of the line (Result of the optimization).
        /// </summary>
        [Documentation("Average Utilization of the line (Result of the optimization).")]
        [RangeValue(-1, 1)]
        [DefaultValue(-1)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double AverageUtilization
        {
            // Returns the cached utilization without contacting the server.
            get => _fieldAverageUtilization;
            set
            {
                // double.Equals treats NaN as equal to NaN, so replacing NaN with NaN is skipped;
                // values that differ only in the last bit still count as different and are sent.
                if (_fieldAverageUtilization.Equals(value)) return;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // With the service flagged down and no initialization in progress,
                                // this pass only checks liveness.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call the IsAlive method on server to refresh the connection
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // The setter does no range check of its own: whatever double
                                    // arrives is sent, e.g. 0.85, with -1 being the declared
                                    // default.
                                    GetChannel().set_AverageUtilization_Long(OID_Long, value);

                                    // The old utilization is stored for rollback before the field
                                    // is replaced.
                                    RollbackManager.Set(_fieldAverageUtilization, Types2.PropertyId.Recipe_AverageUtilization, this);
                                    _fieldAverageUtilization = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                // The loop keeps trying after communication failures while the
                                // helper leaves attempts remaining.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged with this property's label; the rethrow skips Commit.
                                Logger.DoLog("Recipe:double AverageUtilization: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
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
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public AdditionalOperationInformation AdditionalOperationInformation => _fieldAdditionalOperationInformation;

        /// <summary>
        /// Controls the Split Table Mode of the optimizer.
        /// </summary>
        [Documentation("Controls the Split Table Mode of the optimizer.")]
        [DefaultValue(SplitTableMode.IgnoreSplitLevel)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public SplitTableMode SplitTableModeSetting
        {
            // Returns the cached split table mode.
            get => _fieldSplitTableModeSetting;
            set
            {
                // An unchanged mode needs no transaction, lock or server call.
                if (_fieldSplitTableModeSetting.Equals(value)) return;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same liveness gate as the other setters: probe when flagged
                                // down, send otherwise or while initializing.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call the IsAlive method on server to refresh the connection
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // Like ConveyorLane, the enum is sent as its int value.
                                    GetChannel().set_SplitTableModeSetting_Int_Long(OID_Long, (int)value);

                                    // Rollback receives the mode in effect before this assignment.
                                    RollbackManager.Set(_fieldSplitTableModeSetting, Types2.PropertyId.Recipe_SplitTableModeSetting, this);
                                    _fieldSplitTableModeSetting = value;
                                    // The alive flag is set only on the success path, right before
                                    // the loop is left.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                // A communication failure here does not change the field; another
                                // pass may follow.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged and rethrown, leaving the mode and
                                // the transaction untouched.
                                Logger.DoLog("Recipe:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Runs after the loop ends, whether the value was sent or the attempts ran
                    // out.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Defines the unit, which is used to count the lot size. Default is counting boards
        /// </summary>
        [Documentation("Defines the unit, which is used to count the lot size. Default is counting boards")]
        [DefaultValue(LotSizeCountUnit.CountBoards)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public LotSizeCountUnit LotSizeCountUnit => _fieldLotSizeCountUnit;
        #endregion Properties
    }
}
