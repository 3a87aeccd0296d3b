/*
 * Exposes a panel's offsets, size, mirroring flag, ink spot names, barcode fiducial and rigid-body
 * correction flag as properties whose values live on a remote service reached through
 * GetChannel(). Each accessor follows one pattern. It takes LockObject and loops while the attempt
 * counter is below SessionInstance.MaxNumberOfRetryAttempts. When the service is marked down, it
 * asks for a liveness check; otherwise it makes one remote call, marks the service alive and
 * breaks. Communication and socket errors go to ReliableChannelHelper with the counter passed by
 * reference, and any other exception is logged and rethrown. Setters run the loop inside a session
 * TransactionScope and commit after the lock is released; only OffsetX and OffsetY keep a local
 * copy, record a rollback value and run a business-rule hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region using directives
    using System;
    using System.Collections;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Contracts.Data;
    
    #endregion
    
    // *** NON-SERVER *** Object type!

    public sealed partial class Panel : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        #region Operations

        // Offset X vector relative to the parent object.
        // In Millimeters.
        [RangeValue(Double.MinValue, Double.MaxValue)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine."
            + "Default: 0.0 mm.")]
        [Model(storable: true)]
        public double OffsetX
        {
            // Reads the cached field only, with no remote call and no lock; the setter below
            // changes the field only after the service has accepted the new value.
            get
            {
                return _fieldOffsetX;                
            }
            set
            {
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. So setting
                // 1.5 over a cached 1.5, or -0.0 over 0.0, returns here with no transaction,
                // remote call, rollback entry or business-rule check.
                if (_fieldOffsetX.Equals(value)) return; 
                
                // Check if the object is part of an ObjectCollection. If true a transaction must be started.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    #region set_OffsetX
                    // Attempt counter for the retry loop. The loop body never increments it
                    // itself; only ForceCheckAlive and HandleCommunicationError receive it by
                    // reference, so a run of failures ends the loop only through those helpers.
                    int i = 0;
                    // The lock is held for the whole retry sequence. Other accessors on this
                    // object that use LockObject wait until the write succeeds, the attempts run
                    // out, or an exception escapes.
                    lock (LockObject)
                    {
                        // If the counter reaches the limit without a successful call, the loop
                        // ends without a break. The field then keeps its old value and no rollback
                        // entry is made, yet the transaction below still commits and the
                        // business-rule hook still runs.
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the service is marked down and the session is not
                                // initializing, no remote call is made in this pass; the helper is
                                // asked to check liveness and the loop goes round again. During
                                // initialization the call is attempted even if the service is
                                // marked down.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // The remote write comes first, and the steps after it run
                                    // only if it returns without throwing, so a failed call leaves
                                    // neither a rollback entry nor a changed field. The panel is
                                    // addressed by its own id, its parent id and ServerObjectId
                                    // together.
                                    GetChannel().set_OffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
                                    
                                    // Records the still-unchanged old value under
                                    // PropertyId.Panel_OffsetX before the field is overwritten;
                                    // swapping this line with the assignment below would record
                                    // the new value instead.
                                    RollbackManager.Set(_fieldOffsetX, PropertyId.Panel_OffsetX, this);
                                    
                                    // The cache is updated only after the remote write and the
                                    // rollback record, so it holds the value the service accepted.
                                    _fieldOffsetX = value;

                                    // A successful call marks the session's service as alive, so
                                    // later accessors go straight to the remote-call branch
                                    // instead of the liveness check.
                                    SessionInstance.IsServiceAlive = true;
                                    
                                    // Leaves the retry loop after the single successful write;
                                    // without it the same value would be sent again until the
                                    // counter ran out.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                // Any exception other than the two communication types is not
                                // retried. It is logged and rethrown with its original stack,
                                // which exits the loop, releases the lock and disposes the
                                // transaction without reaching Commit.
                                Logger.DoLog("Panel:double OffsetX: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                    #endregion
                    // Commit the transaction if necessary
                    transaction.Commit();                    
                }

                // Runs after the transaction is committed and disposed, outside the lock. It is
                // skipped only by the early return on an equal value or by an exception.
                OnBusinessRuleCheckSetOffsetX();
            }
        }

        // Offset Y vector relative to the parent object.
        // In Millimeters.
        [RangeValue(Double.MinValue, Double.MaxValue)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine."
            + "Default: 0.0 mm.")]
        [Model(storable: true)]
        public double OffsetY
        {
            get
            {
                // Same cached read as OffsetX: no lock and no remote call.
                return _fieldOffsetY;                
            }
            set
            {
                // Same Double.Equals short-circuit as OffsetX; setting 12.0 over a cached 12.0
                // does nothing at all.
                if (_fieldOffsetY.Equals(value)) return; 
                
                // Check if the object is part of an ObjectCollection. If true a transaction must be started.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    #region set_OffsetY
                    // A fresh counter for each assignment, so attempts used by an earlier write do
                    // not carry over.
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The liveness branch uses the same rule as OffsetX: the call is
                                // skipped only when the service is marked down outside
                                // initialization.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // On a communication or socket failure the catch blocks below
                                    // run, and the next pass sends the same value again.
                                    GetChannel().set_OffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
                                    
                                    // The old Y value is recorded under PropertyId.Panel_OffsetY
                                    // before the overwrite, in the same order as the X setter.
                                    RollbackManager.Set(_fieldOffsetY, PropertyId.Panel_OffsetY, this);
                                    
                                    _fieldOffsetY = value;

                                    SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                // The log text names OffsetY, so failures in the two offset
                                // setters can be told apart in the log.
                                Logger.DoLog("Panel:double OffsetY: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                    #endregion
                    // Commit the transaction if necessary
                    transaction.Commit();                    
                }

                // The Y-specific business-rule hook, reached after commit under the same
                // conditions as in OffsetX.
                OnBusinessRuleCheckSetOffsetY();
            }
        }
        
        // Panel width in mm?
        [RangeValue(0.0, 2000.0)]
        [System.ComponentModel.DefaultValue(25)]
        [Documentation("Specify the panel width")]
        [Model(storable: false)]
        public double SizeX
        {
            // No local field backs SizeX. Each read is a remote call made under the lock with the
            // same retry loop.
            get
            {
                // Stays 0.0 if SessionInstance is null or if the attempts run out before a
                // successful call, so a 0.0 result cannot be told apart from a real zero width.
                double returnValue = default(double);
                int i = 0;
                // The null check guards the whole lock and loop; without a session the getter
                // returns 0.0 instead of entering it. The setter has no such check.
                if (SessionInstance != null)
                    lock (LockObject)
                    {
                        // The limit is read again on every pass, so the value the session reports
                        // at that moment is the one that applies.
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // The service's answer becomes the result as it is; nothing is
                                    // stored on this object.
                                    returnValue = GetChannel().get_SizeX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                Logger.DoLog("Panel:double SizeX: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                return returnValue;
            }
            // Unlike the offsets, this setter has no equality check, no rollback record and no
            // business-rule hook. Every assignment, even of the current width, opens a transaction
            // and makes a remote call.
            set
            {
                // Check if the object is part of an ObjectCollection. If true a transaction must be started.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    #region set_SizeX
                    // A new counter per assignment, so retries from an earlier read or write do
                    // not count here.
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // The value is sent as given. The RangeValue(0.0, 2000.0)
                                    // attribute is not checked in this setter, so, for example,
                                    // 2500.0 still reaches the service.
                                    GetChannel().set_SizeX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
                                    SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                // Same log text as the getter, so the log entry alone does not
                                // show whether a read or a write of SizeX failed.
                                Logger.DoLog("Panel:double SizeX: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                    #endregion
                    // Commit the transaction if necessary
                    transaction.Commit();                    
                }

            }
        }
        
        // Panel Height in mm?
        [RangeValue(0.0, 2000.0)]
        [System.ComponentModel.DefaultValue(20)]
        [Documentation("Specify the panel height")]
        [Model(storable: false)]
        public double SizeY
        {
            get
            {
                // Same remote read as SizeX; returns 0.0 when there is no session or the attempts
                // run out.
                double returnValue = default(double);
                int i = 0;
                if (SessionInstance != null)
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // The height comes straight from the service on each read and
                                    // is not cached.
                                    returnValue = GetChannel().get_SizeY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                Logger.DoLog("Panel:double SizeY: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                return returnValue;
            }
            // Same pattern as the SizeX setter: no equality check, rollback record or
            // business-rule hook, so repeated equal assignments each reach the service.
            set
            {
                // Check if the object is part of an ObjectCollection. If true a transaction must be started.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    #region set_SizeY
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // The height is sent unchecked against its RangeValue
                                    // attribute, just as the width is.
                                    GetChannel().set_SizeY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
                                    SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                Logger.DoLog("Panel:double SizeY: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                    #endregion
                    // Commit the transaction if necessary
                    transaction.Commit();                    
                }

            }
        }
        
        // Panel size as a Polygon
        [Model(storable: false)]
        public PolygonPoint Size
        {
            // Unlike SizeX, this getter reads SessionInstance without a null check before entering
            // the lock and loop.
            get
            {
                #region get_Size
                // Stays null when the service returns null or when the attempts run out.
                PolygonPoint returnValue = null;
                int i = 0;
                lock (LockObject)
                {
                    while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                // The call returns the contract-level PolygonPoint type, not the
                                // proxy type this property exposes.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint result = GetChannel().get_SizeNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                
										                            // A null result leaves returnValue null. Otherwise
										                            // ObjectInstanceHelper.GetOrCreateNonserver maps the
										                            // contract object to the proxy PolygonPoint, given
										                            // the session, this panel and true.
										                            if (!(result == null))
                                returnValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint>
                                    (SessionInstance, result, this, true);
                                
                                
                                // Marked alive even when the result was null, because the call
                                // itself succeeded.
                                SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Exception _x_)
                        {
                            Logger.DoLog("Panel:ProxyBiz.PolygonPoint Size: Got exception!", Logger.LogLevel.Error, _x_);
                            throw;
                        }
                    }
                }
                return returnValue;
                #endregion
            }
            set
            {
                // The setter first reads the current value through the getter above, which is
                // itself a remote call with its own lock and retries, before deciding whether
                // anything changed.
                PolygonPoint vBeforeValue = Size;
                
                // Check if value and member field are both null or if the object are equal
                if ((vBeforeValue != null && vBeforeValue.Equals(value)) || (vBeforeValue == null && value == null))
                    return; 
                
                // Reached only when the value differs from the current one, including null over a
                // non-null current value. It runs before the transaction is opened, so an
                // exception from it leaves no transaction behind.
                ValidateObjectSessionInstances(value);
                
                // Check if the object is part of an ObjectCollection. If true a transaction must be started.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    #region set_Size
                    // Counter for this write only; the retries used by the read above have their
                    // own counter.
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
    								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // A non-null point goes to the Ref call by its OID_Long, so
                                    // only its id reaches the service. A null value goes to the
                                    // plain setter as a null argument.
                                    if (value != null)
                                        GetChannel().set_SizeRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                    else
                                        GetChannel().set_Size_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                    // Marked alive after either branch, since both are single
                                    // remote calls that returned normally.
                                    SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                Logger.DoLog("Panel:ProxyBiz.PolygonPoint Size: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                    #endregion
                    // Commit the transaction if necessary
                    transaction.Commit();                    
                }

            }
        }
        
        // Sets the Mirrored flag
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("Specify if the Panel is Mirrored or not.") ]
        [Model(storable: false)]
        public bool Mirrored
        {
            get
            {
                // Returns false both when SessionInstance is null and when the attempts run out,
                // so false is also the failure result.
                bool returnValue = default(bool);
                int i = 0;
                if (SessionInstance != null)
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // Read from the service on every access; no local flag exists.
                                    returnValue = GetChannel().get_Mirrored_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                Logger.DoLog("Panel:bool Mirrored: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                return returnValue;
            }
            // Like the size setters, every assignment is sent to the service, even if the flag
            // already has that value.
            set
            {
                // Check if the object is part of an ObjectCollection. If true a transaction must be started.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    #region set_Mirrored
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // The bool is passed directly; the double setters' (Double)
                                    // casts convert nothing, since their values are already
                                    // double.
                                    GetChannel().set_Mirrored_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                // Logged and rethrown like every other non-communication failure,
                                // so the transaction is not committed.
                                Logger.DoLog("Panel:bool Mirrored: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                    #endregion
                    // Commit the transaction if necessary
                    transaction.Commit();                    
                }

            }
        }
        
        
        // Returns a list with the names of the available inkspots
        [Documentation("Returns a static string Array of the available InkSpots for this Panel") ]
        [Model(storable: false)]
        public ArrayList InkSpotNameList
        {
            // A read-only property: each read fetches a list from the service. The result is null
            // with no session or when the attempts run out, so null can be returned besides
            // whatever list the service gives.
            get
            {
                // The null default is what callers receive on every failure path that does not
                // throw.
                ArrayList returnValue = null;
                int i = 0;
                if (SessionInstance != null)
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // The list is returned as received from the call, with no copy
                                    // made here.
                                    returnValue = GetChannel().get_InkSpotNameList_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                // Errors other than communication and socket failures abort the
                                // read at once rather than using up the remaining attempts.
                                Logger.DoLog("Panel:System.Collections.ArrayList InkSpotNameList: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                return returnValue;
            }
        }
        
        // Barcode Fiducial
        [Model(storable: false)]
        public FiducialPlacement BarcodeFiducial
        {
            // Same structure as the Size getter, with FiducialPlacement in place of PolygonPoint
            // and no SessionInstance null check.
            get
            {
                #region get_BarcodeFiducial
                // Stays null when the service returns no fiducial or when the attempts run out.
                FiducialPlacement returnValue = null;
                int i = 0;
                lock (LockObject)
                {
                    while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                // The call returns the contract-level FiducialPlacement, which is
                                // then mapped to the proxy type below.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement result = GetChannel().get_BarcodeFiducialNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                
										                            // A null result leaves the property null. A non-null
										                            // one is mapped to the proxy FiducialPlacement
										                            // through GetOrCreateNonserver, with this panel
										                            // passed along.
										                            if (!(result == null))
                                returnValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>
                                    (SessionInstance, result, this, true);
                                
                                
                                SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Exception _x_)
                        {
                            Logger.DoLog("Panel:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, _x_);
                            throw;
                        }
                    }
                }
                return returnValue;
                #endregion
            }
            set
            {
                // Reading the current fiducial costs a full remote read before the equality test
                // below.
                FiducialPlacement vBeforeValue = BarcodeFiducial;
                
                // Check if value and member field are both null or if the object are equal
                if ((vBeforeValue != null && vBeforeValue.Equals(value)) || (vBeforeValue == null && value == null))
                    return; 
                
                // Runs only for a real change and before the transaction exists.
                ValidateObjectSessionInstances(value);
                
                // Check if the object is part of an ObjectCollection. If true a transaction must be started.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    #region set_BarcodeFiducial
                    // Counter for the write alone; the read above used its own.
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
    								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // A non-null fiducial is sent by its OID_Long through the Ref
                                    // call. A null value uses the plain setter with a null
                                    // argument.
                                    if (value != null)
                                        GetChannel().set_BarcodeFiducialRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                    else
                                        GetChannel().set_BarcodeFiducial_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                    // Set only after one of the two calls returned, marking the
                                    // service reachable for later accessors.
                                    SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                Logger.DoLog("Panel:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                    #endregion
                    // Commit the transaction if necessary
                    transaction.Commit();                    
                }

            }
        }

        /// <summary>
        /// The rigid-body position correction flag is read from and written to the service on every
        /// access, with no local copy and no Documentation attribute.
        /// </summary>
        [Model(storable: false)]
        public bool IsRigidBodyPositionCorrection
        {
            get
            {
                // false is returned when there is no session or when all attempts fail.
                bool returnValue = default(bool);
                int i = 0;
                if (SessionInstance != null)
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // Each read is a fresh remote call under the lock.
                                    returnValue = GetChannel().get_IsRigidBodyPositionCorrection_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                Logger.DoLog("Panel:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                return returnValue;
            }
            // No equality check: the same flag value is sent again on every assignment, inside its
            // own transaction.
            set
            {
                // Check if the object is part of an ObjectCollection. If true a transaction must be started.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    #region set_IsRigidBodyPositionCorrection
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                else
                                {
                                    // The flag goes to the service as given; nothing local changes
                                    // when the call succeeds.
                                    GetChannel().set_IsRigidBodyPositionCorrection_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                
                                    SessionInstance.IsServiceAlive = true;
                                    
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                            }
                            catch (System.Exception _x_)
                            {
                                // Logged and rethrown, so the surrounding transaction is disposed
                                // without commit.
                                Logger.DoLog("Panel:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, _x_);
                                throw;
                            }
                        }
                    }
                    #endregion
                    // Commit the transaction if necessary
                    transaction.Commit();                    
                }

            }
        }        
        #endregion Operations
    }
}
