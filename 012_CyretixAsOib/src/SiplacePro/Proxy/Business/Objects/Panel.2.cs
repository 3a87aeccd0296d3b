/*
 * Exposes a panel's offsets, size, mirroring, ink-spot names, barcode fiducial and rigid-body
 * correction flag by forwarding each access to a remote service channel from GetChannel. Each call
 * names the object by OID_Long, ParentId_Long and ServerObjectId. Every accessor runs the same
 * bounded retry loop on SessionInstance: it probes a dead service with ForceCheckAlive, sends the
 * call, marks the service alive on success, and passes communication and socket failures to
 * ReliableChannelHelper. Setters wrap that loop in a TransactionScope that commits afterwards.
 * Only the two offsets are cached locally and recorded with RollbackManager; the other properties
 * query the server on every read.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using System.Collections;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;

    public sealed partial class Panel : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase
    {
        #region Properties

        #region OffsetX

        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.
        /// </summary>
        [
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-1.7976931348623157E+308, 1.7976931348623157E+308), System.ComponentModel.DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public double OffsetX
        {
            // The getter returns the cached field and makes no server call, so it shows only what
            // this object has stored, not changes made to the server object by other means.
            get
            {
                return _fieldOffsetX;
            }
            
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // either over its counterpart returns here with no server call, no rollback entry
                // and no business-rule hook.
                if (_fieldOffsetX.Equals(value))
                {return;}
                // The scope wraps the whole retry loop. Commit is reached only if no exception
                // escapes the loop; when the catch-all rethrows, the using block disposes the
                // scope without committing.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // The counter starts at 0 and is only ever changed by the helper calls that
                    // take it by ref; the loop body never increments it itself.
                    int numberOfRetryAttempts = default(int);
                    // The loop ends when a successful call breaks out, when the counter reaches
                    // MaxNumberOfRetryAttempts, or when a non-communication exception propagates.
                    // If the maximum is 0 or less the body never runs, nothing is sent, and Commit
                    // and the hook below still run.
                    while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // While the session is initializing the health check is bypassed, so calls
                        // go straight to the channel even if the service is not yet marked alive.
                        if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                        {
                            // No call is attempted in this pass; the helper probes the connection
                            // and may update the counter, and then the loop condition is
                            // re-evaluated.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            // The server is updated first. The rollback entry and the cached field
                            // are written only after this call returns, so a call that throws
                            // leaves both untouched.
                            this.GetChannel().set_OffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
                            // Save Local Rollback value
                            RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetX, this);
                            // The rollback entry above captured the old value, which is still in
                            // the field at that point. Overwriting the field before that call
                            // would record the new value instead.
                            _fieldOffsetX = value;
                            // Marking the service alive after a success lets later accessors on
                            // this session take the direct path instead of probing.
                            SessionInstance.IsServiceAlive = true;
                            // Breaking here is the only way a successful attempt leaves the loop;
                            // without it the value would be sent again on each pass.
                            break;
                        }
                    }catch (System.ServiceModel.CommunicationException commEx) {
                       // Communication failures go to the shared helper with the counter by ref
                       // and are not rethrown here. The loop tries again while the counter is
                       // below the maximum.
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                       // Socket errors get the same retry handling as communication exceptions.
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                    }
                catch (Exception ex) { 
                // Any other exception is logged with the property name and rethrown unchanged.
                // This leaves the loop, skips Commit, and skips OnBusinessRuleCheckSetOffsetX.
                Logger.DoLog("Panel:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                    // Commit also runs when the loop ended by exhausting attempts without a
                    // successful send.
                    transactionScope.Commit();
                }
            // The hook runs after the scope is disposed, only for a value that differed from the
            // cache, and only if no exception escaped.
            OnBusinessRuleCheckSetOffsetX();}}

        #endregion
        #region OffsetY

        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.
        /// </summary>
        [
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-1.7976931348623157E+308, 1.7976931348623157E+308), System.ComponentModel.DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public double OffsetY
        {
            // As with OffsetX, reads come from the local field with no round trip.
            get
            {
                return _fieldOffsetY;
            }
            
            set
            {
                // The same double.Equals rule applies: NaN over NaN, or -0.0 over 0.0, is a no-op.
                if (_fieldOffsetY.Equals(value))
                {return;}
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = default(int);
                    while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            // The send comes before the rollback record and the cache update, in
                            // the same order as OffsetX, so a failed call leaves local state
                            // unchanged.
                            this.GetChannel().set_OffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
                            // Save Local Rollback value
                            RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetY, this);
                            // This must follow the RollbackManager.Set call so that the rollback
                            // entry holds the previous Y value.
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }catch (System.ServiceModel.CommunicationException commEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                    }
                catch (Exception ex) { 
                // The rethrow skips Commit and OnBusinessRuleCheckSetOffsetY.
                Logger.DoLog("Panel:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                    transactionScope.Commit();
                }
            // This is reached after a normal exit from the scope, including an exit after
            // exhausted attempts.
            OnBusinessRuleCheckSetOffsetY();}}

        #endregion
        #region SizeX

        /// <summary>
        /// Specify the panel width
        /// </summary>
        [
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 2000), System.ComponentModel.DefaultValue(25), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the panel width"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double SizeX
        {
            // Unlike the offsets, SizeX has no cache. Each read is a full server round trip
            // through the retry loop.
            get
            {
                // The initial 0 is what the getter returns if attempts run out before a successful
                // call. For example, with MaxNumberOfRetryAttempts of 3 and three failed passes,
                // the caller gets 0 rather than an exception.
                double retVal = 0;
                int numberOfRetryAttempts = default(int);
                while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                    }
                    else
                    {
                        // The channel result is cast to double before it is stored.
                        retVal = (Double)this.GetChannel().get_SizeX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }catch (System.ServiceModel.CommunicationException commEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex) { 
                // Non-communication errors are logged and rethrown, so the caller sees them
                // instead of the fallback 0.
                Logger.DoLog("Panel:double SizeX: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                return retVal;}
            
            // There is no equality short-circuit and no rollback record, so every assignment is
            // sent, even one equal to the current server value. The setter forwards value as given
            // and does not check it against the RangeValue bounds of 0 to 2000.
            set
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = default(int);
                    while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            // Success is reflected only on the server; nothing is cached locally,
                            // and the next read fetches the value again.
                            this.GetChannel().set_SizeX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }catch (System.ServiceModel.CommunicationException commEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                    }
                catch (Exception ex) { 
                Logger.DoLog("Panel:double SizeX: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                    // The commit follows the loop whether it ended by break or by exhausted
                    // attempts.
                    transactionScope.Commit();
                }}}

        #endregion
        #region SizeY

        /// <summary>
        /// Specify the panel height
        /// </summary>
        [
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 2000), System.ComponentModel.DefaultValue(20), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the panel height"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double SizeY
        {
            // This follows the same live-read pattern as SizeX. DefaultValue(20) is attribute
            // metadata only: on exhausted attempts the getter returns the 0 set just below, not
            // 20.
            get
            {
                double retVal = 0;
                int numberOfRetryAttempts = default(int);
                while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                    }
                    else
                    {
                        // Each read goes to the server, so two consecutive reads can differ if the
                        // server value changed in between.
                        retVal = (Double)this.GetChannel().get_SizeY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }catch (System.ServiceModel.CommunicationException commEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex) { 
                Logger.DoLog("Panel:double SizeY: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                return retVal;}
            
            // As with SizeX, there is no equality check, no rollback entry and no business-rule
            // hook.
            set
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = default(int);
                    while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            // The value is sent unchanged to the server.
                            this.GetChannel().set_SizeY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }catch (System.ServiceModel.CommunicationException commEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                    }
                catch (Exception ex) { 
                // An unexpected exception is logged and rethrown, so the scope is disposed without
                // Commit.
                Logger.DoLog("Panel:double SizeY: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                    transactionScope.Commit();
                }}}

        #endregion
        #region Size

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint Size
        {
            // Returns a proxy PolygonPoint that wraps the service's data object, or null when the
            // service returns none.
            get
            {
                // It stays null both when the server reports no size and when attempts are
                // exhausted, so callers cannot tell these cases apart from the result.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint retVal = default(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint);
                int numberOfRetryAttempts = default(int);
                while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                    }
                    else
                    {
                        // The service returns a contract-side PolygonPoint data object, which is
                        // then mapped to the proxy type.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint SizeNi_Local = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint)this.GetChannel().get_SizeNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        if ((null != SizeNi_Local))
                        {
                            // Wraps the data object through ObjectInstanceHelper, passing this
                            // panel as the owner, rather than constructing a new proxy directly.
                            retVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint,PolygonPoint>(this.SessionInstance, SizeNi_Local, this, true);
                        }
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }catch (System.ServiceModel.CommunicationException commEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex) { 
                Logger.DoLog("Panel:ProxyBiz.PolygonPoint Size: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                return retVal;}
            
            set
            {
                // Reading previous goes through the getter above, so every assignment first costs
                // a server round trip and its own retry loop.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint previous = this.Size;
                // The assignment is skipped when previous equals value or both are null. A null
                // value over a non-null previous proceeds unless previous.Equals(null) returns
                // true, and a non-null value over a null previous always proceeds.
                if ((null != previous && previous.Equals(value) || (null == previous && null == value)))
                {return;}
                // The session check runs before the transaction opens, so anything it throws
                // leaves no scope behind.
                this.ValidateObjectSessionInstances(value);
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = default(int);
                    while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            // A non-null point is linked by its OID_Long through the Ref call.
                            // Null is sent through the plain setter as an empty long? to clear the
                            // reference.
                            if ((null != value))
                            {
                                // Only the identifier is sent, not the point's coordinates.
                                this.GetChannel().set_SizeRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                            }
                            else
                            {
                                this.GetChannel().set_Size_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, default(long?));
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }catch (System.ServiceModel.CommunicationException commEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                    }
                catch (Exception ex) { 
                // Logged and rethrown exceptions leave the transaction uncommitted.
                Logger.DoLog("Panel:ProxyBiz.PolygonPoint Size: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                    transactionScope.Commit();
                }}}

        #endregion
        #region Mirrored

        /// <summary>
        /// Specify if the Panel is Mirrored or not.
        /// </summary>
        [
        System.ComponentModel.DefaultValue(false), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify if the Panel is Mirrored or not."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool Mirrored
        {
            // Read from the server on each access; it falls back to false if attempts run out.
            get
            {
                bool retVal = false;
                int numberOfRetryAttempts = default(int);
                while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                    }
                    else
                    {
                        retVal = (System.Boolean)this.GetChannel().get_Mirrored_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }catch (System.ServiceModel.CommunicationException commEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex) { 
                Logger.DoLog("Panel:bool Mirrored: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                return retVal;}
            
            // Every assignment is sent, even when the value matches the server's, because there is
            // no equality check or cache.
            set
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = default(int);
                    while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            // The bool is passed directly, without the cast used by the numeric
                            // setters.
                            this.GetChannel().set_Mirrored_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }catch (System.ServiceModel.CommunicationException commEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                    }
                catch (Exception ex) { 
                Logger.DoLog("Panel:bool Mirrored: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                    // This commits after the loop regardless of whether the send succeeded or
                    // attempts ran out.
                    transactionScope.Commit();
                }}}

        #endregion
        #region InkSpotNameList

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns a static string Array of the available InkSpots for this Panel")]
        public System.Collections.ArrayList InkSpotNameList
        {
            // The list is read-only here: there is no setter, and each access fetches a fresh list
            // from the server.
            get
            {
                // It stays null if attempts are exhausted, so callers should handle null as well
                // as an empty list.
                System.Collections.ArrayList retVal = default(System.Collections.ArrayList);
                int numberOfRetryAttempts = default(int);
                while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                    }
                    else
                    {
                        // The channel result is cast to ArrayList; a result of another type would
                        // throw InvalidCastException, which the catch-all logs and rethrows.
                        retVal = (System.Collections.ArrayList)this.GetChannel().get_InkSpotNameList_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }catch (System.ServiceModel.CommunicationException commEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex) { 
                Logger.DoLog("Panel:System.Collections.ArrayList InkSpotNameList: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                return retVal;}}

        #endregion
        #region BarcodeFiducial

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement BarcodeFiducial
        {
            // This works like Size: the contract-side data object is fetched, and when it is
            // non-null it is wrapped as a proxy FiducialPlacement owned by this panel.
            get
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement retVal = default(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement);
                int numberOfRetryAttempts = default(int);
                while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement BarcodeFiducialNi_Local = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement)this.GetChannel().get_BarcodeFiducialNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        if ((null != BarcodeFiducialNi_Local))
                        {
                            // When the service returns null, retVal stays null and the loop still
                            // counts the call as a success.
                            retVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement,FiducialPlacement>(this.SessionInstance, BarcodeFiducialNi_Local, this, true);
                        }
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }catch (System.ServiceModel.CommunicationException commEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex) { 
                Logger.DoLog("Panel:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                return retVal;}
            
            set
            {
                // The previous value is read live from the server, costing a round trip before any
                // change is sent.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement previous = this.BarcodeFiducial;
                if ((null != previous && previous.Equals(value) || (null == previous && null == value)))
                {return;}
                // The session check on the new value runs outside the transaction and before any
                // server call.
                this.ValidateObjectSessionInstances(value);
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = default(int);
                    while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            if ((null != value))
                            {
                                // Links an existing fiducial by its OID_Long rather than sending
                                // its data.
                                this.GetChannel().set_BarcodeFiducialRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                            }
                            else
                            {
                                // An empty long? clears the barcode fiducial reference on the
                                // server.
                                this.GetChannel().set_BarcodeFiducial_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, default(long?));
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }catch (System.ServiceModel.CommunicationException commEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                    }
                catch (Exception ex) { 
                Logger.DoLog("Panel:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                    transactionScope.Commit();
                }}}

        #endregion
        #region IsRigidBodyPositionCorrection

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool IsRigidBodyPositionCorrection
        {
            // Each read queries the server; false is returned both for a real false and when
            // attempts are exhausted.
            get
            {
                bool retVal = false;
                int numberOfRetryAttempts = default(int);
                while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                    }
                    else
                    {
                        retVal = (System.Boolean)this.GetChannel().get_IsRigidBodyPositionCorrection_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }catch (System.ServiceModel.CommunicationException commEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx) {
                   ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex) { 
                Logger.DoLog("Panel:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                return retVal;}
            
            // This is sent unconditionally, with no equality check, rollback record or local
            // cache.
            set
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = default(int);
                    while ((numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                            // The flag is passed as is; the next read reflects it only if the
                            // server stored it.
                            this.GetChannel().set_IsRigidBodyPositionCorrection_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }catch (System.ServiceModel.CommunicationException commEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                       ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockEx, SessionInstance);
                    }
                catch (Exception ex) { 
                Logger.DoLog("Panel:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, ex);      throw; } }
                    // The commit closes this setter's own scope. Each property assignment commits
                    // separately, so setting several properties is not grouped into one
                    // transaction by this code.
                    transactionScope.Commit();
                }}}

        #endregion

        #endregion
    }
}
