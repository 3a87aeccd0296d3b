/*
 * Client-side proxy for a printer configuration object that lives in a remote service. It holds
 * one boolean flag and four composite child proxies, and it reaches the service through a channel
 * that SessionManager resolves per session. New instances are created on the service by the public
 * constructors. The internal constructors build the proxy from data, notifications or an
 * association that a parent supplies. LoadData copies a data contract into the local fields and
 * reuses child proxies whose OID and type still match. The HawkEye setter writes to the service
 * before it changes the local copy. The notification handlers and the Find and Get methods walk
 * the four children in a fixed order (Deposition, Clamping, Support, Cleaning) and then hand off
 * to the On... hooks. LockObject serializes loading and remote calls, and the session's
 * IsServiceAlive flag decides whether a call is attempted or the service is probed first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]
	public sealed partial class PrinterAvailableConfigurations : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Member Fields


        #region Primitive Types


        /// <summary>
        /// Local copy of the flag. LoadData, the HawkEye setter (only after the remote call
        /// succeeds), update notifications and Undo write it; the getter reads it without asking
        /// the service.
        /// </summary>
        private System.Boolean _fieldHawkEye = false;

		#endregion //Primitive Types


        
		#region Collection Types

		#endregion //Collection Types

        #region Composite Types
        
        
        /// <summary>
        /// Child proxy for the Deposition association. LoadData nulls it when the incoming data has
        /// no Deposition, a create notification fills it only while it is null or has OID 0, and a
        /// delete notification whose OID matches clears it.
        /// </summary>
        private AvailableApplicators _fieldDeposition = null;
        
        /// <summary>
        /// Child proxy for Clamping; it follows the same null, replace and clear rules as
        /// _fieldDeposition.
        /// </summary>
        private AvailableClamps _fieldClamping = null;
        
        /// <summary>
        /// Child proxy for Support; it follows the same null, replace and clear rules as
        /// _fieldDeposition.
        /// </summary>
        private AvailablePrinterTooling _fieldSupport = null;
        
        /// <summary>
        /// Child proxy for Cleaning; it follows the same null, replace and clear rules as
        /// _fieldDeposition.
        /// </summary>
        private AvailablePrinterCleaning _fieldCleaning = null;

        #endregion //Composite Types

		#endregion // Member Fields

		#region Constructors

		/// <summary>
		/// Runs after the serializer has rebuilt the object graph. The session must be attached
		/// first, because the cache registration below checks _session and goes through it. A
		/// resource object is registered again in the static non-server cache under its OID, and
		/// the parent links are restored last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
			if (null != _session && IsResourceObject)
			{
				// Resource objects are registered under OID_Long, so the OID has to be
				// deserialized by this point; a null _session skips registration without an error.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}

        /// <summary>
        /// Asks the service to create a new object and loads the returned data into this proxy,
        /// using the session that the base class supplies. The loop never increments nRetryAttempt
        /// itself. Only ForceCheckAlive and HandleCommunicationError advance it, through ref, so
        /// the loop ends either on a successful Create or once the counter reaches
        /// MaxNumberOfRetryAttempts.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterAvailableConfigurations(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterAvailableConfigurations()
		{
            using (new Log4NetRuntimeContextScope("PrinterAvailableConfigurations()"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting PrinterAvailableConfigurations()");
                }
                int nRetryAttempt = 0;
                // The lock is held for the whole retry loop, remote calls included, so any other
                // member that locks LockObject on this instance waits until creation finishes.
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked as down and the session is not
                            // initializing, the code probes the service instead of calling it.
                            // During initialization the probe is skipped and the call is attempted
                            // directly.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // Create returns the new object's data contract, and LoadData
                                // fills the fields from it. IsServiceAlive is set only after both
                                // succeed, so an exception in LoadData leaves the flag as it was.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            // Communication failures from WCF do not leave the loop; the helper
                            // adjusts the attempt counter and the session state, then the next
                            // pass probes or retries.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any exception other than a communication or socket error is logged
                            // and rethrown with throw; which keeps the original stack trace and
                            // ends the retry loop at once.
                            Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}

        /// <summary>
        /// Runs the same create-and-load retry loop as the parameterless constructor, but binds to
        /// the given session through base(session) before the body runs. This is the form to use
        /// when more than one adapter is connected.
        /// </summary>
        public PrinterAvailableConfigurations(Architecture.Objects.Session session): base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterAvailableConfigurations(ProxyArch.Session session)"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting PrinterAvailableConfigurations()");
                }
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion // Constructors


        #region Load Data Methods

        /// <summary>
        /// Builds a proxy from data a parent has already fetched. The parent is set before
        /// LoadData, so loading and caching can already see the hierarchy. Unlike the other
        /// internal constructors, this one passes true as the second SetParent argument, and it
        /// stores no association id.
        /// </summary>
        internal PrinterAvailableConfigurations(Contracts.Data.Business.Objects.PrinterAvailableConfigurations data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session): base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, with two differences: SetParent gets false as its
        /// second argument, and the association id is stored after the data has loaded.
        /// </summary>
        internal PrinterAvailableConfigurations(Contracts.Data.Business.Objects.PrinterAvailableConfigurations data, Architecture.Interfaces.IObject parent, AssociationId aid, Architecture.Objects.Session session): base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds a proxy from a create notification instead of a data contract. LoadData never
        /// runs here, so the object type is set explicitly and the fields stay at their defaults,
        /// unless an update notification travelling with the create notification fills them through
        /// ProcessUpdateNotification.
        /// </summary>
        internal PrinterAvailableConfigurations(Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session): base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterAvailableConfigurations);
            if (null != notificationCreate.NotificationUpdate)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object is marked as loaded even when there was no update notification. In that
            // case HawkEye is false and all four children are null.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates an empty proxy that is tied to a parent association. It is marked as loaded
        /// without any field data, so its values come only from later notifications or a reload.
        /// </summary>
        internal PrinterAvailableConfigurations(Architecture.Interfaces.IObject parent, AssociationId aid, Architecture.Objects.Session session): base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterAvailableConfigurations);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion // Load Data Methods 

        #region Base Overrides

        /// <summary>
        /// Only data of this exact contract type is loaded; any other ObjectBase makes the as-cast
        /// return null, and the call does nothing.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// is data an object of type PrinterAvailableConfigurations ?
			Contracts.Data.Business.Objects.PrinterAvailableConfigurations data2 = data as Contracts.Data.Business.Objects.PrinterAvailableConfigurations;
			if (null != data2)
			{
				LoadData(data2);
			}
		}
        #endregion // Base Overrides

        #region Action the object


        #endregion // Action the object

		#region Methods

        #region Isd Methods

        /// <summary>
        /// Copies a data contract into this proxy under LockObject. A resource object that is
        /// already loaded returns at once, so repeated loads and reloads of a resource object
        /// change nothing. If data is null, the log call that reads data.OID_Long throws before any
        /// field is touched.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.PrinterAvailableConfigurations data)
        {
            lock (LockObject)
            {
                if (IsLoaded && IsResourceObject)
                {
                    // we have loaded the object already before
                    // we do not have to do this again
                    return;
                }

                // From here, IsLoaded stays false until the last line. An exception while the
                // children load leaves the object marked as not loaded.
                Common.Proxy.Logging.Logger.DoLog("Loading PrinterAvailableConfigurations with OID: {0}", data.OID_Long);
                IsLoaded = false;

                // A negative OID is looked up in the session's MapOids and replaced when a mapping
                // exists; the incoming contract is rewritten as well. For example, data.OID_Long =
                // -7 with MapOids[-7] = 4200 makes SetOid(4200). A negative OID without a mapping
                // is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // set the OID first so it is available when cacheing is working..
                SetOid(data.OID_Long);
                // The base data loads after SetOid, so the base class sees the final OID. The
                // object goes into the cache before its children load, so a child that looks up
                // its parent by OID can find it.
                base.LoadData(data);

                //always add the new object to the server object cache!
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The flag is copied straight from the contract. No rollback entry is recorded,
                // because this is data from the service and not a user change.
                _fieldHawkEye = data.HawkEye;

                #region Deposition
                // The child proxy is handled in one of three ways. Missing data clears it. Data
                // whose OID and object type both match the current child reloads that same
                // instance, so references to it stay the same object. Anything else gets a proxy
                // from GetOrCreateNonserver, tagged with the Deposition association id.
                if (null != data.Deposition)
                {
                    // The type check compares the enum as an int with ObjectType_Int. A child with
                    // the same OID but a different object type is therefore replaced, not
                    // reloaded.
                    if (null != _fieldDeposition && _fieldDeposition.OID_Long == data.Deposition.OID_Long && (int)_fieldDeposition.ObjectType == data.Deposition.ObjectType_Int)
                    {
                        _fieldDeposition.LoadData(data.Deposition);
                    }
                    else
                    {
                        // The helper receives this object as parent, together with the association
                        // id. The final false argument is passed on as it is.
                        _fieldDeposition = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AvailableApplicators, AvailableApplicators>(SessionInstance, data.Deposition, this, AssociationId.PrinterAvailableConfigurations_m_spDeposition, false);
                    }
                }
                else
                {
                    _fieldDeposition = null;
                }

                #endregion //Deposition
                #region Clamping
                // Clamping follows the same clear, reload or get-or-create rule as Deposition,
                // with its own contract type and association id.
                if (null != data.Clamping)
                {
                    if (null != _fieldClamping && _fieldClamping.OID_Long == data.Clamping.OID_Long && (int)_fieldClamping.ObjectType == data.Clamping.ObjectType_Int)
                    {
                        _fieldClamping.LoadData(data.Clamping);
                    }
                    else
                    {
                        _fieldClamping = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AvailableClamps, AvailableClamps>(SessionInstance, data.Clamping, this, AssociationId.PrinterAvailableConfigurations_m_spClamping, false);
                    }
                }
                else
                {
                    _fieldClamping = null;
                }

                #endregion //Clamping
                #region Support
                // Support follows the same clear, reload or get-or-create rule, using
                // AvailablePrinterTooling and the Support association id.
                if (null != data.Support)
                {
                    if (null != _fieldSupport && _fieldSupport.OID_Long == data.Support.OID_Long && (int)_fieldSupport.ObjectType == data.Support.ObjectType_Int)
                    {
                        _fieldSupport.LoadData(data.Support);
                    }
                    else
                    {
                        _fieldSupport = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AvailablePrinterTooling, AvailablePrinterTooling>(SessionInstance, data.Support, this, AssociationId.PrinterAvailableConfigurations_m_spSupport, false);
                    }
                }
                else
                {
                    _fieldSupport = null;
                }

                #endregion //Support
                #region Cleaning
                // Cleaning follows the same clear, reload or get-or-create rule, using
                // AvailablePrinterCleaning and the Cleaning association id.
                if (null != data.Cleaning)
                {
                    if (null != _fieldCleaning && _fieldCleaning.OID_Long == data.Cleaning.OID_Long && (int)_fieldCleaning.ObjectType == data.Cleaning.ObjectType_Int)
                    {
                        _fieldCleaning.LoadData(data.Cleaning);
                    }
                    else
                    {
                        _fieldCleaning = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AvailablePrinterCleaning, AvailablePrinterCleaning>(SessionInstance, data.Cleaning, this, AssociationId.PrinterAvailableConfigurations_m_spCleaning, false);
                    }
                }
                else
                {
                    _fieldCleaning = null;
                }

                #endregion //Cleaning

                // now we have to add this instance to the static non server list
                // useful when we have to do a back reference when loading data..
                // e.g. Head in Subsystem...
                if (IsResourceObject)
                {
                    // Resource objects are registered only after every child has loaded.
                    // OnDeserialization performs the same registration after deserialization.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is set only after all data is in place. OnLoadDataComplete runs
                // before IsLoaded becomes true, so the hook still sees the object as loading.
                UpdateObjectType(ObjectType.PrinterAvailableConfigurations);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches this object's current data from the service by OID, parent id and server object
        /// id, then passes it to LoadData inside the same retry loop as the constructors. For a
        /// resource object that is already loaded, the data is fetched but LoadData returns without
        /// applying it.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting PrinterAvailableConfigurations.Reload()");
                }
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // The fetch and the load happen on the same pass. A communication
                                // error in either one sends the loop to another attempt.
                                var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion //Isd Methods

        #region Attribute accessors

		#region Primitive Types

        /// <summary>
        /// Getter reads only the local copy. Setter sends the new value to the service inside a
        /// transaction scope and updates the local copy only after the service accepted it.
        /// </summary>
        [Architecture.Attributes.Model(true)]
		[DefaultValue(false)]
        [Documentation("")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Boolean HawkEye
		{
			get
			{
                return _fieldHawkEye;
			}
			set
			{
                using (new Log4NetRuntimeContextScope("set_bool HawkEye"))
                {
                    // Setting the current value returns at once, with no transaction, no remote
                    // call and no rollback entry.
                    if (_fieldHawkEye.Equals(value))
                    {
                        return;
                    }
                    // The scope is committed only after the retry loop has ended without throwing.
                    // An exception disposes the scope without Commit. Commit is also reached when
                    // the loop ends because the attempt counter ran out.
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                    else
                                    {
                                        // The service is called first. If it throws, neither the
                                        // rollback record nor the local field has changed, so the
                                        // proxy still matches the service.
                                        GetChannel().set_HawkEye_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old value is handed to RollbackManager before the
                                        // field is overwritten, so the rollback entry holds the
                                        // value from before the change.
                                        RollbackManager.Set(_fieldHawkEye, PropertyId.PrinterAvailableConfigurations_HawkEye, this);
                                        _fieldHawkEye = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations:bool HawkEye: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit sits outside the lock, after all attempts, so it runs once for
                        // each call of the setter.
                        scope.Commit();
                    }
                }
			}
		}

		#endregion // Primitive Types

		#region Composite Types
        
		


        #region Property Deposition
        /// <summary>
        /// The child is read-only from outside; only LoadData and the notification handlers replace
        /// it. ExpandableObjectConverter lets a property grid show the child's own properties as a
        /// nested, expandable item.
        /// </summary>
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Documentation("")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public AvailableApplicators Deposition
		{
			get
	        {
                return _fieldDeposition;
			}
		}

        #endregion // Property Deposition
        #region Property Clamping
        /// <summary>
        /// Read-only access to the Clamping child. Null means the last data or notification carried
        /// no Clamping object.
        /// </summary>
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Documentation("")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public AvailableClamps Clamping
		{
			get
	        {
                return _fieldClamping;
			}
		}

        #endregion // Property Clamping
        #region Property Support
        /// <summary>
        /// Read-only access to the Support child. Null means the last data or notification carried
        /// no Support object.
        /// </summary>
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Documentation("")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public AvailablePrinterTooling Support
		{
			get
	        {
                return _fieldSupport;
			}
		}

        #endregion // Property Support
        #region Property Cleaning
        /// <summary>
        /// Read-only access to the Cleaning child. Null means the last data or notification carried
        /// no Cleaning object.
        /// </summary>
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Documentation("")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public AvailablePrinterCleaning Cleaning
		{
			get
	        {
                return _fieldCleaning;
			}
		}

        #endregion // Property Cleaning
        #endregion // Composite Types
        #endregion // Attribute accessors

        #region MetaPlugs

		#endregion // MetaPlugs
        #region Associations

		#region Part-Whole Association

		#endregion //Part-Whole Association

        #region Method OnUpdatedAssociation
        /// <summary>
        /// Tells the service that this object's association has changed. It uses the same retry
        /// loop as the constructors and sends the stored association id _aid as an int.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting PrinterAvailableConfigurations.OnUpdatedAssociation()");
                }
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // ServerObjectId goes both as the first and as the third argument,
                                // with ParentId_Long between them. The association id is the one
                                // stored by the constructor that took an AssociationId.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion //Method OnUpdatedAssociation

        #endregion //Associations

        #region Interface IProxy Members
        /// <summary>
        /// The channel is resolved from SessionManager on every call, by interface name and by this
        /// object's session, so different sessions get different channels. This class does not
        /// cache it.
        /// </summary>
        private IPrinterAvailableConfigurations GetChannel()
        {
            return SessionManager.GetChannel<IPrinterAvailableConfigurations>("IPrinterAvailableConfigurations", SessionInstance);
        }

        /// <summary>
        /// Exposes the same session-bound channel that GetChannel returns for this object's own
        /// calls.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion // Interface IProxy Members

        #region Interface IObject Members

		#region Notification Handling


        /// <summary>
        /// Applies a create notification that the service sent for one of this object's
        /// associations. A known association fills its field only while that field is null or holds
        /// OID 0, so a child that is already loaded is kept. Unknown association ids go to
        /// OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.PrinterAvailableConfigurations_m_spDeposition:
                    // OID 0 counts as a placeholder, so a child that has not yet received an OID
                    // is replaced by the proxy the notification describes.
                    if (null == _fieldDeposition || _fieldDeposition.OID_Long == 0)
                    {
                        _fieldDeposition = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AvailableApplicators>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.PrinterAvailableConfigurations_m_spClamping:
                    if (null == _fieldClamping || _fieldClamping.OID_Long == 0)
                    {
                        _fieldClamping = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AvailableClamps>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.PrinterAvailableConfigurations_m_spSupport:
                    if (null == _fieldSupport || _fieldSupport.OID_Long == 0)
                    {
                        _fieldSupport = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AvailablePrinterTooling>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.PrinterAvailableConfigurations_m_spCleaning:
                    if (null == _fieldCleaning || _fieldCleaning.OID_Long == 0)
                    {
                        _fieldCleaning = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AvailablePrinterCleaning>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Handles the deletion of a child by OID. Children are checked in fixed order, and the
        /// first one that matches is removed from the named server parent (when there is one),
        /// cleared, and reported with true. When no child matches, the result comes from
        /// OnCustomProcessDeleteSubObjectNotification.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (null != _fieldDeposition && _fieldDeposition.OID_Long == nDeleteSubObjectOid)
            {
                // With no named server parent the field is still cleared; only the removal from
                // the parent is skipped.
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDeposition);
                }
                _fieldDeposition = null;
                return true;
            }
            if (null != _fieldClamping && _fieldClamping.OID_Long == nDeleteSubObjectOid)
            {
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldClamping);
                }
                _fieldClamping = null;
                return true;
            }
            if (null != _fieldSupport && _fieldSupport.OID_Long == nDeleteSubObjectOid)
            {
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldSupport);
                }
                _fieldSupport = null;
                return true;
            }
            if (null != _fieldCleaning && _fieldCleaning.OID_Long == nDeleteSubObjectOid)
            {
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldCleaning);
                }
                _fieldCleaning = null;
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in the update notification in turn, passing its property id, version
        /// and new value to SetVersionAndUpdate for the matching field. Unknown property ids go to
        /// OnCustomProcessUpdateNotification. A NewValue of the wrong runtime type makes the cast
        /// throw InvalidCastException, and the packets after it are not applied.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                // Each packet carries its own version, which is passed with the value, so packets
                // for different properties in one notification are versioned independently.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.PrinterAvailableConfigurations_Deposition: this.SetVersionAndUpdate(PropertyId.PrinterAvailableConfigurations_Deposition, nVersion, ref _fieldDeposition, (AvailableApplicators)packet.NewValue); break;
                    case PropertyId.PrinterAvailableConfigurations_Clamping: this.SetVersionAndUpdate(PropertyId.PrinterAvailableConfigurations_Clamping, nVersion, ref _fieldClamping, (AvailableClamps)packet.NewValue); break;
                    case PropertyId.PrinterAvailableConfigurations_Support: this.SetVersionAndUpdate(PropertyId.PrinterAvailableConfigurations_Support, nVersion, ref _fieldSupport, (AvailablePrinterTooling)packet.NewValue); break;
                    case PropertyId.PrinterAvailableConfigurations_Cleaning: this.SetVersionAndUpdate(PropertyId.PrinterAvailableConfigurations_Cleaning, nVersion, ref _fieldCleaning, (AvailablePrinterCleaning)packet.NewValue); break;
                    // The HawkEye packet is unboxed with (System.Boolean). A null NewValue throws
                    // here instead of setting false.
                    case PropertyId.PrinterAvailableConfigurations_HawkEye: this.SetVersionAndUpdate(PropertyId.PrinterAvailableConfigurations_HawkEye, nVersion, ref _fieldHawkEye, (System.Boolean)packet.NewValue); break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion //Notification Handling

		#region Find Object and Get All Children

        /// <summary>
        /// Int32 OIDs widen to Int64 without loss, then the search uses the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block also runs after an exception,
        /// so an error is logged first and then followed by a "did not find" line.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject retVal = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PrinterAvailableConfigurations[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                retVal = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged at the default level even when debug logging is off, so
                // every lookup writes a log line.
                if (null != retVal)
                {
                    Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return retVal;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObjectDeep in a log context scope, logs the start only at debug level,
        /// and rethrows any exception after logging it.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
		{
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject retVal = null;
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting PrinterAvailableConfigurations[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    retVal = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (null != retVal)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return retVal;
            }
		}

        /// <summary>
        /// Collects server objects below this object into the caller's dictionary. The dictionary
        /// is checked before any logging or recursion, and a null dictionary throws
        /// ArgumentNullException.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (null == dictServerObjects)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting PrinterAvailableConfigurations[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Count is the dictionary's total size after the walk, including entries the
                    // caller had already added.
                    Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Fills the caller's list with this object and its embedded children. A null list throws
        /// ArgumentNullException before anything is added.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (null == childObjects)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Wraps InternalFindServerObject with the same logging pattern as FindObject: start at
        /// debug level, result in finally, rethrow on error.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject retVal = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PrinterAvailableConfigurations[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                retVal = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (null != retVal)
                {
                    Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return retVal;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy. The finally block logs the result, and after an
        /// exception it logs false.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean retVal = false;
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting PrinterAvailableConfigurations[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    retVal = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
                }
                return retVal;
            }
        }
		#endregion //Find Object and Get All Children

        #endregion // Interface IObject Members

        /// <summary>
        /// Reverts a property change that RollbackManager recorded. Only the first property entry
        /// of the operation is examined. For HawkEye, the recorded value is written straight into
        /// the local field, with no service call, transaction or notification. Any other property
        /// id is passed to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var property = operation[0];
            var propId = property.Id;
            var value = property.Value;

            if (propId == SiplacePro.Proxy.Types.PropertyId.PrinterAvailableConfigurations_HawkEye)
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldHawkEye + "] Orig Value = [" + value + "].", "Undo");
                // The current value is logged before it is overwritten. The (bool) cast below
                // throws if the recorded value is not a boolean.
                object valBuffer = _fieldHawkEye;
                _fieldHawkEye = (bool)value;
                value = valBuffer;
                return;
            }
            
            value = OnCustomUndo(propId, value);
        }

        #region Internal Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Searches this object and its children for an OID. It checks itself, then each child: a
        /// direct OID match first, then a recursive search into that child, in the order
        /// Deposition, Clamping, Support, Cleaning. The first hit wins. For example, if the target
        /// sits under Clamping, Deposition's search returns null and Clamping's recursive search
        /// returns it. With no hit, OnInternalFindObject decides.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
		{
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject tmpObject = null;

                if (null != _fieldDeposition)
                {
                    if (_fieldDeposition.OID_Long == nOid)
                    {
                        return _fieldDeposition;
                    }
                    tmpObject = _fieldDeposition.InternalFindObject(nOid);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                if (null != _fieldClamping)
                {
                    if (_fieldClamping.OID_Long == nOid)
                    {
                        return _fieldClamping;
                    }
                    tmpObject = _fieldClamping.InternalFindObject(nOid);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                if (null != _fieldSupport)
                {
                    if (_fieldSupport.OID_Long == nOid)
                    {
                        return _fieldSupport;
                    }
                    tmpObject = _fieldSupport.InternalFindObject(nOid);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                if (null != _fieldCleaning)
                {
                    if (_fieldCleaning.OID_Long == nOid)
                    {
                        return _fieldCleaning;
                    }
                    tmpObject = _fieldCleaning.InternalFindObject(nOid);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                tmpObject = OnInternalFindObject(nOid);
                return tmpObject;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same order and first-hit rule as InternalFindObject, but it recurses through each
        /// child's InternalFindObjectDeep, so how far the search reaches depends on the children's
        /// deep implementations.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
		{
            try
            {
                IObject tmpObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                if (null != _fieldDeposition)
                {
                    if (_fieldDeposition.OID_Long == nOid)
                    {
                        return _fieldDeposition;
                    }
                    tmpObject = _fieldDeposition.InternalFindObjectDeep(nOid);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                if (null != _fieldClamping)
                {
                    if (_fieldClamping.OID_Long == nOid)
                    {
                        return _fieldClamping;
                    }
                    tmpObject = _fieldClamping.InternalFindObjectDeep(nOid);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                if (null != _fieldSupport)
                {
                    if (_fieldSupport.OID_Long == nOid)
                    {
                        return _fieldSupport;
                    }
                    tmpObject = _fieldSupport.InternalFindObjectDeep(nOid);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                if (null != _fieldCleaning)
                {
                    if (_fieldCleaning.OID_Long == nOid)
                    {
                        return _fieldCleaning;
                    }
                    tmpObject = _fieldCleaning.InternalFindObjectDeep(nOid);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                tmpObject = OnInternalFindObjectDeep(nOid);
                return tmpObject;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Compares neither this object's OID nor its children's OIDs. It only asks each child, in
        /// fixed order, to find the server object, and falls back to OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject tmpObject = null;

                if (null != _fieldDeposition)
                {
                    tmpObject = _fieldDeposition.InternalFindServerObject(nServerObjectId);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                if (null != _fieldClamping)
                {
                    tmpObject = _fieldClamping.InternalFindServerObject(nServerObjectId);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                if (null != _fieldSupport)
                {
                    tmpObject = _fieldSupport.InternalFindServerObject(nServerObjectId);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                if (null != _fieldCleaning)
                {
                    tmpObject = _fieldCleaning.InternalFindServerObject(nServerObjectId);
                    if (null != tmpObject)
                    {
                        return tmpObject;
                    }
                }
                tmpObject = OnInternalFindServerObject(nServerObjectId);
                return tmpObject;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is a by-value copy, so one increment gives all four children the same
                // level without changing the caller's value. For example, a call with level 0
                // passes 1 to each child and to the hook.
                nHierarchyLevel++;

                // Resource children are skipped. This object adds no entry of its own, so only the
                // children's walks and the hook fill the dictionary.
                if (null != _fieldDeposition && !_fieldDeposition.IsResourceObject)
                {
                    _fieldDeposition.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (null != _fieldClamping && !_fieldClamping.IsResourceObject)
                {
                    _fieldClamping.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (null != _fieldSupport && !_fieldSupport.IsResourceObject)
                {
                    _fieldSupport.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (null != _fieldCleaning && !_fieldCleaning.IsResourceObject)
                {
                    _fieldCleaning.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added first, then each child subtree in fixed order. For example,
                // with only Clamping present and it holding no children, the list gains this
                // object and then Clamping. Entries that are already in the list are not checked
                // for.
                childObjects.Add(this);

                // Children that are resource objects or named objects are not walked; only
                // embedded, unnamed children count as sub-objects of this object.
                if (null != _fieldDeposition && !_fieldDeposition.IsResourceObject && !_fieldDeposition.IsNamedObject)
                {
                    _fieldDeposition.InternalGetChildSubObjects(childObjects);
                }
                if (null != _fieldClamping && !_fieldClamping.IsResourceObject && !_fieldClamping.IsNamedObject)
                {
                    _fieldClamping.InternalGetChildSubObjects(childObjects);
                }
                if (null != _fieldSupport && !_fieldSupport.IsResourceObject && !_fieldSupport.IsNamedObject)
                {
                    _fieldSupport.InternalGetChildSubObjects(childObjects);
                }
                if (null != _fieldCleaning && !_fieldCleaning.IsResourceObject && !_fieldCleaning.IsNamedObject)
                {
                    _fieldCleaning.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Returns true as soon as the OID matches this object, a child, or anything below a child,
        /// checking in fixed order. Otherwise the answer comes from
        /// OnInternalIsReferencedInHierarchy. Null children are skipped, so an object with no
        /// children depends only on its own OID and the hook.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (null != _fieldDeposition)
                {
                    if (_fieldDeposition.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldDeposition.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (null != _fieldClamping)
                {
                    if (_fieldClamping.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldClamping.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (null != _fieldSupport)
                {
                    if (_fieldSupport.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldSupport.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (null != _fieldCleaning)
                {
                    if (_fieldCleaning.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldCleaning.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PrinterAvailableConfigurations.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion //Internal Methods

		#endregion //Methods

	}

}
