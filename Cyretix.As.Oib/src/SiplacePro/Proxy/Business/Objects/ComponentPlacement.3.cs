/*
 * Client-side members of ComponentPlacement that read and write placement data held on a remote
 * service, always through the channel returned by GetChannel. Each remote call follows one
 * pattern: take LockObject, loop while retry is below SessionInstance.MaxNumberOfRetryAttempts,
 * run ForceCheckAlive when the session is neither alive nor initializing, call the channel with
 * OID_Long, ParentId_Long and ServerObjectId, then mark the session alive. Communication and
 * socket errors go to ReliableChannelHelper so the loop can try again. Setters wrap that loop in a
 * TransactionScope committed after it, and ProcessCreateNotification routes server create
 * notifications to the matching child field or collection.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ComponentModel;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Security;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Reflection.Emit;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caching;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enums;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helper;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Clients;
    using Cyretix.As.Oib.SiplacePro.Proxy.Security;
    using Cyretix.As.Oib.SiplacePro.Proxy.Helper;
    using Cyretix.As.Oib.SiplacePro.Proxy.FileReference;
    using Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    /// <summary>
    /// Represents the encapsulation of a ComponentPlacement of the SIPLACE Pro object model.
    /// </summary>
    [Serializable]
    public sealed partial class ComponentPlacement : NonServerObjectBase, IDeserializationCallback,  IProxy, IUndo
    {
        /// <summary>
        /// Gets or sets LocalFiducial2.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("LocalFiducialList")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string LocalFiducial2
        {
            // Reads the value from the server on every access; nothing is cached locally. When
            // SessionInstance is null the remote call is skipped and null is returned. Null also
            // comes back when the retry loop ends without a successful call.
            get
            {
                String returnValue = null;
                int retry = 0;

                if (this.SessionInstance != null)
                {
                    // Holding LockObject for the whole retry loop serializes this object's channel
                    // calls, so a second thread waits until every attempt of the first thread has
                    // finished.
                    lock (LockObject)
                    {
                        // The loop ends on a successful call (break), on a rethrown exception, or
                        // once retry reaches MaxNumberOfRetryAttempts. The helper calls receive
                        // retry by ref and may change it. For example, with a maximum of 3 and
                        // retry advanced to 3, the loop stops and the read returns null.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // ForceCheckAlive gets retry by ref. The continue then skips
                                    // the channel call, so the loop condition and the alive check
                                    // are evaluated again on the next pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // The three identifiers together address this placement on the
                                // server. GetChannel is asked again on each attempt rather than
                                // being held across retries.
                                returnValue = GetChannel().get_LocalFiducial2_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // Recording success on the session lets later calls that read
                                // IsServiceAlive skip the ForceCheckAlive path.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Transport-level failures go to the helper with retry by ref
                                // instead of propagating, so the loop may make another attempt.
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged under this member's name and
                                // rethrown unchanged, which leaves both the loop and the lock.
                                Logger.DoLog("ComponentPlacement:string LocalFiducial2: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                }

                // Null here means no session, a null reply, or no successful attempt; callers
                // cannot tell these apart.
                return (returnValue);
            }
            // Writes straight to the server. No local field holds this value, so the next read
            // makes another remote call to get it back.
            set
            {
                // The TransactionScope spans the whole retry loop. An exception escaping the loop
                // skips Commit, so the scope is disposed without being committed.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // The value is sent as given, with no local check against the
                                // LocalFiducialList entries that the Lookup attribute on this
                                // property names.
                                GetChannel().set_LocalFiducial2_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:string LocalFiducial2: Got exception!",Logger.LogLevel.Error,ex );
                                throw;
                            }

                        }
                    }
                    // Commit is reached only when the loop exits without an exception escaping it.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets LocalFiducialList.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string[] LocalFiducialList
        {
            // Read-only list fetched from the server on every access. The Lookup attribute on
            // LocalFiducial2 refers to this property by name.
            get
            {
                String[] returnValue = null;
                // The raw channel result is kept apart from returnValue so it can be copied into a
                // new array after the lock is released.
                String[] resultArrayType = null;
                int retry = 0;

                if (this.SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // The channel call returns the whole array in one reply; no paging
                                // or partial result is handled here.
                                resultArrayType = GetChannel().get_LocalFiducialList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:string [] LocalFiducialList: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                }

                // returnValue is still null at this point, so the copy runs exactly when the
                // server returned an array. For example, {"F1","F2"} gives a new two-element array
                // and an empty array gives an empty one. A null result, from no session or no
                // successful call, stays null.
                if (!(resultArrayType == null || returnValue != null))
                {
                    // Copying element by element gives callers a fresh array rather than the
                    // instance received from the channel, so changing it leaves that instance
                    // untouched.
                    List<String> tempList = new List<String>();
                    foreach (String tmpItem in resultArrayType)
                    {
                        tempList.Add((String)tmpItem);
                    }
                    returnValue = tempList.ToArray();
                }

                return (returnValue);
            }
        }

        /// <summary>
        /// Gets or sets RefDesignator.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public string RefDesignator
        {
            // Unlike the other properties here, the getter reads the local _fieldRefDesignator and
            // makes no server call. It reflects whatever the setter or other code last stored in
            // that field.
            get
            {
                return _fieldRefDesignator;
            }
            set
            {
                // Assigning the value already held returns at once, before any transaction, server
                // call, rollback entry or business rule check. string.Equals treats two nulls as
                // equal, so setting null over null is also a no-op.
                if (string.Equals(_fieldRefDesignator, value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // The server is updated first. Only after this call returns are
                                // the old value recorded and the field replaced, so a failing call
                                // leaves both the field and the rollback record unchanged.
                                GetChannel().set_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // RollbackManager receives the old value with the property id and
                                // this object before the field is overwritten. Swapping this line
                                // with the next would record the new value instead of the one to
                                // restore.
                                RollbackManager.Set(_fieldRefDesignator, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentPlacement_RefDesignator, this);
                                // The local copy changes only on success, so the getter keeps
                                // returning the previous value if every attempt fails.
                                _fieldRefDesignator = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:string RefDesignator: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                    // The transaction is committed before the business rule hook below runs.
                    scope.Commit();
                }
                // The business rule hook runs after the scope has been committed and disposed. It
                // is not reached on the early return for an unchanged value or when an exception
                // escapes the loop.
                OnBusinessRuleCheckSetRefDesignator();
            }
        }

        /// <summary>
        /// Gets TopHeight.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double TopHeight
        {
            // Read-only value fetched from the server on each access. 0 is returned when
            // SessionInstance is null or no attempt succeeds, which callers cannot distinguish
            // from a real height of 0.
            get
            {
                double returnValue = 0;
                int retry = 0;

                if (this.SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // The channel result is cast to Double before it is stored in
                                // returnValue.
                                returnValue = (Double) GetChannel().get_TopHeight_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:double TopHeight: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                }

                // returnValue keeps its initial 0 unless the channel call succeeded.
                return (returnValue);
            }
        }

        /// <summary>
        /// Gets or sets TeachPlacementOffsetX.
        /// </summary>
        /// <value>Offset X vector relative to the parent object in mm's, which is relevant for the feature teaching of placement positions. </value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-9999.999, 9999.999)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm\'s, which is relevant for the feature teaching of placement positions. ")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double TeachPlacementOffsetX
        {
            // Fetched from the server on each read. 0 doubles as the result for a missing session
            // or exhausted retries, and it is also the DefaultValue declared on the property.
            get
            {
                double returnValue = 0;
                int retry = 0;

                if (this.SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // The offset comes back in the unit the server uses; this proxy
                                // applies no scaling or rounding.
                                returnValue = (Double) GetChannel().get_TeachPlacementOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:double TeachPlacementOffsetX: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                }

                return (returnValue);
            }
            // The RangeValue attribute declares -9999.999 to 9999.999, but this setter sends value
            // to the server without checking it. For example, 12000.0 is passed through, and any
            // limit is left to code outside this setter.
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // Unlike RefDesignator, no rollback entry is recorded here and no
                                // local field is updated.
                                GetChannel().set_TeachPlacementOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:double TeachPlacementOffsetX: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                    // Commit runs once the loop exits without an escaping exception.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets TeachPlacementOffsetY.
        /// </summary>
        /// <value>Offset Y vector relative to the parent object in mm's, which is relevant for the feature teaching of placement positions. </value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-9999.999, 9999.999)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm\'s, which is relevant for the feature teaching of placement positions. ")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double TeachPlacementOffsetY
        {
            // Same read path as TeachPlacementOffsetX. Each axis is fetched with its own server
            // call, so reading X then Y takes two round trips, and each one may retry on its own.
            get
            {
                double returnValue = 0;
                int retry = 0;

                if (this.SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // The channel result is cast to Double. A failed session check or
                                // a transport error leads to another pass rather than to this
                                // line.
                                returnValue = (Double) GetChannel().get_TeachPlacementOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:double TeachPlacementOffsetY: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                }

                return (returnValue);
            }
            // Writes only the Y component. X is not touched, and nothing here makes the two writes
            // atomic as a pair.
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // The value goes out unvalidated against the declared range, as in
                                // the X setter.
                                GetChannel().set_TeachPlacementOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:double TeachPlacementOffsetY: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                    // The transaction for this single write is committed here.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets TeachPlacementAngle.
        /// </summary>
        /// <value>TeachPlacementAngle relative to the parent coordinate system, which is relevant for the feature teaching of placement positions. </value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-9999.999, 9999.999)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("TeachPlacementAngle relative to the parent coordinate system, which is relevant for the featu" +
            "re teaching of placement positions. ")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double TeachPlacementAngle
        {
            // The angle is read from the server on each access with no caching. 0 comes back when
            // there is no session or no attempt succeeds.
            get
            {
                double returnValue = 0;
                int retry = 0;

                if (this.SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // The value is returned exactly as the channel reports it.
                                returnValue = (Double) GetChannel().get_TeachPlacementAngle_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:double TeachPlacementAngle: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                }

                return (returnValue);
            }
            // Sends the angle under a transaction. The declared range of -9999.999 to 9999.999 is
            // not enforced by this setter.
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // No rollback entry or local field update happens here.
                                GetChannel().set_TeachPlacementAngle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:double TeachPlacementAngle: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                    // The commit is skipped if a non-transport exception was rethrown above.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets TeachPlacementAngleDegrees.
        /// </summary>
        /// <value>TeachPlacementAngle relative to the parent coordinate system, which is relevant for the feature teaching of placement positions. </value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-9999.999, 9999.999)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("TeachPlacementAngle relative to the parent coordinate system, which is relevant for the featu" +
            "re teaching of placement positions. ")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double TeachPlacementAngleDegrees
        {
            // TeachPlacementAngleDegrees is read and written with its own channel operations,
            // separate from TeachPlacementAngle. This proxy does no conversion between the two.
            get
            {
                double returnValue = 0;
                int retry = 0;

                if (this.SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                // The value comes from get_TeachPlacementAngleDegrees_Long, not
                                // from the TeachPlacementAngle getter, so the two properties
                                // always cost separate server calls.
                                returnValue = (Double) GetChannel().get_TeachPlacementAngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:double TeachPlacementAngleDegrees: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                }

                return (returnValue);
            }
            // Writes through set_TeachPlacementAngleDegrees_Long under its own transaction. Any
            // relation to TeachPlacementAngle is handled outside this proxy.
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //parameters check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }
                                GetChannel().set_TeachPlacementAngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:double TeachPlacementAngleDegrees: Got exception!",Logger.LogLevel.Error,ex ); 
                                throw;
                            }

                        }
                    }
                    // Commit closes this property's transaction scope.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets the inspection data by accompanying with PlacementPositionInspectionType.
        /// </summary>
        /// <param name="inspectionType">Criteria inspectionType.</param>
        /// <returns>The PlacementPositionInspection object.</returns>
        public PlacementPositionInspection GetInspectionData(PlacementPositionInspectionType inspectionType)
        {
            // The outer try covers the whole method, so any exception not handled inside the loop
            // is logged once under this method's name and rethrown. That includes exceptions from
            // GetChannel, the retry helpers or the wrapping step.
            try
            {
                // The enum is sent as its underlying int value. A value that matches no defined
                // member is still cast and sent unchanged.
                int inspectionTypeToWrite = (int) inspectionType;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection tmp = null;
                PlacementPositionInspection returnValue = null;
                int retry = 0;

                // Inside the loop only communication and socket errors are caught. Any other
                // exception goes straight to the outer catch.
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            //parameters check
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }
                            // tmp holds the contract-side PlacementPositionInspection, which is
                            // distinct from the proxy type this method returns.
                            tmp = GetChannel().GetInspectionData_Int_Long(OID_Long, ParentId_Long, ServerObjectId, inspectionTypeToWrite);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                    }
                }

                // A null reply, or a loop that ran out of attempts, leaves tmp null, and the
                // method then returns null instead of a proxy object.
                if (tmp != null)
                {
                    // ObjectInstanceHelper.GetOrCreateNonserver receives the session, the contract
                    // object and this placement. Its result is cast to the proxy
                    // PlacementPositionInspection handed back to the caller.
                    returnValue = (PlacementPositionInspection)ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection, PlacementPositionInspection>(SessionInstance, tmp, this, true);
                }

                return (returnValue);
            }
            catch (Exception ex)
            {
                // The log names the method with an _Int suffix that matches the channel operation
                // used.
                Logger.DoLog("ComponentPlacement.GetInspectionData_Int(): Got exception!",Logger.LogLevel.Error,ex ); 
                throw;
            }
        }

       /// <summary>
       /// Updates the association changed.
       /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // The start message is logged only when debug logging is on, so no log entry is made
            // otherwise.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ComponentPlacement.OnUpdatedAssociation()");
            }

            int retry = 0;

            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //parameters check
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        // Tells the server that the association identified by _aid changed. _aid
                        // is narrowed to Int32 for the call.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32 )_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions other than communication and socket errors are logged with
                        // this method name and rethrown to the caller of OnUpdatedAssociation.
                        Logger.DoLog("ComponentPlacement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex); 
                        throw;
                    }

                }
            }
        }

        /// <summary>
        /// Gets the proxy channel.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentPlacement GetChannel()
        {
            // Looks up the channel by the contract name IComponentPlacement and this object's
            // SessionInstance on every call. Each remote member in this class goes through it once
            // per attempt.
            return (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentPlacement>("IComponentPlacement", SessionInstance));
        }

        /// <summary>
        /// Gets the proxy channel.
        /// </summary>
        object IProxy.GetProxy()
        {
            // The explicit IProxy implementation returns the same channel typed as object, so code
            // that only knows IProxy can reach it.
            return (GetChannel());
        }

        /// <summary>
        /// Processes the create subobject notification
        /// </summary> 
        internal override void ProcessCreateNotification(NotificationCreateSubObject  notificationCreate)
        {
            // AID_Int from the notification is cast to AssociationId to pick the association that
            // gained a sub-object.
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int))
            {
                // Alternative components form a collection, so the notification is passed to that
                // collection to handle and the method returns.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentPlacement_m_spAlternativeComponents: _fieldAlternativeComponents.ProcessCreateNotification(notificationCreate); return;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentPlacement_m_spPlacementOffset:
                    // A single-valued child is created only when the field is null or holds an
                    // object whose OID_Long is 0. If it already holds an object with a nonzero id,
                    // for example 42, the case breaks and the notification is dropped without
                    // reaching the custom hook.
                    if (_fieldPlacementOffset == null || _fieldPlacementOffset.OID_Long == 0)
                    {
                        _fieldPlacementOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PlacementOffset>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                // Inspection types are a collection, so the notification is forwarded to it, as
                // for alternative components.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentPlacement_m_spInspectionTypes: _fieldInspectionTypes.ProcessCreateNotification(notificationCreate); return;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentPlacement_m_spAccuracy:
                    // Same rule as for the placement offset: the accuracy specification is created
                    // only when the field is empty or its OID_Long is 0. Otherwise the break
                    // leaves the existing object in place.
                    if (_fieldAccuracy == null || _fieldAccuracy.OID_Long == 0)
                    {
                        _fieldAccuracy = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PlacementAccuracySpecification>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                default:
                    // Any association id not listed above goes to
                    // OnCustomProcessCreateNotification, including values that match no
                    // AssociationId member.
                    OnCustomProcessCreateNotification(notificationCreate);
                    return;
            }
        }
    }
}
