/*
 * Client-side proxy members of FeederOffset that keep no server state of their own except one
 * cached flag and one sub-object reference, and forward every read, write and call to a remote
 * IFeederOffset channel that identifies the object by OID_Long, ParentId_Long and ServerObjectId.
 * Every remote access uses the same pattern: take LockObject, loop while the attempt counter is
 * below SessionInstance.MaxNumberOfRetryAttempts, call the channel only when the session is alive
 * or initializing, and otherwise let ReliableChannelHelper advance the counter. Writes and method
 * calls run inside a TransactionScope that is committed once the loop ends. The create and delete
 * notification handlers keep the BarcodeInterpolation sub-object field in step with server-side
 * changes.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System.ServiceModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Runtime.Serialization;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using AID = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class FeederOffset : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Unlike the other properties here, this flag is cached in
        /// _fieldUseCustomTapeFeederPickupWindow. The getter reads only that field and makes no
        /// server call, so it reflects the last value this proxy wrote or loaded. The setter
        /// changes the field only after the server call succeeds.
        /// </summary>
        [DefaultValue(false)]
        [Documentation(@"When set to true, the user must enter a custom TapeFeederPickupWindow.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseCustomTapeFeederPickupWindow
        {
            get
            {
                return _fieldUseCustomTapeFeederPickupWindow;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UseCustomTapeFeederPickupWindow"))
                {
                    // Writing the current value again returns before any transaction, lock or
                    // server call. It also adds no rollback entry, so repeated assignments of the
                    // same value leave the undo history as it was.
                    if (_fieldUseCustomTapeFeederPickupWindow.Equals(value))
                    {
                        return;
                    }
                    // The transaction brackets the remote write and the rollback record. Commit is
                    // reached only when the loop ends normally, either by a break after a
                    // successful call or by running out of attempts. An exception that escapes
                    // leaves the scope uncommitted when it is disposed.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        // make property update
                        int nNumberAttempts = 0;
                        // LockObject serialises this write against every other channel access on
                        // this object, so the field update, the rollback record and the server
                        // value cannot interleave with another thread's call.
                        lock (LockObject)
                        {
                            // Inside the loop, nNumberAttempts changes only through the two
                            // ReliableChannelHelper calls that take it by ref. The loop therefore
                            // depends on them to move the counter toward MaxNumberOfRetryAttempts.
                            // A successful call leaves through break instead.
                            while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The channel is called only when the session is known to be
                                    // alive or is still initializing. In any other state the
                                    // attempt is spent on ForceCheckAlive instead of a call that
                                    // is expected to fail.
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The value reaches the server first. If this call throws,
                                        // the rollback record and the local field below are
                                        // skipped, so the cache never holds a value the server did
                                        // not accept.
                                        GetChannel().set_UseCustomTapeFeederPickupWindow_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old value is recorded before it is overwritten on
                                        // the next line. Swapping the two lines would record the
                                        // new value and make an undo restore nothing.
                                        RollbackManager.Set(_fieldUseCustomTapeFeederPickupWindow, PropertyId.FeederOffset_UseCustomTapeFeederPickupWindow, this);
                                        _fieldUseCustomTapeFeederPickupWindow = value;
                                        // A successful round trip marks the session alive again,
                                        // so later accessors on any object sharing this session
                                        // call the channel directly instead of first checking
                                        // liveness.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    // When the session is neither alive nor initializing,
                                    // ForceCheckAlive is given the counter by ref and may advance
                                    // it. The next iteration then tests IsServiceAlive again.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                                }
                                catch (CommunicationException exception2)
                                {
                                    // Communication failures are not rethrown here. The helper
                                    // updates the counter, and the loop retries the same call with
                                    // a freshly fetched channel.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Any other exception is logged with the property name and
                                    // rethrown. It leaves the loop, releases the lock and skips
                                    // Commit, and the cached field keeps its previous value.
                                    Logger.DoLog("FeederOffset:bool UseCustomTapeFeederPickupWindow: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        

        /// <summary>
        /// The getter returns no cached value: each read is a server round trip. The result is 0
        /// when there is no session, or when the attempts run out without a successful call. The
        /// setter sends value to the server as given, and this accessor does not consult the
        /// RangeValue attribute. It also has no equality short-cut and makes no RollbackManager
        /// entry, unlike UseCustomTapeFeederPickupWindow.
        /// </summary>
        [RangeValue(0, 99)]
        [DefaultValue(0)]
        [Documentation(@"By default this is a calculated value, which can be customized when the use custom pickup window flag is activated. Otherwise the automatically calculated ID is used")]
        [Model(false)]
        public int TapeFeederPickupWindowTypeID
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_int TapeFeederPickupWindowTypeID"))
                {
                    // The default value is returned when SessionInstance is null. It is also
                    // returned when every attempt fails without an exception escaping, for example
                    // after MaxNumberOfRetryAttempts communication errors.
                    int nReturn = 0;
                    if (SessionInstance != null)
                    {
                        int nNumberAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        nReturn = GetChannel().get_TapeFeederPickupWindowTypeID_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                                }
                                catch (CommunicationException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("FeederOffset:int TapeFeederPickupWindowTypeID: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                    }
                    return nReturn;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int TapeFeederPickupWindowTypeID"))
                {
                    // Each assignment opens its own transaction and calls the server even if the
                    // value is unchanged. Commit follows the retry loop in the same way as in
                    // UseCustomTapeFeederPickupWindow.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        // make property update
                        int nNumberAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_TapeFeederPickupWindowTypeID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                                }
                                catch (CommunicationException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("FeederOffset:int TapeFeederPickupWindowTypeID: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }


        /// <summary>
        /// This property is read-only and is computed on the server. It has no setter and no local
        /// cache.
        /// </summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType SpacerRequired
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.TapeFeederSpacerType SpacerRequired"))
                {
                    // None is what callers see when there is no session or no call succeeds. They
                    // cannot tell that case apart from a server that really answered None.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType nReturn = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType.None;
                    if (SessionInstance != null)
                    {
                        int nNumberAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The server sends an int that is cast to the proxy enum.
                                        // A C# enum cast does not validate, so a number with no
                                        // named member passes through unchanged as an unnamed enum
                                        // value.
                                        nReturn = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType)GetChannel().get_SpacerRequired_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                                }
                                catch (CommunicationException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("FeederOffset:ProxyBizTypes.TapeFeederSpacerType SpacerRequired: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                    }
                    return nReturn;
                }
            }
        }

        

        
        /// <summary>
        /// This read-only flag is fetched from the server on every access. It is false when there
        /// is no session or no call succeeds.
        /// </summary>
        [Model(false)]
        public bool UseBarcodeInterpolation
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool UseBarcodeInterpolation"))
                {
                    bool nReturn = false;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            // Here the counter is declared inside the lock instead of before it.
                            // Behaviour is the same as in the sibling getters, because the counter
                            // is local to this call either way.
                            int nNumberAttempts = 0;
                            while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        nReturn = GetChannel().get_UseBarcodeInterpolation_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                                }
                                catch (CommunicationException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("FeederOffset:bool UseBarcodeInterpolation: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                    }
                    return nReturn;
                }
            }
        }


        /// <summary>
        /// This read-only string is fetched from the server on each access.
        /// </summary>
        [Model(false)]
        public string BarcodeInterpolationFilter
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_string BarcodeInterpolationFilter"))
                {
                    // Callers must be ready for null. It is returned when there is no session or
                    // when no attempt succeeds, and the server may also return null.
                    string nReturn = null;
                    if (SessionInstance != null)
                    {
                        int nNumberAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        nReturn = GetChannel().get_BarcodeInterpolationFilter_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                                }
                                catch (CommunicationException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("FeederOffset:string BarcodeInterpolationFilter: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                    }
                    return nReturn;
                }
            }
        }


        /// <summary>
        /// This read-only count is fetched from the server on every access. It is 0 when there is
        /// no session or the attempts run out, which callers cannot tell apart from a real count of
        /// 0.
        /// </summary>
        [Model(false)]
        public int BarcodeInterpolationCount
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_int BarcodeInterpolationCount"))
                {
                    int nReturn = 0;
                    if (SessionInstance != null)
                    {
                        int nNumberAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        nReturn = GetChannel().get_BarcodeInterpolationCount_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                                }
                                catch (CommunicationException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("FeederOffset:int BarcodeInterpolationCount: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                    }
                    return nReturn;
                }
            }
        }


        /// <summary>
        /// This read-only value is fetched from the server on each access. It follows the same
        /// default-to-0 rule as BarcodeInterpolationCount.
        /// </summary>
        [Model(false)]
        public int BarcodeInterpolationAllowedErrors
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_int BarcodeInterpolationAllowedErrors"))
                {
                    int nReturn = 0;
                    if (SessionInstance != null)
                    {
                        int nNumberAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        nReturn = GetChannel().get_BarcodeInterpolationAllowedErrors_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                                }
                                catch (CommunicationException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception2, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("FeederOffset:int BarcodeInterpolationAllowedErrors: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                    }
                    return nReturn;
                }
            }
        }

        
        /// <summary>
        /// The server call runs under the usual retry loop inside a transaction. After the commit
        /// and outside the lock, the business-rule hook receives the original argument. The outer
        /// catch logs and rethrows anything, including exceptions from the ReliableChannelHelper
        /// calls and from the hook. Because the inner loop has no general catch, each failure is
        /// logged once.
        /// </summary>
        public void SetXFeederTravelProfile(int xFeederTravelProfile)
        {
            using (new Log4NetRuntimeContextScope("SetXFeederTravelProfile_Long"))
            {
                try
                {
                    // The argument is copied into a local, and only the copy is sent to the
                    // channel. The hook below still receives the caller's original
                    // xFeederTravelProfile.
                    int _xFeederTravelProfile = xFeederTravelProfile;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nNumberAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        GetChannel().SetXFeederTravelProfile_Long(OID_Long, ParentId_Long, ServerObjectId, _xFeederTravelProfile);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, communicationException, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // The hook runs even if every attempt failed without an exception, because the
                    // loop then simply ends and Commit still runs. It is skipped only when an
                    // exception escapes.
                    OnSetXFeederTravelProfileBusinessRuleCheck(xFeederTravelProfile);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("FeederOffset.SetXFeederTravelProfile(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// This asks the server for a pick point, passing the DIPF by its OID. The result comes
        /// back through the two ref parameters. The channel writes into local copies, and the
        /// caller's variables are assigned only after the transaction has committed. If an
        /// exception escapes, the caller's dXPoint and dYPoint are left untouched.
        /// </summary>
        public void GetFeederPickpoint(DIPF pDipf, ref double dXPoint, ref double dYPoint)
        {
            using (new Log4NetRuntimeContextScope("GetFeederPickpoint_Long"))
            {
                try
                {
                    // A null pDipf is sent as a null id instead of throwing. What the server does
                    // with a missing DIPF is decided remotely.
                    long? DipfPtr_Long = pDipf != null ? (long?)pDipf.OID_Long : null;
                    // The locals start with the caller's inputs. If no attempt reaches the
                    // channel, the copy-back below returns the inputs unchanged. For example, 1.5
                    // and 2.0 passed in come back as 1.5 and 2.0.
                    double _dXPoint = dXPoint;
                    double _dYPoint = dYPoint;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nNumberAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        GetChannel().GetFeederPickpoint_Long(OID_Long, ParentId_Long, ServerObjectId, DipfPtr_Long, ref _dXPoint, ref _dYPoint);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, communicationException, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // These assignments run only after a normal exit from the transaction block.
                    // The hook then sees, and may further change, the server's values through the
                    // same ref parameters.
                    dXPoint = _dXPoint;
                    dYPoint = _dYPoint;
                    OnGetFeederPickpointBusinessRuleCheck(pDipf, ref dXPoint, ref dYPoint);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("FeederOffset.GetFeederPickpoint(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// This tells the server that association _aid of this object has changed. The association
        /// id goes over the wire as an int. Unlike the writes above, it opens no transaction scope,
        /// so there is nothing to commit. Other exceptions are logged with the method name and
        /// rethrown after leaving the lock.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                int nNumberAttempts = 0;
                lock (LockObject)
                {
                    while (nNumberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // The first and third arguments are both ServerObjectId, where the
                                // other calls pass OID_Long first. The server receives exactly
                                // what is written here.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberAttempts);
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, communicationException, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberAttempts, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("FeederOffset.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The channel is looked up on every call by interface name and session, never stored. Each
        /// retry iteration therefore uses whatever channel SessionManager holds for this session at
        /// that moment.
        /// </summary>
        private IFeederOffset GetChannel()
        {
            return SessionManager.GetChannel<IFeederOffset>("IFeederOffset", SessionInstance);
        }

        // IProxy    

        object IProxy.GetProxy()
        {
            // Callers that go through IProxy receive the raw service channel, bypassing the retry,
            // locking and logging wrapper that the members above provide.
            return GetChannel();
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Notifications are dispatched on the association id. Only the BarcodeInterpolation
            // sub-object is handled here, and every other association goes to the custom hook.
            switch (notificationCreate.AID_Int)
            {
                case (int)AID.FeederOffset_m_spBarcodeInterpolation:
                    // A new instance is obtained only when the field is empty or holds an object
                    // with OID_Long 0. A second create notification for an already bound
                    // sub-object therefore leaves the existing instance in place.
                    if (_fieldBarcodeInterpolation == null || _fieldBarcodeInterpolation.OID_Long == 0)
                    {
                        // The helper is given this object as the parent, so the returned
                        // BarcodeInterpolation is attached to this FeederOffset before it is
                        // stored in the field.
                        _fieldBarcodeInterpolation = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<BarcodeInterpolation>(SessionInstance, notificationCreate, this);
                    }
                    break;

                default:
                    // Associations this handler does not know are left to
                    // OnCustomProcessCreateNotification, which is the extension point for other
                    // sub-objects.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // A delete matches only when the field holds an object whose OID equals the deleted
            // one. When the field is null or holds another object, the decision passes to the
            // custom hook.
            if (_fieldBarcodeInterpolation != null && _fieldBarcodeInterpolation.OID_Long == nDeleteSubObjectOid)
            {
                // The sub-object is removed from the named server parent only when one exists. The
                // field is cleared either way, so later create notifications can populate it
                // again.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldBarcodeInterpolation);
                }
                _fieldBarcodeInterpolation = null;
                // Returning true reports the delete as handled by this object, so the custom hook
                // is not consulted for this OID.
                return true;
            }

            // The custom hook's result becomes this method's result, so it alone decides whether
            // an unmatched OID counts as handled.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

    }

}
