/*
 * Reads descriptive facts about one station from a remote service, including its type name, host
 * name, IP address, software version, barcode reader position lists and conveyor capability flags,
 * and reads and writes its conveyor wideness. Every accessor follows the same path: open a logging
 * scope, take the object's lock, then loop up to the session's retry limit. Inside the loop it
 * forces a liveness check when the session is neither alive nor initializing, and otherwise calls
 * the matching channel operation with the object's three identifiers. Communication and socket
 * errors go to a shared helper that receives the retry counter by reference; any other exception
 * is logged and rethrown, and a successful call marks the session alive. The one setter wraps this
 * loop in a transaction scope on the session and commits after the lock is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class StationInLine
    {
        #region Public object model properties

        /// <summary>
        /// Gets the value of a given parameter.
        /// </summary>
        /// <returns>The value of a given parameter.</returns>		

        [Model(false)]
        public string StationTypeName
        {
            // Returns null without contacting the service when there is no session, and also
            // returns null when the loop ends without a successful call, so callers cannot tell
            // those cases from a server value of null.
            get
            {
                // The scope is disposed on every exit from the block, including a rethrown
                // exception, because it sits in a using statement.
                using (new Log4NetRuntimeContextScope("get_string StationTypeName"))
                {
                    string result = null;
                    int retryCount = 0;
                    // With no session there is nothing to call through, so the lock and loop are
                    // skipped entirely and the initial null is returned.
                    if (SessionInstance != null)
                    {

                        // The whole retry loop runs while holding the object's lock, so a second
                        // thread reading any accessor of this object waits for all of this
                        // accessor's attempts, including the forced liveness checks, to finish.
                        lock (LockObject)
                        {
                            // The loop ends in one of three ways: a successful call breaks out, an
                            // unexpected exception is rethrown, or the counter reaches the session
                            // limit. With a limit of 3, if the helpers below raise the counter
                            // from 0 to 3 without a success, the condition fails and null is
                            // returned.
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // A session that is initializing is allowed to make the call
                                    // even though it is not yet marked alive; only a session that
                                    // is both not alive and not initializing is sent to the forced
                                    // check first.
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        // The counter is passed by reference so the helper can
                                        // change it, and continue skips the channel call and goes
                                        // straight back to the loop condition, which rereads the
                                        // session's alive flag on the next pass.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // GetChannel is called inside the try on each attempt rather
                                    // than held in a local, so an exception thrown while obtaining
                                    // the channel is handled by the same catch blocks as one
                                    // thrown by the remote call.
                                    result = GetChannel().get_StationTypeName_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    // Setting the flag after a success lets later accessors on the
                                    // same session skip the forced liveness check until something
                                    // clears it again.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    // After the helper returns, control falls out of the catch and
                                    // the while condition is tested again with whatever counter
                                    // value the helper left.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    // Socket errors get the same handling as communication errors;
                                    // they are caught separately because the two exception types
                                    // are not related by inheritance.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    // Any exception that is not a communication or socket error
                                    // ends the loop with no retry; the message names the accessor,
                                    // and the bare throw rethrows the original exception with its
                                    // stack trace.
                                    Logger.DoLog("StationInLine:string StationTypeName: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
                
            }
        }
        /// <summary>
        /// Gets the value of a given parameter.
        /// </summary>
        /// <returns>The value of a given parameter.</returns>		

        [Model(false)]
        public string[] LeftBarcodeReaderPositionList
        {
            // Returns a freshly built array holding the same strings the service returned, or null
            // when there is no session, no successful call, or a null reply from the service.
            get
            {
                using (new Log4NetRuntimeContextScope("get_string [] LeftBarcodeReaderPositionList"))
                {
                    string[] result = null;
                    // The service reply is kept in its own variable so the value returned to the
                    // caller is a separate array built after the lock is released.
                    string[] resultReference = null;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // This is the only channel operation in the getter; everything
                                    // after the loop works on its reply alone.
                                    resultReference = GetChannel().get_LeftBarcodeReaderPositionList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("StationInLine:string [] LeftBarcodeReaderPositionList: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }


                    // The copy happens only when a reply arrived. For a reply of two strings, the
                    // list receives both in order and ToArray yields a new two-element array, so
                    // changing an element of the returned array does not touch the reply array.
                    if (resultReference != null && result == null)
                    {
                        var tmp = new List<string>();
                        foreach (var item in resultReference)
                            tmp.Add(item);
                        result = tmp.ToArray();

                    }
                    // A null reply comes back as null, not as an empty array; an empty reply
                    // produces a new empty array.
                    return result;
                }
                
            }
        }
        /// <summary>
        /// Gets the value of a given parameter.
        /// </summary>
        /// <returns>The value of a given parameter.</returns>		

        [Model(false)]
        public string[] RightBarcodeReaderPositionList
        {
            // Matches the left list getter step for step, differing only in the channel operation
            // and the log labels, so a change to one usually belongs in the other as well.
            get
            {
                using (new Log4NetRuntimeContextScope("get_string [] RightBarcodeReaderPositionList"))
                {
                    string[] result = null;
                    string[] resultReference = null;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The reply is held apart from the result and copied below,
                                    // the same way as for the left list.
                                    resultReference = GetChannel().get_RightBarcodeReaderPositionList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("StationInLine:string [] RightBarcodeReaderPositionList: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }


                    // A non-null reply is copied element by element into a new array; with no
                    // session or no successful attempt the reply stays null and the getter returns
                    // null.
                    if (resultReference != null && result == null)
                    {
                        var tmp = new List<string>();
                        foreach (var item in resultReference)
                            tmp.Add(item);
                        result = tmp.ToArray();

                    }
                    return result;
                }
                
            }
        }
        /// <summary>
        /// Gets the value of a given parameter.
        /// </summary>
        /// <returns>The value of a given parameter.</returns>		

        [Model(false)]
        public string StationHostName
        {
            // Follows the same retry path as the station type name; the result is null with no
            // session or when the retries run out.
            get
            {
                using (new Log4NetRuntimeContextScope("get_string StationHostName"))
                {
                    string result = null;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The host name string from the service is returned as
                                    // received, with no copy or trimming.
                                    result = GetChannel().get_StationHostName_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("StationInLine:string StationHostName: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }

                    // The result is returned after the lock is released, so the caller holds no
                    // lock while using it.
                    return result;
                }
                
            }
        }
        /// <summary>
        /// Gets the value of a given parameter.
        /// </summary>
        /// <returns>The value of a given parameter.</returns>		

        [Model(false)]
        public string StationIPAddress
        {
            // Returns the address text exactly as the service sends it; the getter does not parse
            // or validate it.
            get
            {
                using (new Log4NetRuntimeContextScope("get_string StationIPAddress"))
                {
                    string result = null;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The counter starts at zero on each read, so a failed earlier
                                    // read does not shorten the retries available here.
                                    result = GetChannel().get_StationIPAddress_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("StationInLine:string StationIPAddress: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
                
            }
        }
        /// <summary>
        /// Gets the value of a given parameter.
        /// </summary>
        /// <returns>The value of a given parameter.</returns>		

        [Model(false)]
        public string StationPathNameReadOnly
        {
            // Same read path as the other string getters; the service reply is returned unchanged,
            // and null stands for no session, no successful call or a null reply.
            get
            {
                using (new Log4NetRuntimeContextScope("get_string StationPathNameReadOnly"))
                {
                    string result = null;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The lock keeps this call from running at the same time as
                                    // any other channel call made by this object's accessors.
                                    result = GetChannel().get_StationPathNameReadOnly_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("StationInLine:string StationPathNameReadOnly: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
                
            }
        }
        /// <summary>
        /// Gets the value of a given parameter.
        /// </summary>
        /// <returns>The value of a given parameter.</returns>		

        [Model(false)]
        public bool PCBBarcodeEnabledAtStation
        {
            // Starts from false, so the getter returns false both when the service reports false
            // and when there is no session or every attempt fails; a caller cannot tell these
            // apart from the value alone.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool PCBBarcodeEnabledAtStation"))
                {
                    bool result = false;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The boolean reply is assigned straight to the result; no
                                    // conversion is applied.
                                    result = GetChannel().get_PCBBarcodeEnabledAtStation_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    // The error text labels the accessor as the bool property so
                                    // log entries can be matched to this getter.
                                    Logger.DoLog("StationInLine:bool PCBBarcodeEnabledAtStation: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
                
            }
        }
        /// <summary>
        /// Gets the value of a given parameter.
        /// </summary>
        /// <returns>The value of a given parameter.</returns>		

        [Model(false)]
        public string StationSoftwareVersion
        {
            // Returns the version text from the service unchanged; null means no session, a null
            // reply, or no successful attempt within the retry limit.
            get
            {
                using (new Log4NetRuntimeContextScope("get_string StationSoftwareVersion"))
                {
                    string result = null;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Uses the same three identifiers in the same order as every
                                    // other channel call in this class.
                                    result = GetChannel().get_StationSoftwareVersion_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("StationInLine:string StationSoftwareVersion: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
                
            }
        }

        #endregion Public object model properties

        #region Public object model methods

        #endregion Public object model methods

        #region Public object model properties

        /// <summary>
        /// Gets and sets the conveyor wideness property value.
        /// </summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness ConveyorWidenessValue
        {
            // Starts from the Undefined member, which is returned when the loop ends without a
            // successful call.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.ConveyorWideness ConveyorWidenessValue"))
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness result = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness.Undefined;
                    int retryCount = 0;

                    // The read holds the same lock as the setter below, so a read and a write on
                    // one object never overlap their channel calls.
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The service returns an integer that is cast to the enum; a C#
                                // cast accepts any integer, so a value with no named member comes
                                // back as an unnamed enum value rather than throwing.
                                result = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness)GetChannel().get_ConveyorWidenessValue_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // The getter and setter log the same message text, so the log
                                // scope name is what tells a failed read from a failed write.
                                Logger.DoLog("StationInLine:ProxyBizTypes.ConveyorWideness ConveyorWidenessValue: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }

                    return result;
                }
                
            }

            // Writes the new wideness through the channel inside a transaction scope on the
            // session, using the same retry loop as the getters.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ConveyorWideness ConveyorWidenessValue"))
                {

                    // The scope is created before the lock is taken and disposed after it is
                    // released; it spans the whole retry loop, not a single attempt.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // The counter is local to this write, so each assignment gets the full
                        // number of attempts.
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The enum is sent as its underlying integer, the reverse of
                                    // the cast in the getter.
                                    GetChannel().set_ConveyorWidenessValue_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("StationInLine:ProxyBizTypes.ConveyorWideness ConveyorWidenessValue: Got exception!", Logger.LogLevel.Error, exp);
                                    // An unexpected exception leaves the using block before
                                    // Commit, so the scope is disposed without being committed.
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the lock is released and only when no exception left
                        // the loop.
                        transaction.Commit();
                    }
                }
                
            }
        }

        /// <summary>
        /// Gets whether the current conveyor wideness value is user-defined or physical.
        /// </summary>
        [Model(false)]
        public bool IsUserDefinedConveyorWideness
        {
            // False is returned both for a false reply and for no session or no successful
            // attempt, the same as the other flag getters.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool IsUserDefinedConveyorWideness"))
                {
                    bool result = false;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The flag is read in a call separate from the wideness value,
                                    // so the two replies can come from different moments on the
                                    // server.
                                    result = GetChannel().get_IsUserDefinedConveyorWideness_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("StationInLine:bool IsUserDefinedConveyorWideness: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
                
            }
        }

        /// <summary>
        /// Gets whether the station supports the synchronization with SMEMA.
        /// </summary>
        [Model(false)]
        public bool SupportsSMEMASynchronization
        {
            // Reads a single capability flag with the shared retry path; false is the default when
            // nothing is read.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool SupportsSMEMASynchronization"))
                {
                    bool result = false;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // A success here also marks the session alive, which affects
                                    // whether the next accessor forces a liveness check.
                                    result = GetChannel().get_SupportsSMEMASynchronization_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("StationInLine:bool SupportsSMEMASynchronization: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
                
            } 
        }

        /// <summary>
        /// Gets whether the station supports input conveyor extensions.
        /// </summary>
        [Model(false)]
        public bool SupportsInputConveyorExtension
        {
            // Same read path as the other capability flags, returning false with no session or
            // when the retries run out.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool SupportsInputConveyorExtension"))
                {
                    bool result = false;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The channel operation name differs from the output extension
                                    // getter's only in its input or output prefix, so the two are
                                    // easy to swap by mistake.
                                    result = GetChannel().get_SupportsInputConveyorExtension_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("StationInLine:bool SupportsInputConveyorExtension: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
                
            }
        }

        /// <summary>
        /// Gets whether the station supports output conveyor extensions.
        /// </summary>
        [Model(false)]
        public bool SupportsOutputConveyorExtension
        {
            // Mirrors the input extension getter but calls the output operation; false means
            // either an explicit false or no successful read.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool SupportsOutputConveyorExtension"))
                {
                    bool result = false;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // As elsewhere, a successful call sets the alive flag and
                                    // leaves the loop at once without further attempts.
                                    result = GetChannel().get_SupportsOutputConveyorExtension_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exp, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    // Unexpected errors are logged under this accessor's name and
                                    // rethrown, ending the read without a retry.
                                    Logger.DoLog("StationInLine:bool SupportsOutputConveyorExtension: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
                
            }

        }

        #endregion Public object model properties

    }
}
