/*
 * A client-side proxy for one cleaning-mode record held by a remote service: it holds a clean rate
 * and a reference to a printer cleaning profile. Property reads come from local fields, while
 * property writes first go to the service channel and only then change the local copy and record
 * the old value with the rollback manager. Every remote call runs under LockObject inside the same
 * retry loop, which checks service liveness and hands communication and socket errors to
 * ReliableChannelHelper. Incoming update notifications and undo operations write straight into the
 * same fields, and the profile reference is kept as an OID in a coupler and resolved into an
 * object only when needed. The find and child-collection methods walk from this object into that
 * referenced profile and then defer to the base-class hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;
using TransactionScope = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code is generated, measurements are reasonable.")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Instantiation performed using reflection.")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "CleaningMode", Justification = "This is the type name.")]
    public sealed class CleaningMode : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Runs after the whole object graph has been deserialized, so the session is attached
        /// before anything touches the caches or the parents.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are entered in the static non-server cache, which matches the
            // registration that LoadData does for them.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session is set, because the object is not
            // usable until both are in place.
            SetParentsAfterDeserialization();
        }

        #region Fields

        /// <summary>
        /// Resolved profile object for the CleanMode reference, or null when not yet resolved or
        /// when there is no reference; LoadData clears it so the next read resolves it again from
        /// the coupler.
        /// </summary>
        private PrinterCleaningProfile _fieldCleanMode;
        /// <summary>
        /// Holds the OID of the referenced cleaning profile; IsLoaded tells whether a reference is
        /// set, and SetOID(0, ...) clears it.
        /// </summary>
        private readonly Coupler _fieldCleanModeId = new Coupler();
        /// <summary>
        /// Local copy of the clean rate, written by LoadData, the setter, update notifications and
        /// undo.
        /// </summary>
        private int _fieldCleanRate;

        #endregion

        #region Instantiation

        /// <summary>
        /// Initializes a new instance of the <see cref="CleaningMode"/> class.
        /// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CleaningMode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CleaningMode()
        {
            // Asks the remote service to create a new cleaning mode and loads the returned data
            // into this proxy, using the session that SessionInstance supplies when none is passed
            // in.
            using (new Log4NetRuntimeContextScope("CleaningMode()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting CleaningMode()");
                }

                // nRetry is passed by ref to the helper methods, which decide how far it advances;
                // once it reaches MaxNumberOfRetryAttempts the loop ends without raising anything
                // here, leaving the object unloaded.
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked dead and the session is not initializing,
                            // the call is skipped and only a liveness check runs on this pass; the
                            // create call is attempted on a later pass.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                // A successful call marks the service alive again, so later calls
                                // on the same session skip the liveness check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException caught)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException caught)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
                        }
                        catch (Exception caught)
                        {
                            // Errors other than communication or socket failures are not retried:
                            // they are logged and rethrown unchanged.
                            Logger.DoLog("CleaningMode(): Got exception!", Logger.LogLevel.Error, caught);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CleaningMode"/> class.
        /// </summary>
        /// <param name="session">The session instance which identifies which unique adapter connection to use.</param>
        public CleaningMode(Session session)
            : base(session)
        {
            // Same create-and-load sequence as the parameterless constructor, but bound to the
            // session passed in, so it works when more than one adapter connection is open.
            using (new Log4NetRuntimeContextScope("CleaningMode(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting CleaningMode()");
                }

                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException caught)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException caught)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
                        }
                        catch (Exception caught)
                        {
                            Logger.DoLog("CleaningMode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, caught);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data that was already fetched from the service as a child of parent; no remote
        /// call is made, and the object is added to its parent's sub-object cache.
        /// </summary>
        internal CleaningMode(Contracts.Data.Business.Objects.CleaningMode data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor, but it also stores the association id that
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal CleaningMode(Contracts.Data.Business.Objects.CleaningMode data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification: the type is set explicitly, and any update
        /// packets in the notification are applied before the object is marked loaded.
        /// </summary>
        internal CleaningMode(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.CleaningMode);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an empty, already-loaded proxy for an association with no data; the fields keep
        /// their defaults, so CleanRate is 0 and there is no profile reference.
        /// </summary>
        internal CleaningMode(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.CleaningMode);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Entry point used with base-class data: anything that is not cleaning-mode data is
        /// ignored silently.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var objectTypeImp = data as Contracts.Data.Business.Objects.CleaningMode;
            if (objectTypeImp != null)
            {
                LoadData(objectTypeImp);
            }
        }

        /// <summary>
        /// Copies service data into the fields under LockObject and registers the object in the
        /// session caches; IsLoaded stays false while the copy is in progress.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.CleaningMode data)
        {
            lock (LockObject)
            {
                // A resource object is loaded only once; later loads, including the one Reload
                // triggers, return here and keep the current values.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading CleaningMode with OID: {0}", data.OID_Long);

                IsLoaded = false;

                // Negative OIDs are temporary ids that may already have a permanent id in MapOids;
                // for example, data with OID -5 and MapOids[-5] = 1234 is stored under 1234. The
                // incoming data object is changed in place.
                if (data.OID_Long < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
                SetOid(data.OID_Long);
                base.LoadData(data);

                // Registration happens after SetOid, so the cache key is the mapped OID and not
                // the temporary one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

	            _fieldCleanRate = data.CleanRate;
	            _fieldCleanModeId.SetOID(data.CleanMode_Long, SessionInstance);
                // Only the OID is kept here; clearing the cached object makes the CleanMode getter
                // resolve it again from the new OID.
                _fieldCleanMode = null;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The type is set near the end so it replaces whatever base.LoadData may have put
                // there.
                UpdateObjectType(ObjectType.CleaningMode);

                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

		/// <summary>
		/// Reload this instance.
		/// </summary>
		public override void Reload()
		{
			// Fetches fresh data for this OID, parent and server object from the service and loads
			// it, using the same retry loop as the constructors; a resource object keeps its
			// values because LoadData returns early for it.
			using (new Log4NetRuntimeContextScope("Reload"))
			{
			    if (Logger.IsDebugEnabled)
			    {
			        Logger.DoLog("Starting CleaningMode.Reload()");
			    }

			    int nRetry = 0;
			    lock (LockObject)
			    {
			        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
			                }
			                else
			                {
			                    var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
			                    LoadData(data);

			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
			            }
			            catch (System.ServiceModel.CommunicationException caught)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException caught)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
			            }
			            catch (Exception caught)
			            {
			                Logger.DoLog("CleaningMode.Reload(): Got exception!", Logger.LogLevel.Error, caught);
			                throw;
			            }
			        }
			    }
			}
		}

        #endregion

        #region Properties

        #region CleanMode

	    /// <summary>
	    /// Reference to a cleaning profile, kept as an OID in the coupler and resolved into an
	    /// object only when first read.
	    /// </summary>
	    [Documentation("")]
	    [TypeConverter(typeof(ExpandableObjectConverter))]
	    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	    [DefaultValue(null)]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Coupler)]
		public PrinterCleaningProfile CleanMode
		{
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.PrinterCleaningProfile CleanMode"))
                {
                    try
				    {
                        // Resolves lazily: it goes to ObjectInstanceHelper only when a reference
                        // exists but has not been turned into an object yet, and otherwise returns
                        // the cached object or null.
                        if (_fieldCleanMode == null && _fieldCleanModeId.IsLoaded)
                        {
                            _fieldCleanMode = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, _fieldCleanModeId);
                        }
					    return _fieldCleanMode;
                    }
                    catch (Exception caught)
                    {
                        Logger.DoLog("CleaningMode:ProxyBiz.PrinterCleaningProfile CleanMode: Got exception!", Logger.LogLevel.Error, caught);
                        throw;
                    }
                }
			}
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.PrinterCleaningProfile CleanMode"))
                {
                    // Skips the write when the value equals the resolved profile, or when there is
                    // no reference and null is requested; a reference that is set but not yet
                    // resolved is not compared, so it always goes to the service.
                    if ((_fieldCleanMode != null && _fieldCleanMode.Equals(value)) || (!_fieldCleanModeId.IsLoaded && value == null))
                    {
                        return;
                    }
        
		            // Checks the new profile against this object's session before any remote call
		            // is made.
		            ValidateObjectSessionInstances(value);

		            // The write runs inside a transaction scope that is committed only after the
		            // loop; if an exception escapes, Commit is not reached.
		            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
					                    // The service is called first, so a failed call leaves the
					                    // coupler, the rollback record and the field unchanged;
					                    // the previous object is recorded before the field is
					                    // overwritten so the undo can restore it.
					                    if (value != null)
					                    {
						                    GetChannel().set_CleanModeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
						                    _fieldCleanModeId.SetOID(value.OID_Long, SessionInstance);
						                    RollbackManager.Set(_fieldCleanMode, PropertyId.CleaningMode_CleanModeRef, this);
						                    _fieldCleanMode = value;
					                    }
					                    else
					                    {
						                    // Clearing the reference sends null to the service and
						                    // sets the coupler OID to 0, which is how the code
						                    // marks that there is no reference.
						                    GetChannel().set_CleanMode_Long(OID_Long, ParentId_Long, ServerObjectId, null);
						                    _fieldCleanModeId.SetOID(0, SessionInstance);
						                    RollbackManager.Set(_fieldCleanMode, PropertyId.CleaningMode_CleanModeRef, this);
						                    _fieldCleanMode = null;
					                    }

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException caught)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException caught)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
                                }
                                catch (Exception caught)
                                {
                                    Logger.DoLog("CleaningMode:ProxyBiz.PrinterCleaningProfile CleanMode: Got exception!", Logger.LogLevel.Error, caught);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
			}
		}

        #endregion

        #region CleanRate

	    /// <summary>
	    /// The attribute declares a range of 0 to 200; the setter below sends the value to the
	    /// service as given.
	    /// </summary>
	    [RangeValue(0, 200)]
	    [DefaultValue(0)]
	    [Documentation("")]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
		public int CleanRate
		{
            get
            {
				// The read is served from the local copy without any remote call.
				return _fieldCleanRate;
			}
            set
            {
					using (new Log4NetRuntimeContextScope("set_int CleanRate"))
					{
						// Writing the current value is a no-op: for example, setting 5 when the
						// field is already 5 makes no service call and adds no rollback entry.
						if (_fieldCleanRate.Equals(value))
						{
							return;
						}
			
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int nRetry = 0;
							lock (LockObject)
							{
								while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
										}
										else
										{
											// The server write comes first; the old rate is
											// recorded with the rollback manager only after it
											// succeeds, and only then is the field updated.
											GetChannel().set_CleanRate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldCleanRate, PropertyId.CleaningMode_CleanRate, this);
											_fieldCleanRate = value;

											SessionInstance.IsServiceAlive = true;
											break;
										}
									}
									catch (System.ServiceModel.CommunicationException caught)
									{
										ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
									}
									catch (System.Net.Sockets.SocketException caught)
									{
										ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
									}
									catch (Exception caught)
									{
										Logger.DoLog("CleaningMode:int CleanRate: Got exception!", Logger.LogLevel.Error, caught);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
			}
		}

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Sends the stored association id, cast to int, to the service whenever the association
        /// changes, using the same retry and error handling as the property setters.
        /// </summary>
        protected override void OnUpdatedAssociation()
		{
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
			    if (Logger.IsDebugEnabled)
			    {
			        Logger.DoLog("Starting CleaningMode.OnUpdatedAssociation()");
			    }

			    int nRetry = 0;
			    lock (LockObject)
			    {
			        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
			                }
			                else
			                {
			                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
			            }
			            catch (System.ServiceModel.CommunicationException caught)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException caught)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref nRetry, caught, SessionInstance);
			            }
			            catch (Exception caught)
			            {
			                Logger.DoLog("CleaningMode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, caught);
			                throw;
			            }
			        }
			    }
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Fetches the cleaning-mode service channel for this object's session from SessionManager,
		/// looked up again on each call.
		/// </summary>
		private Contracts.Service.Business.Objects.ICleaningMode GetChannel()
		{
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.ICleaningMode>("ICleaningMode", SessionInstance);
		}
		#endregion 


		#region IProxy Members

        /// <summary>
        /// Hands out the same channel GetChannel returns, so callers can reach the service
        /// directly.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region ProcessCreateNotification

        /// <summary>
        /// No cleaning-mode-specific handling is done here; the whole notification goes to the
        /// custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
			var aid = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

		#endregion

		#region ProcessDeleteNotification

		/// <summary>
		/// The hook's result is returned unchanged to the caller.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

		#endregion

        #region ProcessUpdateNotification
          
        /// <summary>
        /// Applies each packet in order, so when two packets change the same property the later one
        /// wins; packet versions are passed on to the base update helpers.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
            foreach (var update in notificationUpdate.Packets)
            {
                var version = update.Version;
                switch ((PropertyId)update.PropertyId_Int)
                {
                    case PropertyId.CleaningMode_CleanModeRef:
                        // The reference update changes both the cached object and the coupler OID,
                        // with the new value unboxed as a long.
                        SetVersionAndUpdateReference(PropertyId.CleaningMode_CleanModeRef, version, ref _fieldCleanMode, _fieldCleanModeId, (long) update.NewValue);
                        break;
                    case PropertyId.CleaningMode_CleanRate:
                        SetVersionAndUpdate(PropertyId.CleaningMode_CleanRate, version, ref _fieldCleanRate, (int) update.NewValue);
                        break;
                    default:
                        // Property ids not handled here are passed to the custom hook, one packet
                        // at a time.
                        OnCustomProcessUpdateNotification(update);
                        break;
                }
            }
        }

        #endregion

        #region FindObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the OID to long and forwards; the same pattern is used by
            // every int overload below.
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging; the finally block logs the outcome even when an
        /// exception is rethrown, and in that case it reports that nothing was found.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CleaningMode[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                obj = InternalFindObject(nOid);
                return obj;
            }
            catch (Exception caught)
            {
                Logger.DoLog("CleaningMode.FindObject(): Got exception!", Logger.LogLevel.Error, caught);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("CleaningMode[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("CleaningMode[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Same logging wrapper as FindObject, but the search also goes into the referenced
        /// profile.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject obj = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting CleaningMode[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    obj = InternalFindObjectDeep(nOid);
                    return obj;
                }
                catch (Exception caught)
                {
                    Logger.DoLog("CleaningMode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, caught);
                    throw;
                }
                finally
                {
                    if (obj != null)
                    {
                        Logger.DoLog("CleaningMode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("CleaningMode[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }

        #endregion


		#region GetChildServerObjects


		/// <summary>
		/// The null check comes before anything else so the finally block, which reads
		/// dictServerObjects.Count, never runs against a null dictionary.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting CleaningMode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception caught)
                {
                    Logger.DoLog("CleaningMode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, caught);
                    throw;
                }
                finally
                {
                    Logger.DoLog("CleaningMode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
			}
		}

		#endregion

		#region GetChildSubObjects

		/// <summary>
		/// Rejects a null list and otherwise defers to InternalGetChildSubObjects, logging and
		/// rethrowing any exception.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception caught)
            {
                Logger.DoLog("CleaningMode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, caught);
                throw;
            }
		}

		#endregion

        #region FindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally-block logging as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CleaningMode[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                obj = InternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception caught)
            {
                Logger.DoLog("CleaningMode.FindServerObject(): Got exception!", Logger.LogLevel.Error, caught);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("CleaningMode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("CleaningMode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        #endregion

        #region IsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the finally block logs the
        /// result, which stays false if an exception is thrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bIsReferencedInHierarchy = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting CleaningMode[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
                    return bIsReferencedInHierarchy;
                }
                catch (Exception caught)
                {
                    Logger.DoLog("CleaningMode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, caught);
                    throw;
                }
                finally
                {
                    Logger.DoLog("CleaningMode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, OID_Long);
                }
            }
        }
        #endregion


        #region IUndo members

        /// <summary>
        /// Only the first property in the undo operation is applied; the field is set back to the
        /// recorded value without any call to the service.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var undoProperty = operation[0];
            var undoProperyId = undoProperty.Id;
            var undoValue = undoProperty.Value;
            switch (undoProperyId)
            {
                case PropertyId.CleaningMode_CleanModeRef:
                    Logger.DoLog(
          "Object [" + ObjectTypeName +
          "] OID [" + OID_Long +
          "] "
          + "PropertyId [" + undoProperyId +
          "] Value ] [" + _fieldCleanMode +
          "] Orig Value = [" + undoValue +
          "]."
          , "Undo");

                    // When the profile is restored, the coupler OID is set to match it, or to 0
                    // when the restored value is null, so the getter and the search methods see
                    // the same reference.
                    var tempValue = _fieldCleanMode;
                    _fieldCleanMode = (PrinterCleaningProfile) undoValue;
                    if (_fieldCleanMode != null)
                    {
                        _fieldCleanModeId.SetOID(_fieldCleanMode.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldCleanModeId.SetOID(0, SessionInstance);
                    }
                    undoValue = tempValue;
                    break;
                case PropertyId.CleaningMode_CleanRate:
                    Logger.DoLog(
          "Object [" + ObjectTypeName +
          "] OID [" + OID_Long +
          "] "
          + "PropertyId [" + undoProperyId +
          "] Value ] [" + _fieldCleanRate +
          "] Orig Value = [" + undoValue +
          "]."
          , "Undo");

                    var tempValueActionDeltaEnum = _fieldCleanRate;
                    // The recorded value is unboxed as an int, so it must have been recorded from
                    // the int field.
                    _fieldCleanRate = (int) undoValue;
                    undoValue = tempValueActionDeltaEnum;
                    break;
                default:
                    // Property ids this class does not own are passed to the custom undo hook.
                    undoValue = OnCustomUndo(undoProperyId, undoValue);
                    break;
            }
        }

        #endregion


        #region Internal versions of Recusion methods


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Matches only this object's own OID; everything else is left to the hook, without looking
        /// into the referenced profile.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception caught)
            {
                Logger.DoLog("CleaningMode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, caught);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Checks this object first, then the referenced profile and its own descendants, and then
        /// the hook; the first match found is returned.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject obj;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // A deep search resolves an unresolved profile reference, so it can create or load
                // that profile object as a side effect.
                if (_fieldCleanMode == null && _fieldCleanModeId.IsLoaded)
                {
                    _fieldCleanMode = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, _fieldCleanModeId);
                }
                if (_fieldCleanMode != null)
                {
                    if (_fieldCleanMode.OID_Long == nOid)
                    {
                        return _fieldCleanMode;
                    }
                    obj = _fieldCleanMode.InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                obj = OnInternalFindObjectDeep(nOid);
                return obj;
            }
            catch (Exception caught)
            {
                Logger.DoLog("CleaningMode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, caught);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Compares against the coupler OID before resolving anything, so the profile object is
        /// only resolved when its OID matches.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                if (_fieldCleanModeId.IsLoaded && _fieldCleanModeId.OID == nServerObjectId)
                {
                    if (_fieldCleanMode == null)
                    {
                        _fieldCleanMode = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, _fieldCleanModeId);
                    }

                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldCleanMode.ObjectType);
                    return _fieldCleanMode;
                }

                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception caught)
            {
                Logger.DoLog("CleaningMode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, caught);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are recorded one level below the caller: called with level 0, the
                // profile is recorded at level 1 and its own children are searched from level 1.
                nHierarchyLevel++;

                // With bOnlyIncludeLoaded set, an unresolved reference is not resolved and is left
                // out.
                if (!bOnlyIncludeLoaded && _fieldCleanMode == null && _fieldCleanModeId.IsLoaded)
                {
                    _fieldCleanMode = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, _fieldCleanModeId);
                }
                if (_fieldCleanMode != null && _fieldCleanMode.IsServerObject)
                {
                    // A profile already present keeps the level it was first recorded with, but
                    // its children are still walked again.
                    if (!dictServerObjects.ContainsKey(_fieldCleanMode))
                    {
                        dictServerObjects.Add(_fieldCleanMode, nHierarchyLevel);
                    }

                    _fieldCleanMode.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception caught)
            {
                Logger.DoLog("CleaningMode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, caught);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Adds this object itself first and then lets the hook add anything else.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception caught)
            {
                Logger.DoLog("CleaningMode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, caught);
                throw;
            }
        }

        #region InternalIsReferencedInHierarchy Recursive Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Unlike the deep search, this check only follows a profile that is already resolved; a
        /// reference held only as an OID in the coupler is not looked at.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldCleanMode != null)
                {
                    if (_fieldCleanMode.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldCleanMode.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception caught)
            {
                Logger.DoLog("CleaningMode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, caught);
                throw;
            }
        }
        #endregion

        #endregion
    }
}
