/*
 * Keeps a client-side copy of a panel's editable attributes and sends each change to the server
 * before accepting it locally. Every primitive setter follows the same path. It skips an unchanged
 * value, opens a TransactionScope on the session and takes the object's lock. It then calls the
 * matching set_ method on the channel with OID_Long, ParentId_Long and ServerObjectId, records the
 * old value with the RollbackManager, stores the new value and marks the service alive.
 * Communication and socket failures go to ReliableChannelHelper inside a bounded retry loop, other
 * exceptions are logged and rethrown, and getters and the three collection-style properties only
 * return cached fields.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    public sealed partial class Panel : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk. (RGB)
        /// </summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk. (RGB)")]
        [DefaultValue(null)]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            // Returns the cached field without any server round trip, so reading never needs a
            // live connection.
            get { return this._fieldColor; }

            set
            {
                // Color.Equals compares the ARGB value together with the color's name and
                // known-color state. So Color.Red and Color.FromArgb(255, 0, 0) are not equal
                // here, and swapping one for the other still triggers a server call. An equal
                // value returns before any scope, lock or network work.
                if (this._fieldColor.Equals(value))
                {
                    return;
                }

                // The scope spans the whole retry loop and is committed only when the loop ends
                // normally. An exception rethrown from the last catch leaves the using block
                // before Commit, so the scope is disposed uncommitted.
                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    // Counts attempts for this one assignment and starts at 0 on every call. In
                    // the code shown it changes only through the ref arguments passed to
                    // ReliableChannelHelper, so a successful call leaves by break rather than by
                    // the counter reaching the limit.
                    var retryCounter = 0;
                    // The lock is held for the whole loop, including network calls and retries.
                    // Another setter on this object therefore waits until this one succeeds, runs
                    // out of attempts, or throws.
                    lock (this.LockObject)
                    {
                        // If the counter reaches MaxNumberOfRetryAttempts without a successful
                        // call, the loop ends with the field unchanged and no rollback entry.
                        // Execution still reaches scope.Commit. With a limit of 0 or less the body
                        // never runs.
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked not alive, the value is not sent;
                                // the helper is asked to check the connection and may advance the
                                // counter. During initialization the call is attempted even when
                                // the service is not marked alive.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The server is updated first. If this call throws, neither
                                    // the rollback entry nor the local field is touched, so the
                                    // next pass resends the same value. Color goes to the channel
                                    // as it is, while the enum properties below are cast to int.
                                    this.GetChannel().set_Color_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                    // Records the previous color under PropertyId.Panel_Color
                                    // before the field is overwritten, because after the
                                    // assignment the old value is gone and could not be restored
                                    // on undo.
                                    this.RollbackManager.Set(this._fieldColor, PropertyId.Panel_Color, this);
                                    _fieldColor = value;
                                    // A completed server call counts as proof that the connection
                                    // works, which lets later setters skip the ForceCheckAlive
                                    // branch.
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Leaves the loop after the first success so the value reaches
                                    // the server only once.
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                // Connection-level failure: the helper receives the counter by ref
                                // so it can move it toward the limit, and then the loop tries
                                // again with the same value.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                // Socket errors are handled the same way as communication errors,
                                // so both kinds of failure share one retry budget.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with the property name and
                                // rethrown unchanged, which abandons both the loop and the
                                // uncommitted scope.
                                Logger.DoLog("Panel:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Reached both after a successful break and after the loop runs out of
                    // attempts without sending anything.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the bottomside of a Board is mirrored).
        /// </summary>
        [DefaultValue(CoordSys.Right0)]
        [Documentation("Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the bottomside of a Board is mirrored).")]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.CoordSys CoordSys
        {
            // Returns the stored enum member; the attribute default is CoordSys.Right0.
            get { return this._fieldCoordSys; }

            set
            {
                // Enum Equals compares the underlying values, so assigning the member already held
                // returns at once.
                if (this._fieldCoordSys.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var retryCounter = 0;
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same liveness gate as Color: while the session is not alive and
                                // not initializing, no attempt is sent.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The channel method takes an int, so the enum is cast. Any
                                    // int value of the enum type, including one that is not a
                                    // named member, is forwarded as it is because this setter
                                    // makes no range check.
                                    this.GetChannel()
                                        .set_CoordSys_Int_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, (int)value);
                                    // The rollback entry keeps the typed enum value, not the int
                                    // that was sent to the server.
                                    this.RollbackManager.Set(this._fieldCoordSys, PropertyId.Panel_CoordSys, this);
                                    _fieldCoordSys = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // The log text names the type and property so that failures from
                                // the different setters can be told apart in the log.
                                Logger.DoLog("Panel:ProxyBizTypes.CoordSys CoordSys: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Committed only on normal loop exit; a rethrow above skips this line.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset X (mm) vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X (mm) vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            // Holds the X offset in millimetres as described above; reading does not contact the
            // server.
            get { return this._fieldOffsetZeroPointX; }

            set
            {
                // double.Equals differs from == in one case: NaN.Equals(NaN) is true, so assigning
                // NaN when the field already holds NaN returns early. Also 0.0 and -0.0 compare
                // equal, so switching between them returns early as well.
                if (this._fieldOffsetZeroPointX.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var retryCounter = 0;
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same liveness gate as the other setters; the counter is shared
                                // between connection checks and send attempts.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The offset is sent exactly as given, with no rounding or
                                    // unit conversion; for example, 12.5 reaches the server as
                                    // 12.5.
                                    this.GetChannel().set_OffsetZeroPointX_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                    // Uses the X-specific rollback key so that undo can restore
                                    // this offset separately from the Y offset.
                                    this.RollbackManager.Set(this._fieldOffsetZeroPointX, PropertyId.Panel_OffsetZeroPointX, this);
                                    _fieldOffsetZeroPointX = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Committed only after the loop ends without an exception.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset Y (mm) vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Y (mm) vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            // Y counterpart of OffsetZeroPointX, kept in a separate field.
            get { return this._fieldOffsetZeroPointY; }

            set
            {
                // Same equality rules as the X setter: NaN equals NaN, and 0.0 equals -0.0.
                if (this._fieldOffsetZeroPointY.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var retryCounter = 0;
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // X and Y are separate properties, so moving the zero point in
                                    // both axes takes two transactions and two server calls. If
                                    // the Y call fails after X succeeded, X stays updated and Y
                                    // keeps its old value.
                                    this.GetChannel().set_OffsetZeroPointY_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                    // The rollback key is specific to Y, so each axis is undone
                                    // independently.
                                    this.RollbackManager.Set(this._fieldOffsetZeroPointY, PropertyId.Panel_OffsetZeroPointY, this);
                                    _fieldOffsetZeroPointY = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Closes the Y transaction; it is independent of any scope opened by a
                    // previous X assignment.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Each BoardSide/Panel can have a fiducial list. Use the FiducialList property to link to the FiducialPlacement Collection, which works with existing local/panel/board/inkspot fiducials.PCB fiducials on the parent panel are valid only for those placements on a child panel for which no local PCB fiducial is defined.
        /// </summary>
        [Documentation(
            "Each BoardSide/Panel can have a fiducial list. Use the FiducialList property to link to the FiducialPlacement Collection, which works with existing local/panel/board/inkspot fiducials.PCB fiducials on the parent panel are valid only for those placements on a child panel for which no local PCB fiducial is defined.")]
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        [Model]
        [PropertyStereoType(PropertyType.Composite)]
        public FiducialList FiducialList
        {
            // Has no setter, so callers cannot replace the panel's fiducial list through this
            // property. Reading returns the cached instance and makes no server call.
            get { return this._fieldFiducialList; }
        }

        /// <summary>
        /// A Polygon Point object holds three-dimensional information relating to a point in the representation of a package form (ComponentShape) in the Package Form editor of the Desk.  Only X and Y information is currently used.  Use the PolygonPoints object property to work with the PolygonPointCollection.Note: PolygonPoints also store coordinates that dictate width and length dimensions of a Panel object (Max: 1000 mm, Min: 50 mm).
        /// </summary>
        [Documentation(
            "A Polygon Point object holds three-dimensional information relating to a point in the representation of a package form (ComponentShape) in the Package Form editor of the Desk.  Only X and Y information is currently used.  Use the PolygonPoints object property to work with the PolygonPointCollection.Note: PolygonPoints also store coordinates that dictate width and length dimensions of a Panel object (Max: 1000 mm, Min: 50 mm).")
        ]
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        [Model]
        [CollectionType("PolygonPoint", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PolygonPointCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<PolygonPoint> PolygonPoints
        {
            // Has no setter, so the collection instance stays the one held in the field. The
            // 50–1000 mm size limits in the description are not checked here.
            get { return this._fieldPolygonPoints; }
        }

        /// <summary>
        /// Height of specified object in mm's.  Ranges for Board/Panel are Default: 1.5 Min: 0.0  Max: 5.0
        /// </summary>
        [DefaultValue(1.5)]
        [Documentation("Height of specified object in mm's.  Ranges for Board/Panel are Default: 1.5 Min: 0.0  Max: 5.0")]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Height
        {
            // Returns the stored height in millimetres; the attribute default is 1.5.
            get { return this._fieldHeight; }

            set
            {
                // Setting 1.5 when the field already holds 1.5 returns here, with no scope, lock
                // or server call.
                if (this._fieldHeight.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var retryCounter = 0;
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The documented range of 0.0 to 5.0 is not checked in this
                                    // setter. Any double, for example 6.0, is forwarded to the
                                    // server as it is, and the field takes it only if the call
                                    // returns without throwing.
                                    this.GetChannel().set_Height_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                    // Saves the old height for undo before it is overwritten.
                                    this.RollbackManager.Set(this._fieldHeight, PropertyId.Panel_Height, this);
                                    _fieldHeight = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:double Height: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Committed after success or after the loop runs out of attempts.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = true.
        /// </summary>
        [DefaultValue(true)]
        [Documentation("If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = true.")]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Transparent
        {
            // Returns the cached flag; the attribute default is true.
            get { return this._fieldTransparent; }

            set
            {
                // Assigning the current flag returns early, so repeated toggling to the same state
                // never reaches the server.
                if (this._fieldTransparent.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var retryCounter = 0;
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The flag is sent without reference to TransparencyLevel; the
                                    // two are set by separate calls.
                                    this.GetChannel().set_Transparent_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                    // The rollback entry keeps the previous flag so that undo can
                                    // restore it.
                                    this.RollbackManager.Set(this._fieldTransparent, PropertyId.Panel_Transparent, this);
                                    _fieldTransparent = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:bool Transparent: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Ends the transaction for this flag change only.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The level of transparency. Is evaluated if Transparent property is set to true.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(50)]
        [Documentation("The level of transparency. Is evaluated if Transparent property is set to true.")]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TransparencyLevel
        {
            // RangeValue(0, 100) and DefaultValue(50) are metadata only; the getter returns the
            // raw stored int.
            get { return this._fieldTransparencyLevel; }

            set
            {
                // Integer equality: re-assigning the same level is a no-op.
                if (this._fieldTransparencyLevel.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var retryCounter = 0;
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The setter neither clamps nor rejects values, so 150 or -1
                                    // reaches the server unchanged. The level is also sent whether
                                    // or not Transparent is true.
                                    this.GetChannel().set_TransparencyLevel_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                    // Records the previous level for undo before the field
                                    // changes.
                                    this.RollbackManager.Set(this._fieldTransparencyLevel, PropertyId.Panel_TransparencyLevel, this);
                                    _fieldTransparencyLevel = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:int TransparencyLevel: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Committed after the loop ends without a rethrow.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Determines the position correction method the station will use to correct the component positions while placing.
        /// </summary>
        [DefaultValue(PositionCorrectionMethod.Undefined)]
        [Documentation("Determines the position correction method the station will use to correct the component positions while placing.")]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.PositionCorrectionMethod CorrectionMethod
        {
            // Returns the stored method; the attribute default is
            // PositionCorrectionMethod.Undefined.
            get { return this._fieldCorrectionMethod; }

            set
            {
                // Enum comparison on underlying values; the same member returns early.
                if (this._fieldCorrectionMethod.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var retryCounter = 0;
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // Cast to int for the channel, like CoordSys; a value that is
                                    // not a named member is passed through as it is.
                                    this.GetChannel()
                                        .set_CorrectionMethod_Int_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, (int)value);
                                    // Keeps the typed enum for undo rather than the int that was
                                    // sent.
                                    this.RollbackManager.Set(this._fieldCorrectionMethod, PropertyId.Panel_CorrectionMethod, this);
                                    _fieldCorrectionMethod = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // The transaction covers this property alone.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Determines if the panel itself represents a PCB. It indicates, which panels are counted in the trace data.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Determines if the panel itself represents a PCB. It indicates, which panels are counted in the trace data.")]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CountAsAssembledPCB
        {
            // Returns the cached flag; the attribute default is false.
            get { return this._fieldCountAsAssembledPCB; }

            set
            {
                // Unchanged flags return before any network work.
                if (this._fieldCountAsAssembledPCB.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var retryCounter = 0;
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // Sends the new flag first, so a failed call leaves the local
                                    // value and the rollback history untouched.
                                    this.GetChannel().set_CountAsAssembledPCB_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                    // Saves the old flag under its own PropertyId before it is
                                    // replaced.
                                    this.RollbackManager.Set(this._fieldCountAsAssembledPCB, PropertyId.Panel_CountAsAssembledPCB, this);
                                    _fieldCountAsAssembledPCB = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:bool CountAsAssembledPCB: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits after success or after the attempts run out.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// List of fiducial placements which are used for height measurement and not for vision system.
        /// </summary>
        [Documentation("List of fiducial placements which are used for height measurement and not for vision system.")]
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        [Model]
        [PropertyStereoType(PropertyType.Composite)]
        public FiducialList HeightMeasurementPoints
        {
            // Same FiducialList type as FiducialList but backed by its own field. It has no setter
            // and makes no server call when read.
            get { return this._fieldHeightMeasurementPoints; }
        }

        /// <summary>
        /// Panel angle (internally saved in radians), as expressed in radians for offset purposes. Default: 0.0
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Panel angle (internally saved in radians), as expressed in radians for offset purposes. Default: 0.0")]
        [Model]
        public double Angle
        {
            // Returns the angle in radians as stored; no unit conversion happens in either
            // direction.
            get { return this._fieldAngle; }

            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so both
                // return early.
                if (this._fieldAngle.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var retryCounter = 0;
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The value goes to the server unconverted, so a 90° rotation
                                    // must be given as Math.PI / 2, about 1.5708. Passing 90 would
                                    // be sent as 90 radians.
                                    this.GetChannel().set_Angle_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                    // Stores the previous angle for undo before the field changes.
                                    this.RollbackManager.Set(this._fieldAngle, PropertyId.Panel_Angle, this);
                                    _fieldAngle = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Panel:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits the angle change; a rethrown exception above leaves the scope
                    // uncommitted.
                    scope.Commit();
                }
            }
        }
    }
}
