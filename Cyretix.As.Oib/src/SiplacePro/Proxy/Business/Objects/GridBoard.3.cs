/*
 * Keeps a client-side GridBoard proxy in step with a remote service. Reload and ReloadInitialize
 * fetch the object's full state by its long OID and pass it to LoadData. The collection handlers
 * forward each add, remove, clear, swap or move on panel types, panels, comments, external links,
 * vacuum tools and board holes to the matching channel call. The property setters push Length,
 * Width, Height and the two traceability flags to the server before changing the local field, and
 * record the old value with RollbackManager. Every server call runs under base.LockObject, and
 * each write runs inside a TransactionScope on the session; Reload and the setters share one retry
 * loop driven by the session's IsServiceAlive, IsInitializing and MaxNumberOfRetryAttempts.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Loads the server state in a single attempt, without the liveness check or retry loop
        /// that Reload uses. Any exception, including communication and socket failures, is logged
        /// and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (base.LockObject)
                {
                    // The contract type has the same simple name as this proxy class, so it must
                    // be written with its full namespace to avoid resolving to the proxy itself.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard response = this.GetChannel().LoadNi_Long(base.OID_Long);
                    base.LoadData(response);
                    // A successful round trip marks the whole session's service as alive, and the
                    // retry loops in Reload and the setters test this flag before each call.
                    base.SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("GridBoard.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Reloads the object's state from the server, trying again while retryAttempts stays below
        /// the session's MaxNumberOfRetryAttempts. The lock is held across every attempt, so no
        /// other locked call on this object reaches the channel between tries.
        /// </summary>
        public override void Reload()
        {
            // The helpers receive this counter by reference, so whatever they do to it decides
            // when the loop gives up.
            int retryAttempts = 0;
            lock (base.LockObject)
            {
                // If the limit is reached without a successful load, the loop ends and the method
                // returns normally without having called LoadData. With MaxNumberOfRetryAttempts
                // set to 0, the body never runs at all.
                while (retryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is marked dead and the session is not initializing,
                        // this pass is spent on a liveness check instead of a load. During
                        // initialization, the load is tried even if the service is marked dead.
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempts);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard response = this.GetChannel().LoadNi_Long(base.OID_Long);
                            base.LoadData(response);
                            base.SessionInstance.IsServiceAlive = true;
                            // Leaves the method on the first load that does not throw.
                            return;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication and socket failures go to the helper with the shared
                        // counter, and the loop then tests its limit again.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, base.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception2, base.SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        // Any other exception is not retried; it is logged and rethrown with its
                        // original stack trace, because the bare throw keeps it.
                        Logger.DoLog("GridBoard.Reload(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Sends a new panel type entry to the server under its string key, passing the added
        /// object's OID rather than the object itself. It returns -1 because num is never assigned
        /// in this handler.
        /// </summary>
        private long OnGridPanelTypesAdding(object sender, DictionaryChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                // The added object is checked against the session before the lock is taken or the
                // server is called, so a failure here leaves the transaction uncommitted.
                base.ValidateObjectSessionInstances(args.Value);
                lock (base.LockObject)
                {
                    // The key must be a string and the value a GridPanelType, or the casts throw
                    // InvalidCastException before the channel is reached.
                    this.GetChannel().GridPanelTypesAdd_Long(base.OID_Long, (string)args.Key, new long?(((GridPanelType)args.Value).OID_Long));
                }
                // Reached only if the channel call returned. An exception skips Commit, and the
                // using block still disposes the scope.
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Removes a panel type on the server by its string key alone. Unlike adding, this handler
        /// runs no session check and sends no object.
        /// </summary>
        private long OnGridPanelTypesRemoving(object sender, DictionaryChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().GridPanelTypesRemove_Long(base.OID_Long, (string)args.Key);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Clears every panel type on the server with a call that carries only this board's OID;
        /// args is not read.
        /// </summary>
        private long OnGridPanelTypesClearing(object sender, DictionaryChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().GridPanelTypesClear_Long(base.OID_Long);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Sends a new panel to the server under its string key. The value must be a GridPanel from
        /// this session, and only its OID crosses the wire.
        /// </summary>
        private long OnGridPanelsAdding(object sender, DictionaryChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                base.ValidateObjectSessionInstances(args.Value);
                lock (base.LockObject)
                {
                    this.GetChannel().GridPanelsAdd_Long(base.OID_Long, (string)args.Key, new long?(((GridPanel)args.Value).OID_Long));
                }
                // An exception from the session check or the channel call skips this Commit.
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Removes a panel on the server by its string key; the removed object itself is never
        /// read.
        /// </summary>
        private long OnGridPanelsRemoving(object sender, DictionaryChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().GridPanelsRemove_Long(base.OID_Long, (string)args.Key);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Clears all panels on the server in one call. The return value is always -1.
        /// </summary>
        private long OnGridPanelsClearing(object sender, DictionaryChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().GridPanelsClear_Long(base.OID_Long);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Comments are keyed by int and hold plain strings. This is the only handler here that
        /// returns a server value: the number from CommentsAdd2_Long, rather than -1.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    // No session check runs, because the value is a string rather than a session
                    // object. A boxed key of another numeric type, such as long, makes the (int)
                    // unboxing cast throw.
                    num = this.GetChannel().CommentsAdd2_Long(base.OID_Long, (int)args.Key, (string)args.Value);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Removes a comment on the server by its int key. The -1 return value is left unchanged.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().CommentsRemove_Long(base.OID_Long, (int)args.Key);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Clears all comments on the server. Nothing from args is used.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().CommentsClear_Long(base.OID_Long);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// For lists, ListChangeArgs carries the element in Item rather than as a key and value.
        /// The new external link is checked against the session and sent by OID, with no position
        /// passed.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                base.ValidateObjectSessionInstances(args.Item);
                lock (base.LockObject)
                {
                    this.GetChannel().ExternalLinksAdd_Long(base.OID_Long, new long?(((ExternalLink)args.Item).OID_Long));
                }
                scope.Commit();
            }
            return num;
        }

        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    // The server removes by position, not by OID. The index is looked up in the
                    // local ExternalLinks list, so the item must still be in that list when this
                    // runs, and the local and server orders must agree for the right entry to be
                    // removed.
                    this.GetChannel().ExternalLinksRemove_Long(base.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Clears all external links on the server with a call keyed only by the board's OID.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().ExternalLinksClear_Long(base.OID_Long);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// The two positions in args.Value1 and args.Value2 are passed to the server exactly as
        /// they arrive.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().ExternalLinksSwap_Long(base.OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Moves an external link on the server, using the positions from args.Value1 and
        /// args.Value2 unchanged.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().ExternalLinksMove_Long(base.OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Sends a vacuum tool settings object to the server by OID after checking that it belongs
        /// to this session. A non-VacuumToolSettings item throws on the cast, before the lock is
        /// taken.
        /// </summary>
        private long OnVacuumToolListAdding(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                base.ValidateObjectSessionInstances(args.Item);
                lock (base.LockObject)
                {
                    this.GetChannel().VacuumToolListAdd_Long(base.OID_Long, new long?(((VacuumToolSettings)args.Item).OID_Long));
                }
                scope.Commit();
            }
            return num;
        }

        private long OnVacuumToolListRemoving(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    // As with external links, the server is told the item's index in the local
                    // VacuumToolList, so the item must still be in that list at this point.
                    this.GetChannel().VacuumToolListRemove_Long(base.OID_Long, this.VacuumToolList.IndexOf((VacuumToolSettings)args.Item));
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Clears the whole vacuum tool list on the server.
        /// </summary>
        private long OnVacuumToolListClearing(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().VacuumToolListClear_Long(base.OID_Long);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Exchanges two vacuum tool entries on the server at the positions given in args.Value1
        /// and args.Value2.
        /// </summary>
        private long OnVacuumToolListSwapping(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().VacuumToolListSwap_Long(base.OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Moves a vacuum tool entry on the server between the positions in args.Value1 and
        /// args.Value2.
        /// </summary>
        private long OnVacuumToolListMoving(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().VacuumToolListMove_Long(base.OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Sends a board hole to the server by OID after the session check. The server is given no
        /// position for the new hole.
        /// </summary>
        private long OnBoardHolesAdding(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                base.ValidateObjectSessionInstances(args.Item);
                lock (base.LockObject)
                {
                    this.GetChannel().BoardHolesAdd_Long(base.OID_Long, new long?(((BoardHole)args.Item).OID_Long));
                }
                scope.Commit();
            }
            return num;
        }

        private long OnBoardHolesRemoving(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    // The hole is identified to the server by its index in the local BoardHoles
                    // list, found with IndexOf, rather than by its OID.
                    this.GetChannel().BoardHolesRemove_Long(base.OID_Long, this.BoardHoles.IndexOf((BoardHole)args.Item));
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Clears all board holes on the server in one call.
        /// </summary>
        private long OnBoardHolesClearing(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().BoardHolesClear_Long(base.OID_Long);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Exchanges two board holes on the server by position. Nothing is validated against the
        /// session, because no object is sent.
        /// </summary>
        private long OnBoardHolesSwapping(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().BoardHolesSwap_Long(base.OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return num;
        }

        /// <summary>
        /// Moves a board hole on the server between the positions in args.Value1 and args.Value2.
        /// </summary>
        private long OnBoardHolesMoving(object sender, ListChangeArgs args)
        {
            long num = -1L;
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                lock (base.LockObject)
                {
                    this.GetChannel().BoardHolesMove_Long(base.OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return num;
        }

        [Model(true)]
        [RangeValue(1, 2000)]
        [Documentation("Board Length (X) in mm")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(310)]
        public double Length
        {
            get
            {
                return this._fieldLength;
            }
            // The setter writes to the server first, then records the undo entry, then updates the
            // field, all inside one transaction and under the object lock.
            set
            {
                // For example, if the length is already 310, setting 310 again does nothing: no
                // transaction, no server call and no rollback entry. Changing it from 310 to 320
                // calls set_Length_Long with 320, records 310 for undo, and then stores 320.
                if (!this._fieldLength.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (base.LockObject)
                        {
                            // This is the same retry loop as Reload, but here the loop is left
                            // with break after a successful write instead of return.
                            while (retryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempts);
                                        // Continue goes back to the loop condition, so the write
                                        // is never tried in the same pass as the liveness check.
                                        continue;
                                    }
                                    this.GetChannel().set_Length_Long(base.OID_Long, value);
                                    // The old value is recorded only after the server accepted the
                                    // new one. If the server call throws, neither the rollback
                                    // record nor the field changes, so the local value never gets
                                    // ahead of the server.
                                    base.RollbackManager.Set(this._fieldLength, PropertyId.GridBoard_Length, this);
                                    this._fieldLength = value;
                                    base.SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (global::System.Net.Sockets.SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception2, base.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("GridBoard:double Length: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                                // Reached only after a write that did not throw; every catch
                                // either continues or rethrows.
                                break;
                            }
                        }
                        // Commit runs whenever the loop ends without an exception escaping. An
                        // exception that escapes skips Commit, and the scope is disposed by the
                        // using block.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Board width along Y. The metadata range and default match Length: 1 to 2000, defaulting
        /// to 310.
        /// </summary>
        [RangeValue(1, 2000)]
        [Model(true)]
        [Documentation("Board Width (Y) in mm")]
        [DefaultValue(310)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Width
        {
            get
            {
                return this._fieldWidth;
            }
            set
            {
                // Equal values return at once, without a transaction or a server round trip.
                if (!this._fieldWidth.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (base.LockObject)
                        {
                            while (retryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The order is server write, then the rollback entry holding
                                    // the old width, then the local field, matching Length.
                                    this.GetChannel().set_Width_Long(base.OID_Long, value);
                                    base.RollbackManager.Set(this._fieldWidth, PropertyId.GridBoard_Width, this);
                                    this._fieldWidth = value;
                                    base.SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (global::System.Net.Sockets.SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception2, base.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("GridBoard:double Width: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                                break;
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike Length and Width, the metadata range for Height starts at 0 and the default is
        /// 1.5.
        /// </summary>
        [DefaultValue((double)1.5)]
        [Documentation("Board Height (Z) in mm")]
        [RangeValue(0, 100)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Height
        {
            get
            {
                return this._fieldHeight;
            }
            set
            {
                // Because double.Equals treats NaN as equal to NaN, assigning NaN to a height that
                // is already NaN causes no server call.
                if (!this._fieldHeight.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (base.LockObject)
                        {
                            while (retryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // If this call throws a communication or socket error,
                                    // _fieldHeight keeps its old value and the loop tries again,
                                    // subject to the retry limit.
                                    this.GetChannel().set_Height_Long(base.OID_Long, value);
                                    base.RollbackManager.Set(this._fieldHeight, PropertyId.GridBoard_Height, this);
                                    this._fieldHeight = value;
                                    base.SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (global::System.Net.Sockets.SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception2, base.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("GridBoard:double Height: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                                break;
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// A boolean flag pushed to the server with the same transaction, lock, retry and undo
        /// sequence as the dimension properties.
        /// </summary>
        [Documentation("Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool RequiresTraceInformation
        {
            get
            {
                return this._fieldRequiresTraceInformation;
            }
            set
            {
                // Setting the flag to the value it already holds skips the whole server round
                // trip.
                if (!this._fieldRequiresTraceInformation.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (base.LockObject)
                        {
                            while (retryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    this.GetChannel().set_RequiresTraceInformation_Long(base.OID_Long, value);
                                    // The previous flag value goes to RollbackManager under its
                                    // own PropertyId, so an undo can restore this property
                                    // separately from the others.
                                    base.RollbackManager.Set(this._fieldRequiresTraceInformation, PropertyId.GridBoard_RequiresTraceInformation, this);
                                    this._fieldRequiresTraceInformation = value;
                                    base.SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (global::System.Net.Sockets.SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception2, base.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("GridBoard:bool RequiresTraceInformation: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                                break;
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Another boolean pushed through the same guarded write. The local field changes only
        /// after set_RequiresPCBBarcodeForTraceability_Long returns.
        /// </summary>
        [Documentation("If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn't be read the manual PCB barcode dialog is shown at the station")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool RequiresPCBBarcodeForTraceability
        {
            get
            {
                return this._fieldRequiresPCBBarcodeForTraceability;
            }
            set
            {
                if (!this._fieldRequiresPCBBarcodeForTraceability.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (base.LockObject)
                        {
                            while (retryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // Writes the new flag to the server by OID; a failure here
                                    // leaves both the field and the rollback record untouched.
                                    this.GetChannel().set_RequiresPCBBarcodeForTraceability_Long(base.OID_Long, value);
                                    base.RollbackManager.Set(this._fieldRequiresPCBBarcodeForTraceability, PropertyId.GridBoard_RequiresPCBBarcodeForTraceability, this);
                                    this._fieldRequiresPCBBarcodeForTraceability = value;
                                    base.SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (global::System.Net.Sockets.SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception2, base.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    // The log text names the property, so errors from the
                                    // different setters can be told apart in the log.
                                    Logger.DoLog("GridBoard:bool RequiresPCBBarcodeForTraceability: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                                break;
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
    }
}
