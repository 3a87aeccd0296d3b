/*
 * Exposes board-side settings of a SiplacePro proxy object as properties. Getters read locally
 * cached fields, and setters push each change to the server before caching it. Every writing
 * setter follows one pattern: skip an unchanged value, open a TransactionScope on the session,
 * take LockObject, and loop over retry attempts until the channel call succeeds. Inside the loop,
 * a service marked dead triggers ReliableChannelHelper.ForceCheckAlive, communication and socket
 * failures go to HandleCommunicationError, and any other exception is logged and rethrown. After a
 * successful call, the old value goes to RollbackManager, the field is updated and the session is
 * marked alive.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Used Namespaces

    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    #endregion

	public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
		#region Public interface
    
        /// <summary>
		/// An additional interfering edge in Z direction on the boardside, which has to taken into account, when the placement head moves over the board in order to prevent from a collision.
        /// </summary>
		[RangeValue(0, 1000)]
        [DefaultValue(0)]
		[Documentation("An additional interfering edge in Z direction on the boardside, which has to taken into account, when the placement head moves over the board in order to prevent from a collision.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double InterferingEdgeZ
        {
            // Reads the locally cached field, so reads make no channel call and take no lock; the
            // value changes here only through the setter below.
            get { return _fieldInterferingEdgeZ; }
            // The setter does not apply the RangeValue(0, 1000) limits itself, so any double, for
            // example 1500, is sent to the server as given.
            set
            {
                // Equals is used rather than ==, so assigning the value already held, for example
                // 2.5 over 2.5, returns before any transaction, lock or channel call. For doubles,
                // Equals also treats NaN as equal to NaN, so writing NaN a second time does
                // nothing.
                if (_fieldInterferingEdgeZ.Equals(value)) return;
                // The scope spans the whole retry loop. It is committed only when the loop exits
                // normally; a rethrown exception leaves the using block and disposes the scope
                // without Commit.
                using (var t = new TransactionScope(SessionInstance))
                {
                    // Attempt counter for the loop below. The loop never increments it itself, so
                    // it ends either by break after a successful call or once one of the helpers
                    // that take it by reference raises it to MaxNumberOfRetryAttempts.
                    var i = 0;
            // LockObject serializes the channel call, the rollback record and the field write, so
            // two threads setting properties of this object cannot interleave those three steps.
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // No call is attempted in this pass when the session reports the service
                        // as down and is not initializing. During initialization the call goes
                        // ahead even if IsServiceAlive is false.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The counter goes to the helper by reference, and the loop condition
                            // is tested again on the next pass with whatever value it now holds.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
										// The server is updated first, addressed by OID_Long,
										// ParentId_Long and ServerObjectId. If this call throws,
										// neither the rollback record nor the local field has been
										// touched yet, so the proxy keeps its previous value.
										GetChannel().set_InterferingEdgeZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            // Records the value before it is overwritten, tagged with the property
                            // id and this object; swapping this line with the next would record
                            // the new value instead of the old one.
                            RollbackManager.Set(_fieldInterferingEdgeZ, PropertyId.BoardSide_InterferingEdgeZ, this);
                            _fieldInterferingEdgeZ = value;
                            // A completed call shows the service is reachable, so the flag is set
                            // for later setters that test it at the top of their loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Transport failures are not rethrown here. The helper gets the counter by
                        // reference, and the loop tries again while i stays below the retry limit.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        // A raw socket error takes the same retry path as a WCF
                        // CommunicationException.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is not retried. It is logged with the property name
                        // and rethrown unchanged, which releases the lock and leaves the
                        // transaction uncommitted.
                        Logger.DoLog("BoardSide:double InterferingEdgeZ: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                }
                // Runs after the loop exits, whether by break or by the counter reaching the
                // limit. It sits outside the lock, so the lock is already released when the
                // transaction is committed.
                t.Commit();
                }
            }
        }
        
        /// <summary>
		/// Gerber data
        /// </summary>
        [TypeConverter(typeof (ExpandableObjectConverter))]
		[Documentation("Gerber data")]
        [PropertyStereoType(PropertyType.Composite)]
        [Model(true)]
        public GerberData GerberData { get { return _fieldGerberData; } }

        /// <summary>
		/// If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels, that don't have a component placement position.
        /// </summary>
        [DefaultValue(false)]
		[Documentation("If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels, that don't have a component placement position.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseExtendedFiducialSet
        {
            // Cached flag returned without a server call, like the other getters in this class.
            get { return _fieldUseExtendedFiducialSet; }
            set
            {
                // For a bool, only a real toggle, false to true or true to false, reaches the
                // transaction and the server.
                if (_fieldUseExtendedFiducialSet.Equals(value)) return;
                using (var t = new TransactionScope(SessionInstance))
                {
                    var i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
										// Same write order as the other setters: server first,
										// then the rollback record under
										// PropertyId.BoardSide_UseExtendedFiducialSet, then the
										// local field.
										GetChannel().set_UseExtendedFiducialSet_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldUseExtendedFiducialSet, PropertyId.BoardSide_UseExtendedFiducialSet, this);
                            _fieldUseExtendedFiducialSet = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The log text names this property, so an error can be traced to the
                        // setter that raised it before it is rethrown.
                        Logger.DoLog("BoardSide:bool UseExtendedFiducialSet: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                }
                t.Commit();
                }
            }
        }
        
        /// <summary>
		/// The support pin list defines a set of support pin postions that are used to produce this board side.
        /// </summary>
        [PropertyStereoType(PropertyType.Coupler)]
        [TypeConverter(typeof (ExpandableObjectConverter))]
		[Documentation("The support pin list defines a set of support pin postions that are used to produce this board side.")]
        [DefaultValue(null)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Model(true)]
        public SupportPinList SupportPinList
        {
            // Resolves the referenced list lazily. The object is built from the stored coupler id
            // on first access, and only if that id is loaded; later reads return the cached
            // instance.
            get
            {
                try
                {
                    // With no loaded id and no cached object, nothing is resolved and null is
                    // returned.
                    if (_fieldSupportPinList == null && _fieldSupportPinListId.IsLoaded)
                        _fieldSupportPinList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinList>(SessionInstance, _fieldSupportPinListId);
						return _fieldSupportPinList;
                }
                catch (Exception ex)
                {
                    // If resolution throws, the assignment above never happens and the field stays
                    // null, so the next read tries to resolve the reference again.
                    Logger.DoLog("BoardSide:ProxyBiz.SupportPinList SupportPinList: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Two cases skip the write: the cached object equals the new value, or no id is
                // loaded and null is assigned. If the id is loaded but the object was never read,
                // the cached field is null, so the setter proceeds even when the value refers to
                // the same list.
                if ((_fieldSupportPinList != null && _fieldSupportPinList.Equals(value)) 
                    || (!_fieldSupportPinListId.IsLoaded && value == null))
                    return;
                // Runs before the transaction and lock are taken, so its checks on the value
                // happen ahead of any server call; it is reached with null as well when the
                // reference is being cleared.
                ValidateObjectSessionInstances(value);
                using (var t = new TransactionScope(SessionInstance))
                {
                    var i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // A non-null value is sent to the server as its OID_Long reference.
                            // The local id is then set to that OID before the rollback record,
                            // which stores the previous object rather than the previous id.
                            if (value != null)
                            {
										GetChannel().set_SupportPinListRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
								_fieldSupportPinListId.SetOID(value.OID_Long, SessionInstance);
								RollbackManager.Set(_fieldSupportPinList, PropertyId.BoardSide_SupportPinListRef, this);
								_fieldSupportPinList = value;
							}
							else
							{
										// Clearing the reference sends null through
										// set_SupportPinList_Long and resets the local id to 0.
										// The previous object, which may itself be null, still
										// goes to RollbackManager.
										GetChannel().set_SupportPinList_Long(OID_Long, ParentId_Long, ServerObjectId, null);
								_fieldSupportPinListId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldSupportPinList, PropertyId.BoardSide_SupportPinListRef, this);
								_fieldSupportPinList = null;
							}

                            // Both branches end the same way: the service is marked alive and the
                            // loop is left with the reference and id in step.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                           Logger.DoLog("BoardSide:ProxyBiz.SupportPinList SupportPinList: Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                }
                t.Commit();
                }
            }
        }
        
        /// <summary>
		/// When true, the optimizer will use the custom warpage maximum value instead of a default, when calculating the height limits of the placement head..
        /// </summary>
        [DefaultValue(false)]
		[Documentation("When true, the optimizer will use the custom warpage maximum value instead of a default, when calculating the height limits of the placement head..")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseCustomWarpage
        {
            // Returns the cached flag; it is stored and sent independently of WarpageMaximum.
            get { return _fieldUseCustomWarpage; }
            set
            {
                // Setting false over false, or true over true, returns before any server work.
                if (_fieldUseCustomWarpage.Equals(value)) return;
                using (var t = new TransactionScope(SessionInstance))
                {
                    var i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
										// Only this flag is written. WarpageMaximum is neither
										// read nor changed here, so callers set the two properties
										// in whatever order they choose, each as its own
										// transaction.
										GetChannel().set_UseCustomWarpage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldUseCustomWarpage, PropertyId.BoardSide_UseCustomWarpage, this);
                            _fieldUseCustomWarpage = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:bool UseCustomWarpage: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                }
                t.Commit();
                }
            }
        }

        /// <summary>
		/// Defines a maximum value of the board warpage.
        /// </summary>
		[RangeValue(0, 100)]
        [DefaultValue(2)]
		[Documentation("Defines a maximum value of the board warpage.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double WarpageMaximum
        {
            get { return _fieldWarpageMaximum; }
            // As with InterferingEdgeZ, RangeValue(0, 100) and the default of 2 are attribute
            // metadata only. The setter sends any double, for example 150, straight to
            // set_WarpageMaximum_Long.
            set
            {
                // A value of 2.0 over a held 2.0 returns at once, while 2.0 over 2.0000001 counts
                // as a change and goes through the full transaction.
                if (_fieldWarpageMaximum.Equals(value)) return;
                using (var t = new TransactionScope(SessionInstance))
                {
                    var i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
										// The channel call comes before the field update, so a
										// failed write leaves the previous maximum in place
										// locally.
										GetChannel().set_WarpageMaximum_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldWarpageMaximum, PropertyId.BoardSide_WarpageMaximum, this);
                            _fieldWarpageMaximum = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:double WarpageMaximum: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                }
                t.Commit();
                }
            }
        }
        
        /// <summary>
		/// Switches the component shortage tracking on and off. Shortage tracking is a line feature, which assures that the amount of all components of a board are available in the current setup of the line. Otherwise it is prevented that the production of the board will be started.
        /// </summary>
        [DefaultValue(false)]
		[Documentation("Switches the component shortage tracking on and off. Shortage tracking is a line feature, which assures that the amount of all components of a board are available in the current setup of the line. Otherwise it is prevented that the production of the board will be started.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ComponentShortageTracking
        {
            get { return _fieldComponentShortageTracking; }
            set
            {
                // Only an actual change of the flag opens a transaction.
                if (_fieldComponentShortageTracking.Equals(value)) return;
                using (var t = new TransactionScope(SessionInstance))
                {
                    var i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
										// Sends the new flag for this board side only; no other
										// board side or line object is touched by this setter.
										GetChannel().set_ComponentShortageTracking_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldComponentShortageTracking, PropertyId.BoardSide_ComponentShortageTracking, this);
                            _fieldComponentShortageTracking = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-transport errors are logged under this property name and rethrown to
                        // the caller.
                        Logger.DoLog("BoardSide:bool ComponentShortageTracking: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                }
                t.Commit();
                }
            }
        }
        
        /// <summary>
		/// Switches if a board side is used in a Product Group. The name of the product group is set in the attribute ProductGoupName
        /// </summary>
        [DefaultValue(false)]
		[Documentation("Switches if a board side is used in a Product Group. The name of the product group is set in the attribute ProductGoupName")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool BoardGrouping
        {
            get { return _fieldBoardGrouping; }
            set
            {
                // The early return applies to this flag alone; ProductGroupName is not consulted.
                if (_fieldBoardGrouping.Equals(value)) return;
                using (var t = new TransactionScope(SessionInstance))
                {
                    var i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
										// BoardGrouping and ProductGroupName are separate writes.
										// Switching grouping on here neither sets nor checks a
										// group name.
										GetChannel().set_BoardGrouping_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldBoardGrouping, PropertyId.BoardSide_BoardGrouping, this);
                            _fieldBoardGrouping = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:bool BoardGrouping: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                }
                t.Commit();
                }
            }
        }

        /// <summary>
		/// The attribute determines the product group to which the board side is belonging. All board sides which have the identical value are belonging to the same product group.
        /// </summary>
		[RangeValue(255)]
        [DefaultValue("")]
		[Documentation("The attribute determines the product group to which the board side is belonging. All board sides which have the identical value are belonging to the same product group.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string ProductGroupName
        {
            // Returns the cached string without a server call.
            get { return _fieldProductGroupName; }
            set
            {
                // Calls Equals on the stored string, so the comparison is ordinal and
                // case-sensitive: replacing "Line" with "line" counts as a change and is sent to
                // the server.
                if (_fieldProductGroupName.Equals(value)) return;
                using (var t = new TransactionScope(SessionInstance))
                {
                    var i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
										// RangeValue(255) is not checked here, so a longer name is
										// passed to the server unchanged.
										GetChannel().set_ProductGroupName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldProductGroupName, PropertyId.BoardSide_ProductGroupName, this);
                            _fieldProductGroupName = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:string ProductGroupName: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                }
                t.Commit();
                }
            }
        }

        /// <summary>
		/// The guid links two or more board sides together, which are produced. Used by LED Pairing.
        /// </summary>
		[RangeValue(255)]
        [DefaultValue("")]
		[Documentation("The guid links two or more board sides together, which are produced. Used by LED Pairing.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string GroupGuid
        {
            get { return _fieldGroupGuid; }
            set
            {
                // The value is compared as a plain string and never parsed as a Guid. Two
                // spellings of the same Guid, such as upper and lower case, count as different
                // values.
                if (_fieldGroupGuid.Equals(value)) return;
                using (var t = new TransactionScope(SessionInstance))
                {
                    var i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
										// The text is sent to the server exactly as assigned, with
										// no formatting or validation on the proxy side.
										GetChannel().set_GroupGuid_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldGroupGuid, PropertyId.BoardSide_GroupGuid, this);
                            _fieldGroupGuid = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardSide:string GroupGuid: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                }
                t.Commit();
                }
            }
        }
        
        /// <summary>
		/// Determines the position correction method the station will use to correct the component positions while placing.
        /// </summary>
        [DefaultValue(PositionCorrectionMethod.Undefined)]
		[Documentation("Determines the position correction method the station will use to correct the component positions while placing.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public PositionCorrectionMethod CorrectionMethod
        {
            get { return _fieldCorrectionMethod; }
            set
            {
                // Equals on the enum compares the underlying values, so assigning the member
                // already held returns early.
                if (_fieldCorrectionMethod.Equals(value)) return;
                using (var t = new TransactionScope(SessionInstance))
                {
                    var i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
										// The enum crosses the channel as its int value through
										// the _Int_Long variant, while the field and the rollback
										// record keep the typed enum.
										GetChannel().set_CorrectionMethod_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                            RollbackManager.Set(_fieldCorrectionMethod, PropertyId.BoardSide_CorrectionMethod, this);
                            _fieldCorrectionMethod = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The logged text carries the full type name of the property, which
                        // distinguishes this setter from the others in the log.
                        Logger.DoLog("BoardSide:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                }
                // Like every setter here, this commits inside the using block but after the lock
                // has been released, and is skipped when an exception is rethrown from the loop.
                t.Commit();
                }
            }
        }
        
        /// <summary>
		/// List of assigned process attributes
        /// </summary>
        [CollectionType("ProcessAttribute", CollectionTypeAttribute.PartType.Key, 1,
			ObjectStereotype.Object, PropertyId.ProcessAttributeCollection_Token1)]
        [TypeConverter(typeof (ExpandableObjectConverter))]
		[Documentation("List of assigned process attributes")]
        [PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
        public ListProxy<ProcessAttribute> ProcessAttributes { get { return _fieldProcessAttributes; } }
		#endregion

    }

}
