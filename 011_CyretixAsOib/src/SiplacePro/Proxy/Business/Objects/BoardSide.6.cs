/*
 * Exposes a board side as a client-side proxy whose properties read and write their values on a
 * remote service through the channel from GetChannel, addressing the object by OID, ParentId and
 * ServerObjectId. Every remote access runs the same retry loop: when the session marks the service
 * dead and is not initializing, it asks ReliableChannelHelper to re-check the service instead of
 * calling; after a successful call it marks the service alive; communication and socket failures
 * go back to the helper, and anything else is logged and rethrown. Setters wrap that loop in a
 * TransactionScope of the session and commit it once the loop ends. Name and the dual gantry mode
 * are cached in fields and record their previous value with RollbackManager, while the other
 * values are fetched from the service on every read.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using System.Collections;
    using System.Net.Sockets;
    using System.ServiceModel;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    /// <span><i>Use</i>: Setting and retrieving general parameters for panel or sub-panel sides</span></p><p> During production, both sides of a panel or sub-panel can receive components. The assignment between
    /// components and panel sides is automatic according to the z-direction (negative z-direction: bottom, and positive z-direction: top).
    ///  </p><p>A code for the bar code reader, to identify a particular board, can be programmed. The position of the inkspot 
    /// can be programmed to identify bad modules (panels or sub-panels) and skip them during production. 
    /// The actually available inkspots are the passive inkspots. Refer to the InkSpotNameList for a list of inkspot identifiers.</p>
    /// <p>It has to be noted that the BoardSide data object is only used as a parameter in the production area configuration.
    /// If PCB production is turned off, there are no objects which contain data of <tt>BoardSide(s)</tt>, The data is purely located in 
    /// the ProductionAreaConfiguration.</p>
    ///
    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        ///<summary>
        ///List of vacuum tools, where one of those has to be used in each production area where the board side is produced.
        ///</summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("VacuumToolSettings", CollectionTypeAttribute.PartType.Value, new int[]{1}, ObjectStereotype.Object)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        [Documentation("List of vacuum tools, where one of those has to be used in each production area where the board side is produced.")]
        public ListProxy<VacuumToolSettings> VacuumToolList
        {
            // Returns the field as held, with no service call and no retry loop, so reading this
            // property never fails on communication problems.
            get { return _fieldVacuumToolList; }
        }

        ///<summary>
        ///Determines how the dual gantry alignment has to be done.
        ///</summary>
        [DefaultValue(ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode.Default)]
        [Model(true)]
        [Documentation("Determines how the dual gantry alignment has to be done.")]
        public ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode
        {

            // Reads only the cached field and never contacts the service, so the result is
            // whatever the field was last assigned, normally by a successful set below.
            get
            {
                return _fieldDualGantryAlignmentPositionCorrectionMode;
            }

            set
            {
                // An unchanged value returns before any transaction is opened, so assigning the
                // current mode costs no round trip and adds no rollback entry.
                if (_fieldDualGantryAlignmentPositionCorrectionMode.Equals(value))
                {
                    return;
                }
                // Wrap code in transaction scope
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    // The loop header never advances i. Only ForceCheckAlive and
                    // HandleCommunicationError receive it by ref, so those helpers decide how
                    // attempts are counted and when the loop stops; a successful call leaves
                    // through break.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // While the service is marked dead outside initialization, the channel
                            // call is skipped entirely; continue re-tests the loop condition with
                            // whatever value the helper left in i.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The enum travels as its int value; BoardSideType below performs the
                            // matching cast from int back to an enum on the reading side.
                            GetChannel().set_DualGantryAlignmentPositionCorrectionMode_Int(OID, ParentId, ServerObjectId, (int) value);
                            // RollbackManager gets the old value only after the server call
                            // returned and before the field is overwritten. A failed call
                            // therefore leaves both the field and the rollback record untouched,
                            // and a successful one records exactly the value to restore.
                            RollbackManager.Set(_fieldDualGantryAlignmentPositionCorrectionMode, PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode, this);
                            _fieldDualGantryAlignmentPositionCorrectionMode = value;
                            // A completed call shows the service is reachable, so the flag is set
                            // back to true and later accesses skip the alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ex)
                        {
                            // Communication failures are not rethrown here; the helper receives i
                            // by ref and, as long as the loop condition still holds, the same call
                            // is attempted again.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            // Socket errors are passed to the same helper with the same counter,
                            // so they count against the same attempt limit as communication
                            // failures.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(Exception exceptionThrown)
                        {
                            // Any other exception is logged with the property signature and
                            // rethrown unchanged; leaving the using block this way disposes the
                            // scope without reaching Commit.
                            Logger.DoLog("BoardSide:ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                            throw;
                        }
                    }
                    // Commit runs once the loop is left, either by the break after a successful
                    // call or by the loop condition turning false.
                    ts.Commit();
                }
            }

        }

        ///<summary>
        ///Specify if the Board is Mirrored or not.
        ///</summary>
        [DefaultValue(false)]
        [Model(false)]
        [Documentation("Specify if the Board is Mirrored or not.")]
        public bool Mirrored
        {

            // This value has no backing field: each read is a service round trip through the retry
            // loop, so reading it twice means two calls.
            get
            {
                // False is the result if the loop ends without a successful call, because
                // returnValue is only replaced after get_Mirrored returns.
                bool returnValue = false;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        returnValue = GetChannel().get_Mirrored(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception exceptionThrown)
                    {
                        Logger.DoLog("BoardSide:bool Mirrored: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                        throw;
                    }
                }
                return returnValue;
            }

            // No equality check precedes the call, so every assignment, even of the current value,
            // opens a transaction and reaches the service; nothing is recorded with
            // RollbackManager and no local state changes.
            set
            {
                // Wrap code in transaction scope
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The bool is sent as given; the getter above reads it back from the
                            // service, so the new value is only visible after this call succeeded.
                            GetChannel().set_Mirrored(OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(Exception exceptionThrown)
                        {
                            Logger.DoLog("BoardSide:bool Mirrored: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }

        }

        ///<summary>
        ///Returns a static string Array of the available InkSpots for this Panel
        ///</summary>
        [Model(false)]
        [Documentation("Returns a static string Array of the available InkSpots for this Panel")]
        public ArrayList InkSpotNameList
        {

            // The property has no setter here; the list comes from the service on every read, and
            // null stays the result if the loop ends without a successful call.
            get
            {
                ArrayList returnValue = null;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // Each read calls the service again, so code that needs the list several
                        // times should keep the returned reference rather than reading the
                        // property repeatedly.
                        returnValue = GetChannel().get_InkSpotNameList(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception exceptionThrown)
                    {
                        Logger.DoLog("BoardSide:System.Collections.ArrayList InkSpotNameList: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                        throw;
                    }
                }
                return returnValue;
            }

        }

        /// <summary>
        /// Inkspot name kept only on the service: the getter fetches it on each access and the
        /// setter sends every assignment without comparing it to the current value.
        /// </summary>
        [Model(false)]
        public string InkSpotName
        {

            get
            {
                // Null is returned if the loop ends without a successful call, which cannot be
                // told apart from a name the service reports as null.
                string returnValue = null;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        returnValue = GetChannel().get_InkSpotName(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception exceptionThrown)
                    {
                        Logger.DoLog("BoardSide:string InkSpotName: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                        throw;
                    }
                }
                return returnValue;
            }

            // No check against InkSpotNameList is made before sending; the string, including null
            // or empty, goes to the channel as given.
            set
            {
                // Wrap code in transaction scope
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // Unlike Name, a successful call updates no field and leaves no
                            // rollback entry; the transaction scope is the only local bookkeeping.
                            GetChannel().set_InkSpotName(OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(Exception exceptionThrown)
                        {
                            Logger.DoLog("BoardSide:string InkSpotName: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }

        }

        /// <summary>
        /// Reference to a FiducialPlacement held on the service. The getter receives a data object
        /// and maps it to a proxy; the setter sends only the OID of the chosen proxy, or null to
        /// clear the reference.
        /// </summary>
        [Model(false)]
        public FiducialPlacement InkSpot
        {

            get
            {
                FiducialPlacement returnValue = null;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // The Ni call returns a data object rather than a proxy; a null result
                        // leaves returnValue null, which callers see as no inkspot set.
                        DataObjects.FiducialPlacement dtoObject = GetChannel().get_InkSpotNi(OID, ParentId, ServerObjectId);
                        if(dtoObject != null)
                        {
                            // GetOrCreateNonserver maps the data object to a FiducialPlacement
                            // proxy, passing the session, the data object, this board side and
                            // true.
                            returnValue = ObjectInstanceHelper.GetOrCreateNonserver<DataObjects.FiducialPlacement, FiducialPlacement>(SessionInstance, dtoObject, this, true);
                        }
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception exceptionThrown)
                    {
                        Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                        throw;
                    }
                }
                return returnValue;
            }

            set
            {
                // Reading the current value goes through the getter, so every assignment costs one
                // extra round trip, with its own retry loop, before the transaction is opened.
                FiducialPlacement oldValue = InkSpot;
                // Equal values and the both-null case return early. A null current value with a
                // non-null new one, or the reverse, goes on to the service; for example, clearing
                // an inkspot that is already cleared sends nothing.
                if((oldValue != null && oldValue.Equals(value)) || (oldValue == null && value == null))
                {
                    return;
                }
                // The new value is checked by ValidateObjectSessionInstances before any
                // transaction or channel call, so a failure there leaves the service untouched.
                ValidateObjectSessionInstances(value);
                // Wrap code in transaction scope
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // A proxy is sent by its OID through the Ref call, so only the
                            // reference crosses the channel; null has no OID and goes through the
                            // plain setter instead.
                            if (value != null)
                            {
                                GetChannel().set_InkSpotRef(OID, ParentId, ServerObjectId, value.OID);
                            }
                            else
                            {
                                // The plain setter is called with null only; this branch is the
                                // one way to clear the reference through this property.
                                GetChannel().set_InkSpot(OID, ParentId, ServerObjectId, null);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(Exception exceptionThrown)
                        {
                            Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                            throw;
                        }
                    }
                    // The transaction is committed after the loop, whichever way it ended; an
                    // exception other than communication or socket errors skips this line.
                    ts.Commit();
                }
            }

        }

        /// <summary>
        /// Read-only value delivered by the service as an int and cast to the enum; Undefined is
        /// returned when the loop ends without a successful call.
        /// </summary>
        [Model(false)]
        public ProxyBizTypes.BoardSide BoardSideType
        {

            get
            {
                ProxyBizTypes.BoardSide returnValue = ProxyBizTypes.BoardSide.Undefined;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // The cast does not check the int, so a number that matches no named
                        // member still yields an enum value carrying that number.
                        returnValue = (ProxyBizTypes.BoardSide) GetChannel().get_BoardSideType_Int(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception exceptionThrown)
                    {
                        Logger.DoLog("BoardSide:ProxyBizTypes.BoardSide BoardSideType: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                        throw;
                    }
                }
                return returnValue;
            }

        }

        /// <summary>
        /// Read-only count fetched from the service on each access; 0 is also the result when the
        /// loop ends without a successful call.
        /// </summary>
        [Model(false)]
        public int SubPanelCount
        {

            get
            {
                int returnValue = 0;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // No value is cached, so the count reflects the service state at the
                        // moment of each read.
                        returnValue = GetChannel().get_SubPanelCount(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception exceptionThrown)
                    {
                        Logger.DoLog("BoardSide:int SubPanelCount: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                        throw;
                    }
                }
                return returnValue;
            }

        }

        ///<summary>
        ///Name string of the board side. Required for backward-compatibility with the Line Computer.
        ///</summary>
        [DefaultValue("")]
        [RangeValue(50)]
        [Model(true)]
        [Documentation("Name string of the board side. Required for backward-compatibility with the Line Computer.")]
        public string Name
        {

            // Returns the cached field without a service call, so it stays readable even when the
            // service is unreachable.
            get
            {
                return _fieldName;
            }

            set
            {
                // The comparison is against the cached field. A null value never equals a string
                // here, so assigning null goes to the server unless the field is already null.
                if (string.Equals(_fieldName, value))
                {
                    return;
                }
                // Wrap code in transaction scope
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    // Same order as the dual gantry mode setter: server call first, then the
                    // rollback entry with the old name, then the field update.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The string is sent as given; no check based on the RangeValue
                            // attribute is made here before the call.
                            GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
                            // The old name goes to RollbackManager only after the server accepted
                            // the new one, so the recorded value matches what was replaced.
                            RollbackManager.Set(_fieldName, PropertyId.BoardSide_Name, this);
                            _fieldName = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(Exception exceptionThrown)
                        {
                            Logger.DoLog("BoardSide:string Name: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }

        }

        /// <summary>
        /// Second FiducialPlacement reference on the service, handled like InkSpot: a data object
        /// mapped to a proxy on read, an OID or null sent on write.
        /// </summary>
        [Model(false)]
        public FiducialPlacement BarcodeFiducial
        {

            get
            {
                FiducialPlacement returnValue = null;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // A null data object means no reference is set and leaves returnValue
                        // null; otherwise the data object is mapped to a proxy below.
                        DataObjects.FiducialPlacement dtoObject = GetChannel().get_BarcodeFiducialNi(OID, ParentId, ServerObjectId);
                        if(dtoObject != null)
                        {
                            // The same mapping call as for InkSpot, with this board side and true
                            // passed along with the session and the data object.
                            returnValue = ObjectInstanceHelper.GetOrCreateNonserver<DataObjects.FiducialPlacement, FiducialPlacement>(SessionInstance, dtoObject, this, true);
                        }
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception exceptionThrown)
                    {
                        Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                        throw;
                    }
                }
                return returnValue;
            }

            set
            {
                // The current reference is read through the getter, costing a full round trip
                // before the comparison and before any transaction exists.
                FiducialPlacement oldValue = BarcodeFiducial;
                // Example: old reference A and new value A return here; old A and new null, or old
                // null and new B, continue to the service.
                if((oldValue != null && oldValue.Equals(value)) || (oldValue == null && value == null))
                {
                    return;
                }
                // Validation runs before the transaction, so a rejected value opens no scope and
                // sends nothing.
                ValidateObjectSessionInstances(value);
                // Wrap code in transaction scope
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // Non-null values are sent by OID through the Ref call; null goes
                            // through the plain setter, matching the InkSpot setter.
                            if (value != null)
                            {
                                GetChannel().set_BarcodeFiducialRef(OID, ParentId, ServerObjectId, value.OID);
                            }
                            else
                            {
                                GetChannel().set_BarcodeFiducial(OID, ParentId, ServerObjectId, null);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(Exception exceptionThrown)
                        {
                            Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                            throw;
                        }
                    }
                    // Commit follows the loop whether it ended through break or through the loop
                    // condition.
                    ts.Commit();
                }
            }

        }

        /// <summary>
        /// Read-only count fetched anew from the service on each read; 0 is also the result when
        /// the loop ends without a successful call.
        /// </summary>
        [Model(false)]
        public int TotalPanelCount
        {

            get
            {
                int returnValue = 0;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // Nothing here relates this count to SubPanelCount; each comes from its
                        // own channel call.
                        returnValue = GetChannel().get_TotalPanelCount(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception exceptionThrown)
                    {
                        Logger.DoLog("BoardSide:int TotalPanelCount: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                        throw;
                    }
                }
                return returnValue;
            }

        }

        /// <summary>
        /// Flag stored only on the service: the getter fetches it each time and the setter sends
        /// every assignment, even an unchanged one, inside a transaction.
        /// </summary>
        [Model(false)]
        public bool IsRigidBodyPositionCorrection
        {

            get
            {
                // False is returned if the loop ends without a successful call, the same as when
                // the service reports false.
                bool returnValue = false;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        returnValue = GetChannel().get_IsRigidBodyPositionCorrection(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception exceptionThrown)
                    {
                        Logger.DoLog("BoardSide:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                        throw;
                    }
                }
                return returnValue;
            }
        
            set
            {
                // Wrap code in transaction scope
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The bool goes to the service as given; no field is updated and
                            // RollbackManager is not called, so any undo of this value cannot come
                            // from this class.
                            GetChannel().set_IsRigidBodyPositionCorrection(OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(Exception exceptionThrown)
                        {
                            Logger.DoLog("BoardSide:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, exceptionThrown);
                            throw;
                        }
                    }
                    // The scope is committed once the loop is left; an unexpected exception
                    // rethrown above disposes it without commit.
                    ts.Commit();
                }
            }
        
        }
    }
}
