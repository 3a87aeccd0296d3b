/*
 * Exposes the properties of one board side through a remote channel. Each accessor locks
 * LockObject and loops up to SessionInstance.MaxNumberOfRetryAttempts, calling GetChannel() with
 * OID_Long, ParentId_Long and ServerObjectId to read or write one value on the server.
 * Communication and socket failures go to ReliableChannelHelper, which can change the shared retry
 * count; any other exception is logged and rethrown. Setters wrap the write in a TransactionScope
 * on the same session and commit after the loop. Only Name and PlacementList keep local state (a
 * cached name, and a cached coupler id with its resolved object), and both record the old value
 * with RollbackManager after the server write succeeds.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using ContractFiducialPlacement = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Represents one side of a board.
    /// </summary>
    public sealed partial class BoardSide : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// Ink spot fiducial, null if none.
        /// </summary>
        /// <value>
        /// The ink spot.
        /// </value>
        [Model(false)]
        public FiducialPlacement InkSpot
        {
            // Every read goes to the server and nothing is cached on this object, so the setter's
            // check for an unchanged value also costs a round trip.
            get
            {
                // The scope sits in a using block, so it is disposed when the getter leaves,
                // whether it returns or throws.
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialPlacement InkSpot"))
                {
                    // Stays null when the server reports no ink spot, and also when every attempt
                    // fails with a communication or socket error.
                    FiducialPlacement retVal = null;
                    // Passed by ref to ReliableChannelHelper, so both helpers can raise it. The
                    // loop stops as soon as the count reaches the maximum: with a maximum of 3, it
                    // stops at 3 however the count got there.
                    int retryCount = 0;

                    // Holding LockObject for the whole loop serializes this accessor with every
                    // other accessor of this object, including any time spent inside the retry
                    // helpers.
                    lock (LockObject)
                    {
                        // The loop ends in one of three ways: a break after a successful call, a
                        // rethrown exception, or retryCount reaching the maximum.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked dead and is not initializing, no
                                // channel call is made. During initialization, calls go ahead even
                                // without the alive flag.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // retryCount goes by ref, so checking whether the service is
                                    // alive can use up attempts.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    // continue tests the loop bound with the updated count before
                                    // the alive flag is checked again.
                                    continue;
                                }

                                // Returns contract data, not a proxy object; null here means the
                                // side has no ink spot fiducial.
                                ContractFiducialPlacement data = GetChannel().get_InkSpotNi_Long(OID_Long, ParentId_Long, ServerObjectId);

                                if (data != null)
                                {
                                    // Turns the contract data into the proxy FiducialPlacement,
                                    // passing this board side as its parent.
                                    retVal = ObjectInstanceHelper.GetOrCreateNonserver<ContractFiducialPlacement, FiducialPlacement>(SessionInstance, data, this, true);
                                }

                                // Marking the session alive lets later calls on any object of this
                                // session skip the alive check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // Communication failures are not rethrown here; the helper takes
                                // them, and the loop tries again if the count still allows it.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Socket errors take the same path as communication errors and
                                // count against the same budget.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                // Any other exception ends the loop at once; after logging, throw;
                                // rethrows it with its original stack trace.
                                Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Returned after the lock is released; retVal is a local, so no shared state
                    // is read outside the lock.
                    return retVal;
                }
            }
            // Reads the current value from the server, writes only on a change, and sends a
            // non-null fiducial by its OID rather than as data.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialPlacement InkSpot"))
                {
                    // Going through the getter costs one server round trip with its own retry
                    // loop. That happens before this setter takes the lock for the write.
                    FiducialPlacement currentValue = InkSpot;

                    // Equality uses FiducialPlacement.Equals on the current object. Two nulls also
                    // count as unchanged, so clearing an empty ink spot makes no server call and
                    // opens no transaction.
                    if ((currentValue != null && currentValue.Equals(value)) || (currentValue == null && value == null))
                    {
                        return;
                    }

                    // Runs before the transaction opens, so if it throws, no transaction is left
                    // to dispose.
                    ValidateObjectSessionInstances(value);

                    // If an exception escapes the loop, Commit is skipped and the scope is only
                    // disposed.
                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        // A fresh count for the write, separate from the one the getter used for
                        // the comparison above.
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    if (value != null)
                                    {
                                        // A non-null value travels only as its OID_Long, which
                                        // links the existing fiducial instead of sending its data.
                                        GetChannel().set_InkSpotRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    }
                                    else
                                    {
                                        // Clearing uses the non-reference call with a null payload
                                        // instead of an OID.
                                        GetChannel().set_InkSpot_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    }

                                    // Set only after the channel call returned without an
                                    // exception.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // Reached after a successful write, and also after the loop runs out of
                        // attempts, since a used-up count leaves the loop without an exception.
                        t.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Gets the type of the PCB board side.
        /// The boardside is either B1 or B2.
        /// </summary>
        /// <value>
        /// The type of the board side.
        /// </value>
        [Model(false)]
        public Business.Types.BoardSide BoardSideType
        {
            // Without a session, the server is never contacted and Undefined is returned.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.BoardSide BoardSideType"))
                {
                    // Undefined is also what callers get when all attempts fail, the same as when
                    // there is no session.
                    Business.Types.BoardSide retVal = Business.Types.BoardSide.Undefined;
                    int retryCount = 0;

                    // The null check guards the loop condition, which dereferences
                    // SessionInstance.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The int from the channel is cast without a range check, so a
                                    // number with no named member still becomes a BoardSide value:
                                    // 7 stays 7.
                                    retVal = (Business.Types.BoardSide)GetChannel().get_BoardSideType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BoardSide:ProxyBizTypes.BoardSide BoardSideType: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                    }
                    return retVal;
                }
            }
        }
        /// <summary>
        /// SubPanelCount
        /// </summary>
        /// <value>
        /// The sub panel count.
        /// </value>
        [Model(false)]
        public int SubPanelCount
        {
            // Read from the server on every access. It returns 0 when there is no session or when
            // all attempts fail, which callers cannot tell apart from a real count of 0.
            get
            {
                using (new Log4NetRuntimeContextScope("get_int SubPanelCount"))
                {
                    // Default returned for a missing session or a used-up retry budget.
                    int retVal = 0;
                    int retryCount = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The count is passed through exactly as the channel returns
                                    // it, with no range check in the proxy.
                                    retVal = GetChannel().get_SubPanelCount_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BoardSide:int SubPanelCount: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                    }
                    return retVal;
                }
            }
        }
        /// <summary>
        /// Name string of the board side. Required for backward-compatibility with the Line Computer.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [RangeValue(50)]
        [DefaultValue("")]
        [Model(true)]
        [Documentation("Name string of the board side. Required for backward-compatibility with the Line Computer.")]
        public string Name
        {
            // Returns the cached field without a server call or lock, unlike the other getters, so
            // it never fails over communication errors.
            get
            {
                return _fieldName;
            }   
            set
            {
                // Writes to the server first and then updates the cache, so the cached name only
                // ever holds a value the server accepted.
                using (new Log4NetRuntimeContextScope("set_string Name"))
                {
                    // Assigning null is compared by value and is only skipped when the cached
                    // name already matches, including a cached null.
                    if (string.Equals(_fieldName, value))
                    {
                        return;
                    }

                    // No ValidateObjectSessionInstances call here, because a string carries no
                    // session to check.
                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The server write comes first; if it throws, the cached name
                                    // and the rollback record stay untouched.
                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Records the old name before the field is overwritten;
                                    // swapping this line with the next one would record the new
                                    // name instead.
                                    RollbackManager.Set(_fieldName, PropertyId.BoardSide_Name, this);

                                    // Setting "B" over "A" stores "A" for rollback, then caches
                                    // "B".
                                    _fieldName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BoardSide:string Name: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // Commits both after a successful write and after the retry budget runs
                        // out; in the second case the cached name is unchanged.
                        t.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Barcode fiducial, null if none.
        /// </summary>
        /// <value>
        /// The barcode fiducial.
        /// </value>
        [Model(false)]
        public FiducialPlacement BarcodeFiducial
        {
            // Same flow as InkSpot, but with the barcode channel call; null when the server has no
            // barcode fiducial or all attempts fail.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialPlacement BarcodeFiducial"))
                {
                    FiducialPlacement retVal = null;
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // Contract data again; null means no barcode fiducial is linked.
                                ContractFiducialPlacement data = GetChannel().get_BarcodeFiducialNi_Long(OID_Long, ParentId_Long, ServerObjectId);

                                if (data != null)
                                {
                                    // Converted into a proxy object with this board side as its
                                    // parent, as for the ink spot.
                                    retVal = ObjectInstanceHelper.GetOrCreateNonserver<ContractFiducialPlacement, FiducialPlacement>(SessionInstance, data, this, true);
                                }

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    return retVal;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialPlacement BarcodeFiducial"))
                {
                    // Fetches the current value through the getter, costing a full server read
                    // before the write.
                    FiducialPlacement currentValue = BarcodeFiducial;

                    // Unchanged values, including null over null, return here before any
                    // transaction opens.
                    if ((currentValue != null && currentValue.Equals(value)) || (currentValue == null && value == null))
                    {
                        return;
                    }

                    // Checked before the transaction opens, so a rejected value leaves no
                    // transaction open.
                    ValidateObjectSessionInstances(value);

                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    if (value != null)
                                    {
                                        // Links the existing fiducial by its OID_Long only.
                                        GetChannel().set_BarcodeFiducialRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    }
                                    else
                                    {
                                        // Clearing sends null through the non-reference call.
                                        GetChannel().set_BarcodeFiducial_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    }

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // Commits after the loop, whether the write succeeded or the attempts were
                        // used up.
                        t.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Returns the total amount of panels (boards) that results from multiplying the SubpanelCount by the PanelCount property of the Panel(s).
        /// </summary>
        /// <value>
        /// The total panel count.
        /// </value>
        [Model(false)]
        public int TotalPanelCount
        {
            // The value is taken from the channel as is; no multiplication happens in this proxy,
            // and no session or failed attempts give 0.
            get
            {
                using (new Log4NetRuntimeContextScope("get_int TotalPanelCount"))
                {
                    int retVal = 0;
                    int retryCount = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // A single channel call returns the total; sub panel count and
                                    // panel count are not read separately here.
                                    retVal = GetChannel().get_TotalPanelCount_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BoardSide:int TotalPanelCount: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                    }
                    return retVal;
                }
            }
        }

        /// <summary>
        /// A Placement list contains all the necessary component placement data to place components on a board (via board sides and panels).
        /// Use this type of link to maintain a live connection to a placement list.
        /// </summary>
        /// <value>
        /// The placement list.
        /// </value>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [PropertyStereoType(PropertyType.Coupler)]
        [Model(true)]
        [Documentation("A Placement list contains all the necessary component placement data to place components on a board (via board sides and panels).  Use this type of link to maintain a live connection to a placement list.")]
        public PlacementList PlacementList
        {
            // Resolves lazily: the coupler id is held in _fieldPlacementListId and is turned into
            // an object only on first read, then cached.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.PlacementList PlacementList"))
                {
                    try
                    {
                        // Resolution runs only while the cache is empty and an id is loaded. After
                        // that, the cached object is returned without a lookup and without taking
                        // the lock.
                        if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                        {
                            // Finds or builds the PlacementList for the stored coupler id within
                            // this session.
                            _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                        }

                        // null when no id is loaded.
                        return _fieldPlacementList;
                    }
                    catch (Exception exception)
                    {
                        // There is no retry loop in this getter, so every exception, communication
                        // errors included, is logged and rethrown.
                        Logger.DoLog("BoardSide:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
            // Updates the server, the stored id, the rollback record and the cache, in that order,
            // inside one transaction.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.PlacementList PlacementList"))
                {
                    // Skips the write when the cached object equals value, or when no id is loaded
                    // and value is null. If an id is loaded but was never resolved, the cache is
                    // null and the write happens even for the same list.
                    if ((_fieldPlacementList != null && _fieldPlacementList.Equals(value)) || (!_fieldPlacementListId.IsLoaded && value == null))
                    {
                        return;
                    }

                    // Checked before the transaction opens, so a rejected value leaves no
                    // transaction behind.
                    ValidateObjectSessionInstances(value);

                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    if (value != null)
                                    {
                                        // The server call comes first; if it throws, neither the
                                        // id, the rollback record nor the cache changes.
                                        GetChannel().set_PlacementListRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        // The id is updated along with the cache so the lazy
                                        // getter stays consistent with the object.
                                        _fieldPlacementListId.SetOID(value.OID_Long, SessionInstance);
                                        // Records the old cached object before it is replaced;
                                        // that object is null when the getter never resolved it.
                                        RollbackManager.Set(_fieldPlacementList, PropertyId.BoardSide_PlacementListRef, this);
                                        _fieldPlacementList = value;
                                    }
                                    else
                                    {
                                        // Clearing the link uses the non-reference call with a
                                        // null payload.
                                        GetChannel().set_PlacementList_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        // 0 is stored as the id when the link is cleared.
                                        _fieldPlacementListId.SetOID(0, SessionInstance);
                                        // As with a non-null value, the previous cached object is
                                        // recorded before the cache is emptied.
                                        RollbackManager.Set(_fieldPlacementList, PropertyId.BoardSide_PlacementListRef, this);
                                        _fieldPlacementList = null;
                                    }

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BoardSide:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        t.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// IsBoardSideHeavy
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is board side heavy; otherwise, <c>false</c>.
        /// </value>
        [Model(false)]
        public bool IsBoardSideHeavy
        {
            // Read from the server on each access; false when there is no session or all attempts
            // fail.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool IsBoardSideHeavy"))
                {
                    bool retVal = false;
                    int retryCount = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // Passed straight through from the channel.
                                    retVal = GetChannel().get_IsBoardSideHeavy_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BoardSide:bool IsBoardSideHeavy: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                    }
                    return retVal;
                }
            }
            // Unlike the other setters, there is no check for an unchanged value, so every
            // assignment opens a transaction and calls the server.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IsBoardSideHeavy"))
                {
                    // No ValidateObjectSessionInstances call, because a bool carries no session.
                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // No local field is updated and nothing is recorded with
                                    // RollbackManager, so the next read comes from the server
                                    // again.
                                    GetChannel().set_IsBoardSideHeavy_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("BoardSide:bool IsBoardSideHeavy: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // Commits after the loop, whether the write succeeded or the retry budget
                        // was used up.
                        t.Commit();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Reads a flag from the server with the same retry loop as the properties, returning false
        /// when the attempts run out.
        /// </summary>
        public bool IsLeftCoordSys()
        {
            using (new Log4NetRuntimeContextScope("IsLeftCoordSys_Long"))
            {
                bool retVal = false;
                // The outer try sits around the lock, so any non-communication exception is logged
                // once, after the lock is released, and then rethrown.
                try
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        // SessionInstance is not checked for null before this loop, unlike the
                        // count getters.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // Passes the same three identifiers as every other call in this
                                // class.
                                retVal = GetChannel().IsLeftCoordSys_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // Only these two exception types are handled per attempt; any
                                // other one leaves the loop and reaches the outer catch.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                        }
                    }
                    // Returning inside the try still releases the lock before the caller gets the
                    // value.
                    return retVal;
                }
                catch (Exception exception)
                {
                    // The log text names the method, so errors here can be told apart from the
                    // property accessors.
                    Logger.DoLog("BoardSide.IsLeftCoordSys(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
    }
}
