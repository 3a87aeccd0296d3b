/*
 * Exposes settings of a station setup as properties whose values live on a remote service, reached
 * through the channel returned by GetChannel, with every call identified by OID_Long,
 * ParentId_Long and ServerObjectId. Each accessor that contacts the server does so under
 * LockObject, inside a retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts. The loop
 * goes to a liveness check while the session's IsServiceAlive flag is false and the session is not
 * initializing, and it sets that flag after a successful call. Setters wrap the loop in a
 * TransactionScope on the session and commit it once the loop ends without an exception. The
 * [Model(false)] properties keep no local value and go to the server on every access.
 * WhisperDownTheLineModeBarcode and ActivateConveyorSupportToolBarcodeVerification instead read a
 * local field, and a new value is written to the server before the old value goes to
 * RollbackManager and the field is updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Web;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Windows.Forms;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Public properties

        /// <summary>
        /// Read-only flag with no local copy. Every read makes a server call under the lock, so its
        /// cost and its failure behaviour are those of the retry loop below rather than those of a
        /// field access.
        /// </summary>
        [Model(false)]
        public Boolean SupportsOmit
        {
            get
            {
                // The scope is created with the accessor's name. The using block disposes it when
                // the getter returns and also when the rethrow below leaves the block.
                using (new Log4NetRuntimeContextScope("get_bool SupportsOmit"))
                {
                    // Stays false unless a server call succeeds. No session, a
                    // MaxNumberOfRetryAttempts of zero or less, or a counter that reaches the
                    // limit all return this default, so a returned false cannot be told apart from
                    // a failed read.
                    Boolean result = false;

                    // With no session, the lock and the loop are skipped entirely and the default
                    // is returned without any server contact.
                    if (SessionInstance != null)
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject)
                        {
                            // POA-4
                            int retryAttempts = 0;

                            // Only the two helpers change retryAttempts, since they receive it by
                            // ref. The loop therefore ends through the break after a successful
                            // call, through a rethrown exception, or once the counter reaches the
                            // limit. For example, with a limit of 3 and a counter still at 1,
                            // failed iterations keep coming back here.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Only the channel call and the two helpers sit in this try, so
                                // the catch clauses below sort the exceptions that either of them
                                // raises.
                                try
                                {
                                    // The server is called when the service is marked alive or
                                    // while the session is initializing. Only when neither is true
                                    // does this iteration run the liveness check instead, and the
                                    // next iteration tests the flag again.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // The counter is passed by ref, so liveness checks count
                                        // against the same limit as communication failures. No
                                        // result is set on this path.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Every channel call in this class passes the same three
                                        // identifiers of this object, and the returned value is
                                        // used as is.
                                        result = this.GetChannel().get_SupportsOmit_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        // Set after success so that later accessors on the same
                                        // session go straight to the call instead of the liveness
                                        // check.
                                        SessionInstance.IsServiceAlive = true;
                                        // A successful call leaves the counter untouched, so
                                        // without this break the loop would repeat the call
                                        // indefinitely.
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    // Communication faults are not rethrown. The helper gets the
                                    // counter by ref, and the loop tries again, starting with a
                                    // fresh check of IsServiceAlive.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    // Socket errors take the same retry path as communication
                                    // faults.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    // Any other exception type ends the retries at once. It is
                                    // logged with this accessor's label and rethrown, and the lock
                                    // and the context scope are released as the exception leaves
                                    // their blocks.
                                    Logger.DoLog("StationSetup:bool SupportsOmit: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
                                    // A bare throw keeps the original stack trace of the
                                    // exception.
                                    throw;
                                }
                            }
                        }
                    }

                    // Returned after the lock block has ended, so the caller never holds
                    // LockObject when it gets the value.
                    return result;
                }
            }
        }

        /// <summary>
        /// Read-only flag that follows the same uncached read pattern as SupportsOmit. It asks the
        /// server on every access and falls back to false.
        /// </summary>
        [Model(false)]
        public Boolean SupportsPeriodicFiducialMeasurement
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool SupportsPeriodicFiducialMeasurement"))
                {
                    // false also serves as the answer for an absent session and for a server that
                    // could not be reached within the retry limit.
                    Boolean result = false;

                    if (SessionInstance != null)
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject)
                        {
                            // POA-4
                            int retryAttempts = 0;

                            // If the limit is zero or less, this body never runs and the getter
                            // returns false without contacting the server.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Only this call line differs from the other flag getters.
                                        // Each accessor holds its own copy of the retry loop, so a
                                        // change to the retry behaviour has to be made in every
                                        // one of them.
                                        result = this.GetChannel().get_SupportsPeriodicFiducialMeasurement_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    // The log label names this property, so a logged error can be
                                    // traced to the accessor that raised it.
                                    Logger.DoLog("StationSetup:bool SupportsPeriodicFiducialMeasurement: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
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
        /// Integer setting that is read from and written to the server on every access. No local
        /// value is kept, so a set followed by a get makes two separate server calls, and the get
        /// reports whatever the server holds.
        /// </summary>
        [Model(false)]
        public Int32 VisionAnalysisType
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_int VisionAnalysisType"))
                {
                    // 0 is returned when no call succeeds, which cannot be told apart from a
                    // server value of 0.
                    Int32 result = 0;

                    if (SessionInstance != null)
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject)
                        {
                            // POA-4
                            int retryAttempts = 0;

                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // The integer is passed through without any range check,
                                        // and the same holds for the setter.
                                        result = this.GetChannel().get_VisionAnalysisType_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    Logger.DoLog("StationSetup:int VisionAnalysisType: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
            }
            // Unlike the two cached properties, this setter does not compare against the current
            // value first. Assigning the same value again still makes a server call and commits a
            // transaction scope.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int VisionAnalysisType"))
                {
                    // The scope is built on the session and committed only after the loop. An
                    // exception rethrown from the loop leaves the using block without reaching
                    // Commit, and the scope is then only disposed.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject)
                        {
                            // POA-4
                            int retryAttempts = 0;

                            // When the retries end without a successful call, no exception reaches
                            // the caller, and the commit below still runs.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // value is sent as given. Nothing is stored locally, so no
                                        // rollback entry is recorded for this property.
                                        this.GetChannel().set_VisionAnalysisType_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    Logger.DoLog("StationSetup:int VisionAnalysisType: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
                                    throw;
                                }
                            }
                        }

                        // Reached both after a successful call and after the retry limit is used
                        // up. It is skipped only when an exception leaves the loop.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Read-only flag fetched from the server on each read, with the same fallback to false as
        /// the other flag getters.
        /// </summary>
        [Model(false)]
        public Boolean SupportsArbitraySetup
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool SupportsArbitraySetup"))
                {
                    Boolean result = false;

                    // The null check guards the uses of SessionInstance in the loop condition and
                    // in the body.
                    if (SessionInstance != null)
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject)
                        {
                            // POA-4
                            int retryAttempts = 0;

                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // The server's answer is taken as is. A caller sees the
                                        // same false when the call never succeeds.
                                        result = this.GetChannel().get_SupportsArbitraySetup_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    Logger.DoLog("StationSetup:bool SupportsArbitraySetup: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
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
        /// Determines whether this Station Setup supports arbitrary trayfeeders setup
        /// </summary>
        [Model(false)]
        public Boolean SupportsArbitraySetupOfTrayFeeders
        {
            // Each read is a separate server round trip under LockObject, so concurrent readers of
            // this object are serialized by the lock.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool SupportsArbitraySetupOfTrayFeeders"))
                {
                    Boolean result = false;

                    if (SessionInstance != null)
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject)
                        {
                            // POA-4
                            int retryAttempts = 0;

                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // The three identifiers of this object are the only
                                        // arguments, so the answer is specific to this object
                                        // rather than to the session.
                                        result = this.GetChannel().get_SupportsArbitraySetupOfTrayFeeders_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    Logger.DoLog("StationSetup:bool SupportsArbitraySetupOfTrayFeeders: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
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
        /// Determines the allowed suppoert pin module types
        /// </summary>
        [Model(false)]
        public ProxyBizTypes.SupportPinModuleType[] AllowedSupportPinModuleTypes
        {
            // The server returns plain integers. They are collected in tmpResult under the lock
            // and converted to the enum only after the lock is released.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.SupportPinModuleType[] AllowedSupportPinModuleTypes"))
                {
                    // Stays null through the loop, and only the conversion below assigns it.
                    ProxyBizTypes.SupportPinModuleType[] result = null;
                    // Holds the raw server array. If it is still null after the loop, no call
                    // succeeded, and the getter returns null rather than an empty array.
                    Int32[] tmpResult = null;

                    if (SessionInstance != null)
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject)
                        {
                            // POA-4
                            int retryAttempts = 0;

                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // An empty array from the server yields an empty, non-null
                                        // result after conversion.
                                        tmpResult = this.GetChannel().get_AllowedSupportPinModuleTypes_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType[] AllowedSupportPinModuleTypes: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
                                    throw;
                                }
                            }
                        }
                    }

                    // result is still null at this point, so whether the conversion runs depends
                    // only on whether the server sent an array.
                    if (tmpResult != null && result == null)
                    {
                        List<ProxyBizTypes.SupportPinModuleType> tmpArray = new List<ProxyBizTypes.SupportPinModuleType>();
                        // Each integer is cast to the enum without validation, and server order is
                        // kept. For example, a reply of {0, 2} becomes a two-element array holding
                        // the enum values for 0 and 2, whether or not 2 names a member.
                        foreach (Int32 tmp in tmpResult)
                        {
                            tmpArray.Add((ProxyBizTypes.SupportPinModuleType)tmp);
                        }

                        // A new array is built on every read, so a caller may modify it without
                        // affecting later reads.
                        result = tmpArray.ToArray();
                    }

                    return result;
                }
            }
        }

        /// <summary>
        /// Determines the type of the support pin module
        /// </summary>
        [DefaultValue(ProxyBizTypes.SupportPinModuleType.None)]
        [Documentation("Configured type of the support pin module")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Model(false)]
        [Lookup("AllowedSupportPinModuleTypes")]
        public ProxyBizTypes.SupportPinModuleType SupportPinModuleType
        {
            // The [Lookup] attribute above names AllowedSupportPinModuleTypes, the list property
            // of this class. This getter does not itself check the server's value against that
            // list.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.SupportPinModuleType SupportPinModuleType"))
                {
                    // None is returned when there is no session or when no call succeeds.
                    ProxyBizTypes.SupportPinModuleType result = ProxyBizTypes.SupportPinModuleType.None;

                    // Without braces, the if governs the whole lock statement, so with no session
                    // neither the lock nor the loop runs.
                    if (SessionInstance != null)
                    lock (LockObject)
                    {
                        // POA-4
                        int retryAttempts = 0;

                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The integer from the server is cast to the enum unchecked. A
                                    // value with no named member still comes back as that number,
                                    // typed as the enum.
                                    result = (ProxyBizTypes.SupportPinModuleType)this.GetChannel().get_SupportPinModuleType_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                            }
                            catch (SocketException err)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                            }
                            catch (Exception err)
                            {
                                Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType SupportPinModuleType: Got exception!",
                                             Logger.LogLevel.Error,
                                             err);
                                throw;
                            }
                        }
                    }

                    return result;
                }
            }
            // The chosen value is sent without being compared to the current one and without being
            // checked against AllowedSupportPinModuleTypes.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.SupportPinModuleType SupportPinModuleType"))
                {
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject)
                        {
                            // POA-4
                            int retryAttempts = 0;

                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // The enum is sent as its Int32 value, the same integer
                                        // form the getter receives from the _Int_Long channel
                                        // methods.
                                        this.GetChannel().set_SupportPinModuleType_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Int32)value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType SupportPinModuleType: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
                                    throw;
                                }
                            }
                        }

                        // Commits also when the retry limit ended the loop without a successful
                        // write, and is skipped only when an exception is rethrown.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether a custom calculated placement Z range is applied in each station/head.
        /// </summary>
        [Model(false)]
        public bool IsCustomPlacementRangeEnabled
        {
            // Read from the server on every access, so after a set the next get reflects whatever
            // the server now reports, not a value remembered here.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool IsCustomPlacementRangeEnabled"))
                {
                    bool result = false;

                    if (SessionInstance != null)
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject)
                        {
                            // POA-4
                            int retryAttempts = 0;

                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // The flag is returned exactly as the server sends it.
                                        // false is also the result when the session is missing.
                                        result = this.GetChannel().get_IsCustomPlacementRangeEnabled_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    Logger.DoLog("StationSetup:bool IsCustomPlacementRangeEnabled: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
                                    throw;
                                }
                            }
                        }
                    }

                    return result;
                }
            }
            // As with VisionAnalysisType, assigning the current value again still writes to the
            // server and commits.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IsCustomPlacementRangeEnabled"))
                {
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject)
                        {
                            // POA-4
                            int retryAttempts = 0;

                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // Written directly, with no local field and no rollback
                                        // record, so undoing this change is not tracked by this
                                        // class.
                                        this.GetChannel().set_IsCustomPlacementRangeEnabled_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    Logger.DoLog("StationSetup:bool IsCustomPlacementRangeEnabled: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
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
        /// Determines whether the same barcode is verified by the same station only the first time when the magazine owning the component is fed.
        /// Next times the barcode verification is bypassed.
        /// Disabled use default mode according to project system settings.
        /// </summary>
        [DefaultValue(ProxyBizTypes.WhisperDownTheLineModeBarcodes.Disabled)]
        [Documentation("Individual whisper mode for barcodes. Only valid if WhisperDownTheLineModeBarcode in Setup is set to StationIndividualSetting")]
        [Model(true)]
        public ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcode
        {
            // Returns the field without locking or contacting the server. The setter below writes
            // the field only after its server call has succeeded.
            get
            {
                return _fieldWhisperDownTheLineModeBarcode;
            }
            // The comparison uses Equals on the enum, so an unchanged value returns before any
            // transaction, server call or rollback entry is made.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcode"))
                {
                    // Change value only if state has benn changed.
                    if (_fieldWhisperDownTheLineModeBarcode.Equals(value))
                    {
                        return;
                    }

                    // The scope is opened only for an actual change and is committed after the
                    // loop.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) 
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject) 
                        {                       
                            // POA-4
                            int retryAttempts = 0;
                        
                            // If the retries run out, the field and the rollback record stay as
                            // they were, while the scope is still committed below.
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // The server write comes first. If it throws, the field
                                        // and the rollback record are left unchanged, and the
                                        // catch clauses decide whether to retry.
                                        this.GetChannel().set_WhisperDownTheLineModeBarcode_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Int32)value);
                                        // The old value is handed over before the field is
                                        // overwritten, because recording it after the next line
                                        // would pass the new value instead. The PropertyId and
                                        // this object go with it.
                                        this.RollbackManager.Set(_fieldWhisperDownTheLineModeBarcode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_WhisperDownTheLineModeBarcode, this);
                                        // Updated only once the server call has returned, so this
                                        // setter never puts a value in the field that the call
                                        // rejected with an exception.
                                        _fieldWhisperDownTheLineModeBarcode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    Logger.DoLog("StationSetup:ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcode: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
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
        /// Activates the barcode verification of a conveyor support tool. Only possible if a the conveyor supporttool type has a barcode fiducial assigned. Identical value with the barcode verification of the vacuum tool.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Activates the barcode verification of a conveyor support tool. Only possible if a the conveyor supporttool type has a barcode fiducial assigned. Identical value with the barcode verification of the vacuum tool.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ActivateConveyorSupportToolBarcodeVerification
        {
            // Local read, like WhisperDownTheLineModeBarcode: no lock and no server call.
            get
            {
                return _fieldActivateConveyorSupportToolBarcodeVerification;
            }
            set
            {
                // For a bool, Equals turns repeated assignment of the current value into a no-op
                // with no server traffic and no transaction.
                using (new Log4NetRuntimeContextScope("set_bool ActivateConveyorSupportToolBarcodeVerification"))
                {
                    // Change value only if state has benn changed.
                    if (_fieldActivateConveyorSupportToolBarcodeVerification.Equals(value))
                        return;

                    // The transaction scope exists only for an actual change and is committed once
                    // the loop ends without an exception.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) 
                    {
                        // Do not add more locks in the private lock object.
                        lock (LockObject) 
                        {
                            // POA-4
                            int retryAttempts = 0;

                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    }
                                    else
                                    {
                                        // The bool goes to the server as is, with no integer cast,
                                        // unlike the enum setters.
                                        this.GetChannel().set_ActivateConveyorSupportToolBarcodeVerification_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // Receives the previous bool, read before the next line
                                        // replaces it, together with this property's id and this
                                        // object.
                                        this.RollbackManager.Set(_fieldActivateConveyorSupportToolBarcodeVerification, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_ActivateConveyorSupportToolBarcodeVerification, this);
                                        _fieldActivateConveyorSupportToolBarcodeVerification = value;
                                        // The alive flag is set last, after the local field
                                        // already matches what was sent to the server.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (SocketException err)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, err, this.SessionInstance);
                                }
                                catch (Exception err)
                                {
                                    Logger.DoLog("StationSetup:bool ActivateConveyorSupportToolBarcodeVerification: Got exception!",
                                                 Logger.LogLevel.Error,
                                                 err);
                                    throw;
                                }
                            }
                        }

                        // Commits once the loop ends without an exception. A rethrown error skips
                        // the commit, and the scope is only disposed.
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion
    }
}
