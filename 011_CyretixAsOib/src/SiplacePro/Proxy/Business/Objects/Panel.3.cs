/*
 * Holds the client-side state of a panel: each writable property keeps a cached field and pushes
 * every change to the server through a channel before updating that cache, while getters read only
 * the cache. Each setter returns at once when the new value equals the cached one. Otherwise it
 * opens a TransactionScope on the shared SessionInstance and runs a retry loop. In that loop it
 * either forces an alive check (service marked down outside initialization) or calls the channel
 * setter, records the old value with RollbackManager, stores the new value and marks the service
 * alive. Communication and socket errors go to ReliableChannelHelper, which advances the shared
 * retry counter; other exceptions are logged and rethrown. The scope commits after the loop, and
 * the OffsetX setter then runs its business-rule hook.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Core;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Bases;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.LibCommon.Core;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // @cmd.generatedclass.begin
    [Serializable]
    public sealed partial class Panel : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        /// <summary>
        /// Panel color, cached in _fieldColor. Unlike the enum properties further down, which are
        /// sent as Int32, it is passed to the channel as a System.Drawing.Color with no conversion.
        /// </summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk. (RGB)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(null)]
        public System.Drawing.Color Color
        {
            // Returns the cached color without asking the server, so it reflects only what this
            // proxy last stored or loaded.
            get { return _fieldColor; }
            // Color.Equals compares the name and known-color state as well as the ARGB value.
            // Setting Color.FromArgb(255, 255, 0, 0) over a cached Color.Red is therefore not
            // caught by the shortcut and still makes a server call.
            set
            {
                // Target does use a value representation.
                if (_fieldColor.Equals(value)) return; // Shortcut!
                // Puts the server write and its rollback record in one session transaction. Commit
                // is reached only when no exception leaves the loop, so after a rethrow the scope
                // is disposed without Commit having been called.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        // The for header has no increment. retryCount changes only through the ref
                        // arguments of the ReliableChannelHelper calls, so the loop ends by break,
                        // by a rethrown exception, or when those helpers have raised retryCount to
                        // MaxNumberOfRetryAttempts.
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // With the service marked down and the session not initializing,
                                // this pass only forces an alive check and writes nothing. The
                                // write can happen only on a later pass, after IsServiceAlive has
                                // become true or IsInitializing has become true.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_Color(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldColor,
                                    // PropertyId of Color on Panel:
                                    PropertyId.Panel_Color,
                                    this);
                                // The order matters: the server call runs first, then the old
                                // value goes to RollbackManager, and only then does the cache
                                // change. If set_Color throws, no rollback entry is recorded and
                                // _fieldColor keeps its old value.
                                _fieldColor = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the loop after the first successful write so the same
                                // value is not sent to the server again.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // This catch rethrows nothing itself. The helper gets retryCount by
                            // ref and decides how far this failure moves it toward
                            // MaxNumberOfRetryAttempts; while attempts remain the loop tries
                            // again, starting with the alive test.
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            // Socket-level failures get the same retry handling as WCF
                            // communication failures.
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception, from the channel call or from
                            // RollbackManager.Set, is logged with the property name so the failing
                            // property can be found in the log.
                            Logger.DoLog("Panel:System.Drawing.Color Color: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            // A bare throw keeps the original stack trace and leaves the loop at
                            // once with no further attempts, skipping Commit.
                            throw;
                        }
                    }
                    // Also reached when the helpers have used up all attempts without a successful
                    // write. In that case this setter recorded no rollback entry and left
                    // _fieldColor unchanged.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Coordinate-system choice for the panel. It is cached as the CoordSys enum but sent to
        /// the server as its Int32 value through set_CoordSys_Int.
        /// </summary>
        [Documentation("Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the bottomside of a Board is mirrored).")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(CoordSys.Right0)]
        public CoordSys CoordSys
        {
            // Returns the cached enum value without a server call.
            get { return _fieldCoordSys; }
            // Enum Equals compares the underlying values, so assigning the current coordinate
            // system returns before any transaction is opened.
            set
            {
                // Target does use a value representation.
                if (_fieldCoordSys.Equals(value)) return; // Shortcut!
                // Same scheme as Color: alive test, server call, rollback record and cache update,
                // all inside one session transaction.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // An alive-check pass writes nothing. The setter relies on the
                                // helper moving retryCount or the session state so that the next
                                // pass can reach the channel call.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_CoordSys_Int(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    (Int32)value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldCoordSys,
                                    // PropertyId of CoordSys on Panel:
                                    PropertyId.Panel_CoordSys,
                                    this);
                                // The channel receives (Int32)value, so any integer held in the
                                // enum, defined member or not, is passed on unchanged. The cached
                                // field keeps the enum form, and the rollback entry holds the
                                // previous enum value.
                                _fieldCoordSys = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                // Marking the service alive after a successful call lets later
                                // property writes skip the forced alive check.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // retryCount is passed by ref, so the helper's change carries into the
                            // loop condition.
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // The logged text names the type as ProxyBizTypes.CoordSys and serves
                            // only as log context.
                            Logger.DoLog("Panel:ProxyBizTypes.CoordSys CoordSys: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            // Non-communication failures are not retried; they propagate to the
                            // caller of the setter.
                            throw;
                        }
                    }
                    // Commit runs once per setter call, after the single successful pass or after
                    // attempts run out.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset along X from the panel's origin to its zero point, held as a double in
        /// _fieldOffsetZeroPointX and written through set_OffsetZeroPointX.
        /// </summary>
        [Documentation("Offset X (mm) vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        public Double OffsetZeroPointX
        {
            // Reads only the cached double; no remote call is made.
            get { return _fieldOffsetZeroPointX; }
            // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning NaN
            // over a cached NaN, or -0.0 over 0.0, returns here without a server call or a
            // rollback entry.
            set
            {
                // Target does not have a value representation.
                if (_fieldOffsetZeroPointX.Equals(value)) return; // Shortcut!
                
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // No write happens on this pass; the loop repeats with whatever
                                // retryCount the helper leaves.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_OffsetZeroPointX(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    (Double)value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldOffsetZeroPointX,
                                    // PropertyId of OffsetZeroPointX on Panel:
                                    PropertyId.Panel_OffsetZeroPointX,
                                    this);
                                // (Double)value is an identity cast, so the server receives
                                // exactly the assigned double. The cache is updated only once that
                                // call has returned.
                                _fieldOffsetZeroPointX = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // The log text identifies this property so errors from the X and Y
                            // zero-point setters can be told apart.
                            Logger.DoLog("Panel:double OffsetZeroPointX: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            throw;
                        }
                    }
                    // Commits the transaction that holds the rollback entry recorded for this
                    // change.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Y counterpart of OffsetZeroPointX: same caching, equality shortcut and retry scheme, but
        /// written through set_OffsetZeroPointY and recorded under
        /// PropertyId.Panel_OffsetZeroPointY.
        /// </summary>
        [Documentation("Offset Y (mm) vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        public Double OffsetZeroPointY
        {
            // Returns the cached Y zero-point offset only.
            get { return _fieldOffsetZeroPointY; }
            // Because it uses Double.Equals, assigning a value that is equal to the cached one
            // returns before any transaction is opened.
            set
            {
                // Target does not have a value representation.
                if (_fieldOffsetZeroPointY.Equals(value)) return; // Shortcut!
                
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // A forced alive check uses up this pass without sending the Y
                                // offset.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_OffsetZeroPointY(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    (Double)value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldOffsetZeroPointY,
                                    // PropertyId of OffsetZeroPointY on Panel:
                                    PropertyId.Panel_OffsetZeroPointY,
                                    this);
                                // Stored only after set_OffsetZeroPointY succeeded and the old
                                // value went to RollbackManager, so a failed call leaves the cache
                                // untouched.
                                _fieldOffsetZeroPointY = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Panel:double OffsetZeroPointY: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            // Rethrowing ends the setter with no Commit, and the X and Y offsets
                            // stay independent because each uses its own transaction.
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Fiducial collection for the panel. It has no setter, so callers change its contents
        /// through the returned object rather than replacing it.
        /// </summary>
        [Documentation("Each BoardSide/Panel can have a fiducial list. Use the FiducialList property to link to the FiducialPlacement Collection, which works with existing local/panel/board/inkspot fiducials.PCB fiducials on the parent panel are valid only for those placements on a child panel for which no local PCB fiducial is defined.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public FiducialList FiducialList
        {
            // Returns the stored FiducialList reference; this getter makes no server call and no
            // copy.
            get { return _fieldFiducialList; }
        }

        /// <summary>
        /// Polygon points of the panel outline, exposed as a ListProxy&lt;PolygonPoint&gt; with no
        /// setter, so the list object itself is never replaced through this property.
        /// </summary>
        [Documentation("A Polygon Point object holds three-dimensional information relating to a point in the representation of a package form (ComponentShape) in the Package Form editor of the Desk.  Only X and Y information is currently used.  Use the PolygonPoints object property to work with the PolygonPointCollection.Note: PolygonPoints also store coordinates that dictate width and length dimensions of a Panel object (Max: 1000 mm, Min: 50 mm).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("PolygonPoint", CollectionTypeAttribute.PartType.Value, 0x00000001, ObjectStereotype.Object)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public ListProxy<PolygonPoint> PolygonPoints
        {
            // Returns the stored list proxy as is; changes go through that proxy, not through this
            // class's setter pattern.
            get { return _fieldPolygonPoints; }
        }

        /// <summary>
        /// A second FiducialList, separate from FiducialList, kept for height-measurement points.
        /// </summary>
        [Documentation("List of fiducial placements which are used for height measurement and not for vision system.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public FiducialList HeightMeasurementPoints
        {
            // Returns the stored reference without contacting the server.
            get { return _fieldHeightMeasurementPoints; }
        }

        /// <summary>
        /// Panel height in millimetres, default 1.5. The documented 0.0 to 5.0 range is not checked
        /// in this setter.
        /// </summary>
        [Documentation("Height of specified object in mm's.  Ranges for Board/Panel are Default: 1.5 Min: 0.0  Max: 5.0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(1.5)]
        public Double Height
        {
            // Returns the cached height.
            get { return _fieldHeight; }
            // A value such as 7.0 is not rejected here; it goes to set_Height unchanged and any
            // limit must come from the server side of the call.
            set
            {
                // Target does not have a value representation.
                if (_fieldHeight.Equals(value)) return; // Shortcut!
                
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Alive-check pass: the height is not written on this iteration.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_Height(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    (Double)value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldHeight,
                                    // PropertyId of Height on Panel:
                                    PropertyId.Panel_Height,
                                    this);
                                // The cache takes the new height only after the server accepted it
                                // and the previous height was recorded for rollback.
                                _fieldHeight = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Logs with the property name and rethrows, so the caller sees the
                            // original exception.
                            Logger.DoLog("Panel:double Height: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            throw;
                        }
                    }
                    // Commits the single height change made in this scope.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Transparency flag for the panel, written through set_Transparent as a plain bool.
        /// </summary>
        [Documentation("If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = true.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(true)]
        public Boolean Transparent
        {
            // Returns the cached flag.
            get { return _fieldTransparent; }
            // Setting Transparent does not touch TransparencyLevel; the two are written by
            // separate calls in separate transactions.
            set
            {
                // Target does not have a value representation.
                if (_fieldTransparent.Equals(value)) return; // Shortcut!
                
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // No write on this pass; the loop retries after the alive check.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_Transparent(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldTransparent,
                                    // PropertyId of Transparent on Panel:
                                    PropertyId.Panel_Transparent,
                                    this);
                                // Set only after set_Transparent succeeded, keeping the cache in
                                // step with the server's accepted value.
                                _fieldTransparent = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Panel:bool Transparent: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            throw;
                        }
                    }
                    // Commits the transparency change together with its rollback record.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// RangeValue declares 0 to 100 for TransparencyLevel, but the setter below performs no
        /// range check of its own.
        /// </summary>
        [RangeValue(0,100)]
        [Documentation("The level of transparency. Is evaluated if Transparent property is set to true.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(50)]
        public int TransparencyLevel
        {
            // Returns the cached level.
            get { return _fieldTransparencyLevel; }
            // Int32 equality: assigning the current level returns at once. A value such as 150 is
            // not clamped and goes to set_TransparencyLevel unchanged.
            set
            {
                // Target does use a value representation.
                if (_fieldTransparencyLevel.Equals(value)) return; // Shortcut!
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The alive check runs before any level is sent when the service
                                // is marked down outside initialization.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_TransparencyLevel(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldTransparencyLevel,
                                    // PropertyId of TransparencyLevel on Panel:
                                    PropertyId.Panel_TransparencyLevel,
                                    this);
                                // The cache changes only after the server call and the rollback
                                // record both completed.
                                _fieldTransparencyLevel = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // The error is logged, and the rethrow stops all retries for this
                            // level change.
                            Logger.DoLog("Panel:int TransparencyLevel: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            throw;
                        }
                    }
                    // Commits this level change; the Transparent flag is committed by its own
                    // setter.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Position-correction method, cached as the PositionCorrectionMethod enum and sent as
        /// Int32 through set_CorrectionMethod_Int; the default is Undefined.
        /// </summary>
        [Documentation("Determines the position correction method the station will use to correct the component positions while placing.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(PositionCorrectionMethod.Undefined)]
        public PositionCorrectionMethod CorrectionMethod
        {
            // Returns the cached method without a server call.
            get { return _fieldCorrectionMethod; }
            // Assigning the method already cached skips the transaction entirely.
            set
            {
                // Target does use a value representation.
                if (_fieldCorrectionMethod.Equals(value)) return; // Shortcut!
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // A forced alive check takes this pass; the method is sent on a
                                // later pass.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_CorrectionMethod_Int(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    (Int32)value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldCorrectionMethod,
                                    // PropertyId of CorrectionMethod on Panel:
                                    PropertyId.Panel_CorrectionMethod,
                                    this);
                                // The enum was passed to the server as (Int32)value with no check
                                // for a defined member here. The cache keeps the enum, and the
                                // rollback entry holds the previous method.
                                _fieldCorrectionMethod = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Log text naming the property; the exception is then rethrown
                            // unchanged.
                            Logger.DoLog("Panel:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            throw;
                        }
                    }
                    // Commits after the one successful write or after the retries ran out.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Flag telling whether this panel counts as an assembled PCB, written through
        /// set_CountAsAssembledPCB as a bool.
        /// </summary>
        [Documentation("Determines if the panel itself represents a PCB. It indicates, which panels are counted in the trace data.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(false)]
        public Boolean CountAsAssembledPCB
        {
            // Returns the cached flag.
            get { return _fieldCountAsAssembledPCB; }
            // Re-assigning the current flag returns here, so toggling it twice in a row makes two
            // server calls and two transactions.
            set
            {
                // Target does not have a value representation.
                if (_fieldCountAsAssembledPCB.Equals(value)) return; // Shortcut!
                
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // On an alive-check pass the flag is not written.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_CountAsAssembledPCB(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldCountAsAssembledPCB,
                                    // PropertyId of CountAsAssembledPCB on Panel:
                                    PropertyId.Panel_CountAsAssembledPCB,
                                    this);
                                // The flag changes locally only after the server accepted it.
                                _fieldCountAsAssembledPCB = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Panel:bool CountAsAssembledPCB: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            throw;
                        }
                    }
                    // Commits the flag change with its rollback record.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Panel angle as a double, default 0. The setter does no unit conversion, so the value is
        /// cached and sent exactly as assigned.
        /// </summary>
        [Documentation("Panel angle (internally saved in radians), as expressed in radians for offset purposes. Default: 0.0")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        public Double Angle
        {
            // Returns the cached angle.
            get { return _fieldAngle; }
            // Only a value equal by Double.Equals to the cached angle is skipped; 0.0 and -0.0
            // count as equal here.
            set
            {
                // Target does use a value representation.
                if (_fieldAngle.Equals(value)) return; // Shortcut!
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The angle is not sent on an alive-check pass.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_Angle(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    (Double)value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldAngle,
                                    // PropertyId of Angle on Panel:
                                    PropertyId.Panel_Angle,
                                    this);
                                // Cached only after set_Angle succeeded and the old angle was
                                // stored for rollback.
                                _fieldAngle = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Panel:double Angle: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            throw;
                        }
                    }
                    // Commits the angle change.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// RangeValue spans Double.MinValue to Double.MaxValue, which covers every finite double,
        /// so it excludes only NaN and the infinities. The setter itself checks neither bound.
        /// </summary>
        [RangeValue(Double.MinValue,Double.MaxValue)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        public Double OffsetX
        {
            // Returns the cached X offset relative to the parent.
            get { return _fieldOffsetX; }
            // Assigning the cached X offset returns before the transaction and before the
            // business-rule hook at the end, so that hook does not run either.
            set
            {
                // Target does not have a value representation.
                if (_fieldOffsetX.Equals(value)) return; // Shortcut!
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Try to call action on server many times, if error occurs:
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // Allow re-evaluate of CheckAlive on first attempt after service restart:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Alive-check pass: no X offset is sent on this iteration.
                                ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance,
                                    ref retryCount);
                            }
                            else
                            {
                                // On calling a writable property, explicitly call on the server:
                                GetChannel().set_OffsetX(
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    (Double)value);
                                // Store rollback information:
                                RollbackManager.Set(
                                    _fieldOffsetX,
                                    // PropertyId of OffsetX on Panel:
                                    PropertyId.Panel_OffsetX,
                                    this);
                                // Stored after set_OffsetX returned and the previous offset was
                                // recorded with RollbackManager.
                                _fieldOffsetX = value;
                                // Proxy returned, login status still valid:
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                                ref retryCount,
                                e,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // A rethrown exception here also skips OnBusinessRuleCheckSetOffsetX,
                            // because that call sits after the using block.
                            Logger.DoLog("Panel:double OffsetX: Got exception!",
                                Logger.LogLevel.Error,
                                e);
                            throw;
                        }
                    }
                    // Commit comes before the business-rule check. The check therefore runs after
                    // the transaction is closed, including when the retries ended without a write.
                    transactionScope.Commit();
                }
                // Determine if any property is validated by this method:
                OnBusinessRuleCheckSetOffsetX();
            }
        }
    }
    // @cmd.generatedclass.end
}
