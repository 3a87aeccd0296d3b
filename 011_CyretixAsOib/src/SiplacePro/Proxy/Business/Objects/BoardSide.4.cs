/*
 * Keeps the properties of a board side on a client proxy in step with a remote service. Each
 * setter follows the same steps. It returns early if the value is unchanged, opens a
 * TransactionScope on the shared session and sends the new value through GetChannel. It then
 * records the previous value with RollbackManager, stores the new value locally and marks the
 * service alive. Communication and socket failures go to ReliableChannelHelper, which shares the
 * retry counter by reference; any other exception is logged and rethrown. The support pin list is
 * held both as a coupler id and as a lazily resolved object, while GerberData is read-only and
 * makes no service call.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// Class BoardSide.
    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// Gerber data.
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(PropertyType.Composite)]
        [Documentation("Gerber data")]
        [Model(true)]
        public GerberData GerberData => this._fieldGerberData;

        /// The distance from board rear edge to printed area.
        /// Default value is 0 mm
        [RangeValue(0, 510)]
        [DefaultValue(0)]
        [Documentation("Sets the distance from the rear edge of the board to the print area." +
            "Note: With ProFlow fitted, the minimum value is 0mm.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double PrintRearLimit
        {
            // Reads only the cached field; no service call is made, so the value is whatever this
            // proxy last stored.
            get => this._fieldPrintRearLimit;
            set
            {
                // Double.Equals compares exactly and treats NaN as equal to NaN. So 12.0 against
                // 12.0 returns here with no transaction, while 12.0 against 12.0000001 goes on to
                // the server.
                if (this._fieldPrintRearLimit.Equals(value))
                {
                    return;
                }

                // The scope wraps the whole retry loop. If an exception other than a communication
                // or socket error escapes, the using block disposes the scope without reaching
                // Commit.
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;
                    // The loop ends only on a successful break or when tryCounter reaches the
                    // session's MaxNumberOfRetryAttempts. Nothing in this setter increments
                    // tryCounter; only the helpers that take it by reference can change it. With a
                    // limit of 0 the body never runs and the channel is never called.
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A session that is initializing skips this liveness check, so during
                            // setup the value goes straight to the channel even if the service is
                            // not yet marked alive.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                // After the forced check, continue restarts the loop without
                                // calling the channel. The value is sent only once the session
                                // reports the service alive or initializing, or the counter
                                // reaches the limit.
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // The server call comes first. If it throws, neither the rollback
                            // record nor the local field changes, so the proxy never shows a value
                            // the server did not accept.
                            this.GetChannel().set_PrintRearLimit(this.OID, this.ParentId, this.ServerObjectId, value);
                            // The old value must reach RollbackManager before the field is
                            // overwritten; swapping these two lines would record the new value as
                            // the one to restore.
                            RollbackManager.Set(this._fieldPrintRearLimit, PropertyId.BoardSide_PrintRearLimit, this);
                            this._fieldPrintRearLimit = value;
                            // A successful round trip marks the shared session alive, so later
                            // setters on any object using this session skip the forced liveness
                            // check.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication errors stay inside the loop. The helper receives the
                            // counter by reference, so it decides how the count advances, and then
                            // the loop tries again.
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure is logged with the property name and rethrown. The
                            // scope is then disposed uncommitted, and the field keeps its old
                            // value.
                            Logger.DoLog("BoardSide:double PrintRearLimit: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commit runs whenever the loop ends, including when all attempts failed with
                    // communication errors; in that case the field still holds its old value.
                    transactionScope.Commit();
                }
            }
        }

        /// Stores a "reference" to a global inkspot
        /// through the name.
        [RangeValue(50)]
        [DefaultValue("")]
        [Documentation("Stores a reference to a global inkspot via its name.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string GlobalInkSpotRef
        {
            // Returns the cached name; the referenced global ink spot itself is not looked up
            // here.
            get => this._fieldGlobalInkSpotRef;
            set
            {
                // String.Equals is ordinal and case-sensitive, so changing "Spot" to "spot" counts
                // as a change and is sent. A null value compares unequal to a non-null field and
                // is passed on as it is.
                if (this._fieldGlobalInkSpotRef.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Only the name travels to the server. This setter does not check the
                            // declared RangeValue of 50, so a longer string reaches the channel
                            // unchanged.
                            this.GetChannel().set_GlobalInkSpotRef(this.OID, this.ParentId, this.ServerObjectId, value);
                            // Records the previous name under the GlobalInkSpotRef property id
                            // before the local field takes the new one.
                            RollbackManager.Set(this._fieldGlobalInkSpotRef, PropertyId.BoardSide_GlobalInkSpotRef, this);
                            this._fieldGlobalInkSpotRef = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardSide:string GlobalInkSpotRef: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Same commit rule as the other setters: exhausted attempts still commit, with
                    // the old name kept.
                    transactionScope.Commit();
                }
            }
        }

        /// If a user overlays a bitmap on a board in
        /// order to position components on the
        /// board, the board side needs to be
        /// transparent; otherwise, the bitmap would
        /// be obscured.  True if the board side is
        /// Transparent. Default = False..
        [DefaultValue(false)]
        [Documentation("If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = False.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Transparent
        {
            // Returns the cached flag without contacting the service.
            get => this._fieldTransparent;
            set
            {
                // For a bool, assigning the flag it already holds is a no-op: no transaction, no
                // channel call and no rollback entry.
                if (this._fieldTransparent.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // The flag is sent first; the rollback record and the local field
                            // change only after the server call returns.
                            this.GetChannel().set_Transparent(this.OID, this.ParentId, this.ServerObjectId, value);
                            RollbackManager.Set(this._fieldTransparent, PropertyId.BoardSide_Transparent, this);
                            this._fieldTransparent = value;
                            // Marks the service alive for the whole session, not just for this
                            // board side.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardSide:bool Transparent: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// Dictates how board will be orinetd during
        /// placement operations.
        [DefaultValue(BoardOrientation.Value0)]
        [Documentation("Dictates how board will oriented during placement operations.")]
        [Model(true)]
        public BoardOrientation DefaultBoardOrientation
        {
            // Returns the cached enum value; no conversion happens on read.
            get => this._fieldDefaultBoardOrientation;
            set
            {
                // Enum Equals compares underlying values, so two enum names that share one number
                // would count as no change.
                if (this._fieldDefaultBoardOrientation.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // The channel takes the orientation as an int, so the cast sends the
                            // enum's underlying number. The local field and the rollback record
                            // keep the enum type.
                            this.GetChannel().set_DefaultBoardOrientation_Int(this.OID, this.ParentId, this.ServerObjectId, (int)value);
                            // The previous orientation is recorded as an enum under its own
                            // property id, so an undo restores the typed value.
                            RollbackManager.Set(this._fieldDefaultBoardOrientation, PropertyId.BoardSide_DefaultBoardOrientation, this);
                            this._fieldDefaultBoardOrientation = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The log text names the property by its enum type, which tells this
                            // failure apart from the other setters' failures in the error log.
                            Logger.DoLog("BoardSide:ProxyBizTypes.BoardOrientation DefaultBoardOrientation: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// Stores a "reference" to a PCB detection
        /// inkspot through the name.
        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("Stores a reference to a PCB detection inkspot via its name")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string GlobalDetectionInkSpotRef
        {
            // Returns the cached name of the detection ink spot without a server call.
            get => this._fieldGlobalDetectionInkSpotRef;
            set
            {
                // Same ordinal, case-sensitive comparison as GlobalInkSpotRef. This property has
                // its own channel method and rollback id, so the two references change
                // independently.
                if (this._fieldGlobalDetectionInkSpotRef.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // This setter does not check the declared limit of 200 characters; the
                            // string is forwarded as given.
                            this.GetChannel().set_GlobalDetectionInkSpotRef(this.OID, this.ParentId, this.ServerObjectId, value);
                            RollbackManager.Set(this._fieldGlobalDetectionInkSpotRef, PropertyId.BoardSide_GlobalDetectionInkSpotRef, this);
                            this._fieldGlobalDetectionInkSpotRef = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardSide:string GlobalDetectionInkSpotRef: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Reached after a successful break or after the attempts run out; both paths
                    // commit.
                    transactionScope.Commit();
                }
            }
        }

        /// An additional interfering edge in Z
        /// direction on the boardside, which has
        /// to taken into account, when the placement head
        /// moves over the board in order to prevent from a collision.
        [RangeValue(0, 1000)]
        [DefaultValue(0)]
        [Documentation("An additional interfering edge in Z direction on the boardside, which has to taken into account, when the placement head moves over the board in order to prevent from a collision.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double InterferingEdgeZ
        {
            // Returns the cached edge height without a server call.
            get => this._fieldInterferingEdgeZ;
            set
            {
                // Exact double comparison: 2.5 against 2.5 returns early, while 2.5 against
                // 2.50001 opens a transaction.
                if (this._fieldInterferingEdgeZ.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // This setter does not check RangeValue(0, 1000); a value of -5
                            // reaches the channel as -5.
                            this.GetChannel().set_InterferingEdgeZ(this.OID, this.ParentId, this.ServerObjectId, value);
                            RollbackManager.Set(this._fieldInterferingEdgeZ, PropertyId.BoardSide_InterferingEdgeZ, this);
                            this._fieldInterferingEdgeZ = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardSide:double InterferingEdgeZ: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits the scope once the loop ends, whether or not the height was stored.
                    transactionScope.Commit();
                }
            }
        }

        /// If True, the optimizer chooses initial (locator) fiducials from all fiducials on
        /// the board, regardless if these are belonging to panels, that don't have a
        /// component placement position.
        [DefaultValue(false)]
        [Documentation("If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels, that don't have a component placement position.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseExtendedFiducialSet
        {
            // Returns the cached flag; the optimizer is not consulted here.
            get => this._fieldUseExtendedFiducialSet;
            set
            {
                // An unchanged flag returns before any transaction, so no rollback entry is
                // created.
                if (this._fieldUseExtendedFiducialSet.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Sent before the rollback record and the field change, like every
                            // other property in this class.
                            this.GetChannel().set_UseExtendedFiducialSet(this.OID, this.ParentId, this.ServerObjectId, value);
                            RollbackManager.Set(this._fieldUseExtendedFiducialSet, PropertyId.BoardSide_UseExtendedFiducialSet, this);
                            this._fieldUseExtendedFiducialSet = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardSide:bool UseExtendedFiducialSet: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// The support pin list defines a set of support pin postions that are used to produce
        /// this board side.
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [PropertyStereoType(PropertyType.Coupler)]
        [DefaultValue((string)null)]
        [Documentation("The support pin list defines a set of support pin postions that are used to produce this board side.")]
        [Model(true)]
        public SupportPinList SupportPinList
        {
            // Resolves the list lazily. On the first read with a loaded id, the object is looked
            // up from the coupler id and cached. Later reads return the cached object without
            // another lookup.
            get
            {
                try
                {
                    // Only a null cache triggers resolution. If the id is not loaded, the getter
                    // returns null and tries again on the next read.
                    if (this._fieldSupportPinList == null)
                    {
                        if (this._fieldSupportPinListId.IsLoaded)
                        {
                            // The session and the stored coupler id are enough to obtain the list
                            // object; this runs only when IsLoaded is true.
                            this._fieldSupportPinList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinList>(this.SessionInstance, this._fieldSupportPinListId);
                        }
                    }

                    return this._fieldSupportPinList;
                }
                catch (Exception ex)
                {
                    // Lookup failures are logged and rethrown, so the reader sees the original
                    // exception.
                    Logger.DoLog("BoardSide:ProxyBiz.SupportPinList SupportPinList: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            set
            {
                // Returns early in two cases: the new object equals the cached one, or no id is
                // stored and null is requested. Example: the id is loaded but the cache is still
                // null, and value is null. The first test fails on the null cache and the second
                // on the loaded id, so the clear still goes to the server.
                if ((this._fieldSupportPinList != null && this._fieldSupportPinList.Equals(value)) || (this._fieldSupportPinListId.IsLoaded == false && value == null))
                {
                    return;
                }

                // Called with the new value, which may be null, before any transaction is opened
                // or any channel call is made.
                this.ValidateObjectSessionInstances(value);

                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same liveness gate as the primitive setters; the reference is not
                            // sent until the session is alive or initializing.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // A new reference and a clear use different channel methods: a
                            // reference by the list's OID, or a clear that passes null.
                            if (value != null)
                            {
                                // The list is referenced by its OID, so the object must already
                                // exist on the server side for this call to make sense.
                                this.GetChannel().set_SupportPinListRef(this.OID, this.ParentId, this.ServerObjectId, value.OID);
                                // The id is updated right after the server accepts the call, so a
                                // later lazy read would resolve the same list.
                                this._fieldSupportPinListId.SetOID(value.OID, this.SessionInstance);
                                // The rollback record stores the previously cached object. That
                                // object is null if the getter never resolved it, even when an id
                                // was stored.
                                RollbackManager.Set(this._fieldSupportPinList, PropertyId.BoardSide_SupportPinListRef, this);
                                this._fieldSupportPinList = value;
                            }
                            else
                            {
                                // Clearing goes through set_SupportPinList with null rather than
                                // through the OID-based method.
                                this.GetChannel().set_SupportPinList(this.OID, this.ParentId, this.ServerObjectId, null);
                                // An OID of 0 is what marks the reference as cleared in the stored
                                // id.
                                this._fieldSupportPinListId.SetOID(0, this.SessionInstance);
                                RollbackManager.Set(this._fieldSupportPinList, PropertyId.BoardSide_SupportPinListRef, this);
                                this._fieldSupportPinList = null;
                            }

                            // Set after either branch, since both only get here once the channel
                            // call has returned.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardSide:ProxyBiz.SupportPinList SupportPinList: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits after the loop, as in the primitive setters, whether or not the
                    // reference was changed.
                    transactionScope.Commit();
                }
            }
        }

        /// Enables the measuring of the warpage on the station.
        [DefaultValue(false)]
        [Documentation("Enables the measuring of the warpage on the station.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool WarpageMode
        {
            // Returns the cached flag without a server call.
            get => this._fieldWarpageMode;
            set
            {
                // Skips the transaction when the flag is unchanged.
                if (this._fieldWarpageMode.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // The flag goes to the server first; the local field changes only
                            // after the call succeeds.
                            this.GetChannel().set_WarpageMode(this.OID, this.ParentId, this.ServerObjectId, value);
                            RollbackManager.Set(this._fieldWarpageMode, PropertyId.BoardSide_WarpageMode, this);
                            this._fieldWarpageMode = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Logged and rethrown; the using block disposes the scope without
                            // committing.
                            Logger.DoLog("BoardSide:bool WarpageMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// Defines a maximum value of the board warpage.
        [RangeValue(0, 100)]
        [DefaultValue(1.5)]
        [Documentation("Defines a maximum value of the board warpage.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double WarpageMaximum
        {
            // Returns the cached maximum without a server call.
            get => this._fieldWarpageMaximum;
            set
            {
                // Exact comparison: 1.5 and 1.50 are the same double and return early, while 1.5
                // against 1.5000001 goes through.
                if (this._fieldWarpageMaximum.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // This setter does not check RangeValue(0, 100); a value such as 150
                            // is sent unchanged.
                            this.GetChannel().set_WarpageMaximum(this.OID, this.ParentId, this.ServerObjectId, value);
                            // The old maximum is recorded before the field changes, so an undo
                            // restores what was stored before this call.
                            RollbackManager.Set(this._fieldWarpageMaximum, PropertyId.BoardSide_WarpageMaximum, this);
                            this._fieldWarpageMaximum = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardSide:double WarpageMaximum: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // As in every setter here, a run of failed attempts still reaches Commit, with
                    // the old maximum kept.
                    transactionScope.Commit();
                }
            }
        }
    }
}
