/*
 * Turns local edits to a grid board into calls on the server channel, keyed by the board's OID, so
 * the remote object and this proxy stay in step. The list and dictionary handlers each forward one
 * change (add, remove, clear, swap or move) inside a TransactionScope that commits once the
 * channel call returns. The scalar property setters skip unchanged values and otherwise run a
 * retry loop: check the service, call the server, record the old value with RollbackManager, store
 * the new value, and mark the service alive. Communication and socket errors go to
 * ReliableChannelHelper for another attempt, while any other exception is logged and rethrown.
 */
#region Usings
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyCompTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
using ProxyBizTypes  = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation;
using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Color = System.Drawing.Color;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
#endregion
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Description of GridBoard.
    /// </summary>
    public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Declarations
        #region Overwritten Field Declarations
        #endregion
        #region Overwritten Properties
        #endregion
        #region Event Handler Declarations
        /// <summary>
        /// Forwards a new grid panel to the server under its string key, sending the panel's OID
        /// rather than the object. The string and GridPanel casts assume the dictionary carries
        /// those types; other types throw InvalidCastException before any channel call.
        /// </summary>
        private long OnGridPanelsAdding(object sender, DictionaryChangeArgs args)
        {
            // Stays -1 because the add call's result is not captured, so callers always receive -1
            // from this handler.
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The session check runs on the incoming object before the server call, so if it
                // throws, nothing is sent and the scope is left without Commit.
                this.ValidateObjectSessionInstances(args.Value);
                GetChannel().GridPanelsAdd_Long(this.OID_Long, (string)args.Key, ((GridPanel)args.Value).OID_Long);
                // Commit is reached only if the channel call returned; an exception leaves the
                // using block through Dispose with Commit skipped.
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Removes the grid panel entry on the server by its string key alone; the panel object
        /// itself is not needed.
        /// </summary>
        private long OnGridPanelsRemoving(object sender, DictionaryChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().GridPanelsRemove_Long(this.OID_Long, (string)args.Key);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Clears every grid panel of this board on the server in one call, identified only by the
        /// board's OID.
        /// </summary>
        private long OnGridPanelsClearing(object sender, DictionaryChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().GridPanelsClear_Long(this.OID_Long);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Forwards a comment as an int key with a string text value.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The only handler in this group that passes the channel's result back, so callers
                // get the server's request id here and -1 from every other handler.
                requestId = GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Removes a comment on the server by its int key; a key of another type makes the cast
        /// throw before any call.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Clears all comments of this board on the server with a single call.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear_Long(this.OID_Long);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Appends an external link on the server by its OID; the session check runs first, so a
        /// rejected link is never sent.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Lists are addressed by position on the server, so removal sends an index rather than the
        /// item's OID.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The index comes from the local ExternalLinks list when the handler runs, so it
                // must run while the item is still in that list for the position to match the
                // server's list.
                GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Empties the board's external link list on the server in one call.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksClear_Long(this.OID_Long);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Passes the two positions from the args unchanged, so they must refer to the same order
        /// as the server's list.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Value1 and Value2 go to the server in the order the args carry them; no bounds check is
        /// made on this side.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Same add pattern as external links, applied to vacuum tool settings: session check
        /// first, then the settings object's OID is sent.
        /// </summary>
        private long OnVacuumToolListAdding(object sender, ListChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Item);
                GetChannel().VacuumToolListAdd_Long(this.OID_Long, ((VacuumToolSettings)args.Item).OID_Long);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Sends the position of the settings in the local VacuumToolList, looked up while the
        /// handler runs, so the local and server lists must be in the same order.
        /// </summary>
        private long OnVacuumToolListRemoving(object sender, ListChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().VacuumToolListRemove_Long(this.OID_Long, this.VacuumToolList.IndexOf((VacuumToolSettings)args.Item));
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Clears every vacuum tool entry of this board on the server.
        /// </summary>
        private long OnVacuumToolListClearing(object sender, ListChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().VacuumToolListClear_Long(this.OID_Long);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Exchanges two positions in the server's vacuum tool list using the indices from the args
        /// as given.
        /// </summary>
        private long OnVacuumToolListSwapping(object sender, ListChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().VacuumToolListSwap_Long(this.OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
            return requestId;
        }
        /// <summary>
        /// Moves a vacuum tool entry between the two positions carried by the args, unchanged.
        /// </summary>
        private long OnVacuumToolListMoving(object sender, ListChangeArgs args)
        {
            long requestId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().VacuumToolListMove_Long(this.OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
            return requestId;
        }
        #endregion
        #region Field Declarations
        /// <summary>
        /// Length along X; the attributes give a default of 310 and a range of 1 to 2000, but the
        /// setter enforces neither and sends any value to the server.
        /// </summary>
        [Documentation("Board Length (X) in mm")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(310)]
        [RangeValue(1, 2000)]
        public double Length
        {
            get
            {
                // Returns the cached local value without a server round trip, so it reflects the
                // last successful set or whatever the field was loaded with.
                return _fieldLength;
            }

            set
            {
                // An equal value returns at once: setting Length from 310 to 310 makes no server
                // call and adds no rollback entry.
                if (_fieldLength.Equals(value))
                    return;

                // One scope covers every retry, so a successful attempt is committed once, after
                // the loop.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // retryCount changes only through the ref parameters of the helpers below, so
                    // the loop relies on them to advance it; otherwise it would not end while the
                    // service stays unreachable.
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked down and the session is not
                            // initializing, the attempt is replaced by a liveness check, and
                            // continue re-tests the loop limit before the next try.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The server is called before anything local changes, so if it throws,
                            // neither the rollback record nor the cached field is touched.
                            GetChannel().set_Length_Long(this.OID_Long, (double)value);
                            // The old value is recorded under the GridBoard_Length id only after
                            // the server accepted the new one, so an undo has the prior value to
                            // restore.
                            RollbackManager.Set(this._fieldLength, ProxyCompTypes.GridBoard_Length, this);
                            _fieldLength = value;
                            // A successful call marks the service alive again, so later setters
                            // skip the liveness check at the top of the loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // A CommunicationException is handed to the helper with retryCount by
                            // ref, and the loop then tries again if the count is still under the
                            // limit.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, soe, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception is logged with the property's name and rethrown,
                            // which leaves the loop and the scope without Commit.
                            Logger.DoLog("GridBoard:double Length: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Also reached when the loop ends because retryCount hit the limit; in that
                    // case no attempt succeeded, the field keeps its old value, and the scope is
                    // committed anyway.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Width along Y, with the same default of 310 and range of 1 to 2000 as Length, also not
        /// enforced by the setter.
        /// </summary>
        [Documentation("Board Width (Y) in mm")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(310)]
        [RangeValue(1, 2000)]
        public double Width
        {
            get
            {
                return _fieldWidth;
            }

            // Same retry-and-rollback sequence as Length: server call, old value to
            // RollbackManager under GridBoard_Width, then the local field.
            set
            {
                if (_fieldWidth.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_Width_Long(this.OID_Long, (double)value);
                            RollbackManager.Set(this._fieldWidth, ProxyCompTypes.GridBoard_Width, this);
                            _fieldWidth = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, soe, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GridBoard:double Width: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Height along Z defaults to 1.5, and its declared range of 0 to 100 admits zero, unlike
        /// Length and Width.
        /// </summary>
        [Documentation("Board Height (Z) in mm")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(1.5)]
        [RangeValue(0, 100)]
        public double Height
        {
            get
            {
                return _fieldHeight;
            }

            set
            {
                // double.Equals treats two NaN values as equal, so setting NaN over NaN returns
                // here without a server call.
                if (_fieldHeight.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The (double) cast is an identity conversion; the value reaches the
                            // server exactly as given.
                            GetChannel().set_Height_Long(this.OID_Long, (double)value);
                            RollbackManager.Set(this._fieldHeight, ProxyCompTypes.GridBoard_Height, this);
                            _fieldHeight = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, soe, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GridBoard:double Height: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Trace-data flag for the board, stored and sent as a plain bool through the same retry
        /// loop as the dimensions.
        /// </summary>
        [Documentation("Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool RequiresTraceInformation
        {
            get
            {
                return _fieldRequiresTraceInformation;
            }

            set
            {
                if (_fieldRequiresTraceInformation.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The bool goes to the server without conversion; the rollback entry
                            // below uses the GridBoard_RequiresTraceInformation id.
                            GetChannel().set_RequiresTraceInformation_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldRequiresTraceInformation, ProxyCompTypes.GridBoard_RequiresTraceInformation, this);
                            _fieldRequiresTraceInformation = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, soe, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GridBoard:bool RequiresTraceInformation: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// PCB barcode flag for traceability, forwarded through the same retry loop; the setter
        /// makes no check against RequiresTraceInformation.
        /// </summary>
        [Documentation("If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn't be read the manual PCB barcode dialog is shown at the station")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool RequiresPCBBarcodeForTraceability
        {
            get
            {
                return _fieldRequiresPCBBarcodeForTraceability;
            }

            set
            {
                if (_fieldRequiresPCBBarcodeForTraceability.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The server call comes before the rollback entry, so an exception
                            // here leaves the flag and the rollback history unchanged.
                            GetChannel().set_RequiresPCBBarcodeForTraceability_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldRequiresPCBBarcodeForTraceability, ProxyCompTypes.GridBoard_RequiresPCBBarcodeForTraceability, this);
                            _fieldRequiresPCBBarcodeForTraceability = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, soe, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GridBoard:bool RequiresPCBBarcodeForTraceability: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Display colour of the board, compared and forwarded as a System.Drawing.Color struct.
        /// </summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(null)]
        public Color Color
        {
            get
            {
                return _fieldColor;
            }

            set
            {
                // Color.Equals also compares how the colour was named, so a named colour and an
                // ARGB colour with the same components count as different and still cause a server
                // call.
                if (_fieldColor.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The alias Color and System.Drawing.Color are the same type, so the
                            // cast does not change the value.
                            GetChannel().set_Color_Long(this.OID_Long, (System.Drawing.Color)value);
                            RollbackManager.Set(this._fieldColor, ProxyCompTypes.GridBoard_Color, this);
                            _fieldColor = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, soe, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GridBoard:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Transparency flag of the board side, forwarded as a bool through the same retry loop.
        /// </summary>
        [Documentation("If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = False.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool Transparent
        {
            get
            {
                return _fieldTransparent;
            }

            set
            {
                if (_fieldTransparent.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // Only after this call returns are the old value recorded and the
                            // field updated, so local state never runs ahead of the server.
                            GetChannel().set_Transparent_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldTransparent, ProxyCompTypes.GridBoard_Transparent, this);
                            _fieldTransparent = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, soe, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GridBoard:bool Transparent: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Default placement orientation, declared with the BoardOrientation member Value0 as its
        /// default value.
        /// </summary>
        [Documentation("Dictates how board will oriented during placement operations.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(ProxyBizTypes.Value0)]
        public Types.BoardOrientation DefaultBoardOrientation
        {
            get
            {
                return _fieldDefaultBoardOrientation;
            }

            set
            {
                // Enum Equals compares the boxed values, so setting the current orientation again
                // returns without a server call.
                if (_fieldDefaultBoardOrientation.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The channel takes the orientation as an int, so the enum is cast to
                            // its underlying number; the rollback entry keeps the enum value
                            // itself.
                            GetChannel().set_DefaultBoardOrientation_Int_Long(this.OID_Long, (int)value);
                            RollbackManager.Set(this._fieldDefaultBoardOrientation, ProxyCompTypes.GridBoard_DefaultBoardOrientation, this);
                            _fieldDefaultBoardOrientation = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, soe, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GridBoard:ProxyBizTypes.BoardOrientation DefaultBoardOrientation: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Fiducials is a composite property shown as expandable in property grids; it has only a
        /// getter, so the list object is never replaced here and changes go through the list
        /// itself.
        /// </summary>
        [Documentation("Defeines the list of fiducails on board level.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        public FiducialList Fiducials
        {
            // Returns the held list reference directly, without a server call or a copy.
            get { return _fieldFiducials; }
        }

        #endregion
        #endregion
    }
}
