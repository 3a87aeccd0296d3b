/*
 * Keeps a client-side proxy of a printer cleaning object's five settings in step with a server
 * reached through a channel from SessionManager. An instance is made in one of three ways: by
 * asking the server to create it, from contract data handed down by a parent, or from a server
 * create notification. Each way links the parent, applies values and registers the object in the
 * session's caches. Every server call (create, reload, property set, association change) runs
 * under LockObject in the same liveness-checking retry loop. Setters call the server before
 * changing the local field and record the old value with RollbackManager, which IUndo.Undo later
 * restores. Update notifications write fields through SetVersionAndUpdate, and the lookup methods
 * test this object's own OID before handing off to the On* methods.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives

    // Other references
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using ActualContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ProxyContract = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.Common.Utilities;
    #endregion

    #region PrinterCleaningCycloneDuo Class

    /// <summary>
    /// Serializable so a formatter can rebuild an instance without running a constructor.
    /// IDeserializationCallback then reattaches the instance to a session. IProxy exposes the
    /// server channel, and IUndo lets rollback write back field values that the property setters
    /// recorded.
    /// </summary>
    [Serializable()]
    public sealed class PrinterCleaningCycloneDuo : 
		        // Base class.
		        ProxyArch.BaseClasses.NonServerObjectBase,
		        // Interface for SOAP object deserilization.
		        IDeserializationCallback,
		        ProxyArch.Interfaces.IProxy,
		        ProxyArch.Interfaces.IUndo
	{
        #region Serialization
        /// <summary>
        /// The OnDeserialization interface function called when the object is getting desirialized.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // No constructor runs during deserialization, so the session is taken from
            // Session.InitializingSessionForDeserialization here. The cache step below reads
            // _session, so this call has to come first.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put in the static cache, keyed by OID_Long. If _session is
            // null after the call above, registration is skipped and no exception is raised here.
            if (_session != null && IsResourceObject == true)     // Deserialize objects of type ResourceObject
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session and any cache entry are in place.
            SetParentsAfterDeserialization();
        }
        #endregion Serialization
		#region Fields

		/// <summary>
		/// The initial values match the DefaultValue attributes on the properties: 24, 5, false, 1
		/// and false. They last only until LoadData, a notification or a setter replaces them.
		/// </summary>
		private double _fieldCleanerFabricAdvance = 24.0d;
		/// <summary>
		/// Held as a whole number. The RangeValue attribute on VacuumOnDuration declares 0 to 10,
		/// but no code in this class enforces it.
		/// </summary>
		private int _fieldVacuumOnDuration = 5;
		private bool _fieldFabricAdvanceStepMode = false;
		/// <summary>
		/// Kept as a double although its DefaultValue attribute is the int 1. The declared range is
		/// 0 to 5.
		/// </summary>
		private double _fieldVacCleanStartTime = 1.0d;
		private bool _fieldPasteRidgeRemoval = false;
		#endregion Fields

        #region Constructors

        /// <summary>
        /// Constructs a new instance of the <see cref="PrinterCleaningCycloneDuo"/> class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningCycloneDuo(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public PrinterCleaningCycloneDuo()
        {
            // The whole create sequence, retries included, runs inside one
            // Log4NetRuntimeContextScope labelled with this constructor's signature. Disposing the
            // scope at the end of the using block closes that context.
            using (new Log4NetRuntimeContextScope("PrinterCleaningCycloneDuo()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCycloneDuo()");
                }

                // The retry counter is passed by ref to ReliableChannelHelper, and those calls are
                // the only code here that can change it. The loop therefore ends when they bring
                // it to MaxNumberOfRetryAttempts, when a successful branch breaks, or when an
                // exception escapes.
                int nTotalRetries = 0;
                // LockObject is held for the whole loop, so other code taking the same lock
                // (LoadData, Reload, the setters) cannot run between the server create and the
                // local load.
                lock (LockObject)
                {
                    while (nTotalRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked dead and the session is not initializing,
                            // this pass only probes liveness and does not create the object; the
                            // loop condition is then tested again. During initialization the probe
                            // is bypassed and the create is tried directly.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTotalRetries);
                            }
                            else
                            {
                                // Create new object on server and get copy of object
                                LoadData(this.GetChannel().Create());			

                                // Create asks the server for a new object, and LoadData copies the
                                // returned contract into this proxy, OID included. The service is
                                // flagged alive and the loop is left only after both steps
                                // succeed.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // WCF CommunicationException and raw SocketException are the only
                            // failures that are retried. Each is handed to the helper together
                            // with the counter before the next pass.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged at error level and rethrown unchanged,
                            // which ends the retries at once.
                            Logger.DoLog("PrinterCleaningCycloneDuo(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}
		/// <summary>
		/// Constructs a new instance of the 'PrinterCleaningCycloneDuo' class.
		/// </summary>
		public PrinterCleaningCycloneDuo (ProxyArch.Objects.Session session)
		: base (session)
		{
            // Runs the same create-and-load sequence as the parameterless constructor, except that
            // base(session) receives the session explicitly. This is the overload that the
            // Obsolete message on the other constructor recommends.
            using (new Log4NetRuntimeContextScope("PrinterCleaningCycloneDuo(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCycloneDuo()");
                }

                int nTotalRetries = 0;
                lock (LockObject)
                {
                    // The loop has the same rules as in the parameterless constructor: a liveness
                    // probe while the service is down, and a create-and-load once it is alive or
                    // initializing.
                    while (nTotalRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTotalRetries);
                            }
                            else
                            {
                                // Create new object on server and get copy of object
                                LoadData(this.GetChannel().Create());

                                // The service is marked alive only after Create and LoadData have
                                // both returned without throwing.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Non-communication errors are logged with this overload's signature
                            // and rethrown, so the constructor fails and no instance is returned.
                            Logger.DoLog("PrinterCleaningCycloneDuo(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}
		
		/// <summary>
		/// Constructs a new instance of the <see cref="PrinterCleaningCycloneDuo"/> class.
		/// </summary>
        internal PrinterCleaningCycloneDuo (
			ActualContract.PrinterCleaningCycloneDuo data, 
			ProxyArch.Interfaces.IObject parent, 
			ProxyArch.Objects.Session session)
            : base (session)
		{
			// Used when a parent already holds contract data for this child, so no server call is
			// made. The parent is set before LoadData, and AddToServerObjectSubObjectCache runs
			// last with that same parent. Unlike the AssociationId overloads, this one passes true
			// as the second SetParent argument.
			SetParent (parent, true, true);
			LoadData (data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructs a new instance of the <see cref="PrinterCleaningCycloneDuo"/> class.
		/// </summary>
        internal PrinterCleaningCycloneDuo (
			ActualContract.PrinterCleaningCycloneDuo data, 
			ProxyArch.Interfaces.IObject parent, 
			AssociationId aid,
			ProxyArch.Objects.Session session)
            : base (session)
		{
			// Same as the overload above, except that the second SetParent flag is false and an
			// association id is kept.
			SetParent (parent, false, true);
			LoadData (data);
			// _aid is stored after LoadData. OnUpdatedAssociation later sends it to the server as
			// an int.
			this._aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">parent</param>
        /// <param name="notificationCreate">notification data from the layer above</param>
        /// <param name="session">The Session object for this proxy instance.</param>
        internal PrinterCleaningCycloneDuo(
            ProxyArch.Interfaces.IObject parent,
            Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
            ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Built from a server create notification. The base constructor receives the
            // notification, the parent is linked with the same flags as the AssociationId
            // overloads, and the object type is set before any values are applied.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterCleaningCycloneDuo);

            // A create notification may carry no update part, in which case this constructor
            // applies no values from it.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set without any call to LoadData, so the object counts as loaded with
            // whatever the notification supplied.
            IsLoaded = true;

            // Cache registration with the parent comes last, after the values and the loaded flag
            // are settled.
            AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		/// Constructs a new instance of the <see cref="PrinterCleaningCycloneDuo"/> class.
		/// </summary>
        internal PrinterCleaningCycloneDuo (
            ProxyArch.Interfaces.IObject parent, 
			AssociationId aid,
			ProxyArch.Objects.Session session)
            : base (session)
		{
            // Makes a child from only its parent, type and association id, with no contract data
            // and no server call. Nothing in this constructor changes the five fields, and the
            // object is marked loaded straight away.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterCleaningCycloneDuo);
            _aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion Constructors

		#region OverrideMethods

		/// <summary>
		/// Load data from base.
		/// </summary>
		/// <param name="data">data</param>
		internal override void LoadDataFromBase (Contracts.Data.Architecture.BaseClasses.ObjectBase data)  // < LoadDataFromBase
        {
			// The base-typed contract is used only when it really is a PrinterCleaningCycloneDuo
			// contract. Any other type, or null, makes the as-cast yield null, and the call is
			// then ignored without error.
			ActualContract.PrinterCleaningCycloneDuo temp = data as ActualContract.PrinterCleaningCycloneDuo;
            if (temp != null)
            {
                LoadData(temp);
            }
		}

		/// <summary>
		/// Load data from the specified contract
		/// </summary>
        internal void LoadData (ActualContract.PrinterCleaningCycloneDuo data)  // < LoadData
		{
            // The whole load runs under LockObject, so the constructors, Reload and the setters,
            // which take the same lock, cannot interleave with the field copies.
            lock (LockObject)
            {
                // This must be a non-resource object
                // The application never updates the value in this Proxy object
                // The value is always read from the server
                if (IsLoaded == true && IsResourceObject == true)
                {
                    return;
                }

                // This log is written on every load, not only when debug is enabled. Because
                // data.OID_Long is read here, a null data argument throws at this point.
                Logger.DoLog("Loading PrinterCleaningCycloneDuo with OID: {0}", data.OID_Long);

                // IsLoaded stays false until the last line. If any step in between throws, the
                // object is left with IsLoaded false.
                IsLoaded = false;
				// If the OID we got is negative, we need to replace it with the real OID
	            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
	            {
					// The OID is looked up in the session's map. For example, data.OID_Long of -5
					// with MapOids[-5] = 812 becomes 812 in the contract object itself and,
					// through SetOid, in this proxy. A negative id with no map entry is kept
					// unchanged.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
	            }
	            // SetOid runs before base.LoadData and before the cache registrations below, which
	            // all use OID_Long.
	            SetOid(data.OID_Long);
				
				// Load all base data
				base.LoadData(data);

                // The object is registered under the possibly remapped OID_Long in the cache of
                // newly created non-server objects, before its own fields are copied.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The five values are copied straight from the contract. There is no range check,
                // no comparison with current values and no rollback entry, unlike in the setters.
                _fieldCleanerFabricAdvance = data.CleanerFabricAdvance;
                _fieldVacuumOnDuration = data.VacuumOnDuration;
			    _fieldFabricAdvanceStepMode = data.FabricAdvanceStepMode;
                _fieldVacCleanStartTime = data.VacCleanStartTime;
                _fieldPasteRidgeRemoval = data.PasteRidgeRemoval;
                // Resource objects also go into the static cache, as OnDeserialization does for a
                // deserialized instance.
                if (IsResourceObject)     // Add objects of type ResourceObject
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Update ObjectType Enum
                UpdateObjectType (ObjectType.PrinterCleaningCycloneDuo);

                // OnLoadDataComplete is called with all fields already filled while IsLoaded is
                // still false.
                OnLoadDataComplete(data);
                
                IsLoaded = true;
            }
		}

		/// <summary>
		/// Reloads the object from the server.
		/// </summary>
        public override void Reload()  // < LoadDataFromServer
		{
            // Reload runs the same lock and retry loop as the constructors, with the same liveness
            // probe, retried exception types and rethrow rule.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCycloneDuo.Reload()");
                }

                int nTotalRetries = 0;
                lock (LockObject)
                {
                    while (nTotalRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTotalRetries);
                            }
                            else
                            {
                                // Fetches a fresh contract using this proxy's OID, parent id and
                                // server object id. The contract then goes through LoadData, so
                                // the resource-object early return and the negative-OID remapping
                                // there also apply to reloaded data.
                                ActualContract.PrinterCleaningCycloneDuo data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                LoadData (data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors other than communication failures abort the reload after
                            // logging. Fields are left untouched because LoadData was either not
                            // reached or did not finish.
                            Logger.DoLog("PrinterCleaningCycloneDuo.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

		#region Properties

		/// <summary>
		/// Property for the 'CleanerFabricAdvance' field
		/// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 200)]
		[System.ComponentModel.DefaultValue(24)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]public double CleanerFabricAdvance 
		{ // < CleanerFabricAdvance (Property)
			get 
			{
				// The getter returns the cached field without a server call. The value is whatever
				// the last load, setter, update notification or undo left there.
				return this._fieldCleanerFabricAdvance;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CleanerFabricAdvance"))
                {
                    // double.Equals compares exactly, so setting 24.0 over 24.0 returns at once
                    // with no transaction and no server call. Unlike ==, it also treats NaN as
                    // equal to NaN.
                    if (this._fieldCleanerFabricAdvance.Equals(value))
                    {   // No change the value
                        return;
                    }
                    // The transaction scope spans the whole retry loop. Commit is reached only
                    // when the loop ends without an exception; otherwise the using block disposes
                    // the scope uncommitted.
                    using (ProxyArch.Objects.TransactionScope t = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nTotalRetries = 0;
                        // The lock is taken inside the transaction scope and released before
                        // Commit.
                        lock (LockObject)
                        {
                            while (nTotalRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTotalRetries);
                                    }
                                    else
                                    {
                                        // The server is called first. If this call throws, the
                                        // rollback entry and the field below are never touched, so
                                        // the proxy keeps its old value.
                                        this.GetChannel().set_CleanerFabricAdvance_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // The old value is recorded under its PropertyId before
                                        // the field is overwritten. IUndo.Undo's case for this id
                                        // later casts that stored value back to double. Swapping
                                        // this line with the next would record the new value
                                        // instead.
                                        RollbackManager.Set(this._fieldCleanerFabricAdvance, PropertyId.PrinterCleaningCycloneDuo_CleanerFabricAdvance, this);
                                        this._fieldCleanerFabricAdvance = value;
                                        // Success marks the service alive, and the next set,
                                        // reload or create skips the liveness probe.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Non-communication errors are logged with the property's type
                                    // and name and rethrown. This skips Commit, and the field
                                    // keeps its previous value.
                                    Logger.DoLog("PrinterCleaningCycloneDuo:double CleanerFabricAdvance: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // The transaction is committed after the lock is released and the loop has
                        // finished.
                        t.Commit();
                    }
                }
			} // set
		} // < CleanerFabricAdvance

		/// <summary>
		/// Property for the 'VacuumOnDuration' field
		/// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 10)]
		[System.ComponentModel.DefaultValue(5)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]public int VacuumOnDuration 
		{ // < VacuumOnDuration (Property)
			get 
			{
				// The cached int is returned without a server call.
				return this._fieldVacuumOnDuration;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int VacuumOnDuration"))
                {
                    // int.Equals: setting 5 when the field already holds 5 returns without a
                    // transaction or server call.
                    if (this._fieldVacuumOnDuration.Equals(value))
                    {   // No change the value
                        return;
                    }
                    using (ProxyArch.Objects.TransactionScope t = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nTotalRetries = 0;
                        lock (LockObject)
                        {
                            while (nTotalRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTotalRetries);
                                    }
                                    else
                                    {
                                        // Same order as CleanerFabricAdvance: server call, then
                                        // rollback record of the old int, then the field. The
                                        // RangeValue of 0 to 10 is not checked in this setter, so
                                        // the value is sent to the server as given.
                                        this.GetChannel().set_VacuumOnDuration_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // Undo casts this recorded value back to int, so it must
                                        // stay the boxed old int.
                                        RollbackManager.Set(this._fieldVacuumOnDuration, PropertyId.PrinterCleaningCycloneDuo_VacuumOnDuration, this);
                                        this._fieldVacuumOnDuration = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterCleaningCycloneDuo:int VacuumOnDuration: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Reached only if no exception escaped the loop.
                        t.Commit();
                    }
                }
			} // set
		} // < VacuumOnDuration

		/// <summary>
		/// Property for the 'FabricAdvanceStepMode' field
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]public bool FabricAdvanceStepMode 
		{ // < FabricAdvanceStepMode (Property)
			get 
			{
				// The cached flag is returned without a server call.
				return this._fieldFabricAdvanceStepMode;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool FabricAdvanceStepMode"))
                {
                    // A bool has only two values, so a call either flips the state or returns here
                    // with no server traffic.
                    if (this._fieldFabricAdvanceStepMode.Equals(value))
                    {   // No change the value
                        return;
                    }
                    using (ProxyArch.Objects.TransactionScope t = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nTotalRetries = 0;
                        lock (LockObject)
                        {
                            while (nTotalRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTotalRetries);
                                    }
                                    else
                                    {
                                        // The server receives the new flag before anything local
                                        // changes. A failure here leaves both the field and the
                                        // rollback log untouched.
                                        this.GetChannel().set_FabricAdvanceStepMode_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // The old flag is recorded for Undo, which casts it back
                                        // to bool.
                                        RollbackManager.Set(this._fieldFabricAdvanceStepMode, PropertyId.PrinterCleaningCycloneDuo_FabricAdvanceStepMode, this);
                                        this._fieldFabricAdvanceStepMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterCleaningCycloneDuo:bool FabricAdvanceStepMode: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Committed only after the flag has been set on the server and locally.
                        t.Commit();
                    }
                }
			} // set
		} // < FabricAdvanceStepMode

		/// <summary>
		/// Property for the 'VacCleanStartTime' field
		/// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 5)]
		[System.ComponentModel.DefaultValue(1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]public double VacCleanStartTime 
		{ // < VacCleanStartTime (Property)
			get 
			{
				// The cached double is returned without a server call.
				return this._fieldVacCleanStartTime;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double VacCleanStartTime"))
                {
                    // Exact double comparison: 1.0 over 1.0 returns, while 1.0 over 1.0000001 goes
                    // to the server.
                    if (this._fieldVacCleanStartTime.Equals(value))
                    {   // No change the value
                        return;
                    }
                    using (ProxyArch.Objects.TransactionScope t = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nTotalRetries = 0;
                        lock (LockObject)
                        {
                            while (nTotalRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTotalRetries);
                                    }
                                    else
                                    {
                                        // The value is sent to the server as given. The RangeValue
                                        // of 0 to 5 on this property is not checked in this
                                        // setter.
                                        this.GetChannel().set_VacCleanStartTime_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // The old double is recorded before it is replaced, so
                                        // Undo can restore it.
                                        RollbackManager.Set(this._fieldVacCleanStartTime, PropertyId.PrinterCleaningCycloneDuo_VacCleanStartTime, this);
                                        this._fieldVacCleanStartTime = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterCleaningCycloneDuo:double VacCleanStartTime: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Committed only when the loop ends without an exception.
                        t.Commit();
                    }
                }
			} // set
		} // < VacCleanStartTime

		/// <summary>
		/// Property for the 'PasteRidgeRemoval' field
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]public bool PasteRidgeRemoval 
		{ // < PasteRidgeRemoval (Property)
			get 
			{
				// The cached flag is returned without a server call.
				return this._fieldPasteRidgeRemoval;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool PasteRidgeRemoval"))
                {
                    // Unchanged flag: no transaction is opened and nothing is sent.
                    if (this._fieldPasteRidgeRemoval.Equals(value))
                    {   // No change the value
                        return;
                    }
                    using (ProxyArch.Objects.TransactionScope t = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nTotalRetries = 0;
                        lock (LockObject)
                        {
                            while (nTotalRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTotalRetries);
                                    }
                                    else
                                    {
                                        // Server first, then the rollback record, then the field,
                                        // in the same order as the other four setters.
                                        this.GetChannel().set_PasteRidgeRemoval_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // Undo later casts this recorded value back to bool.
                                        RollbackManager.Set(this._fieldPasteRidgeRemoval, PropertyId.PrinterCleaningCycloneDuo_PasteRidgeRemoval, this);
                                        this._fieldPasteRidgeRemoval = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterCleaningCycloneDuo:bool PasteRidgeRemoval: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Committed only when the loop ends without an exception.
                        t.Commit();
                    }
                }
			} // set
		} // < PasteRidgeRemoval
        #endregion Properties

        #region Methods

        /// <summary>
		/// Call this action operation when object's Association has changed 
		/// to notify the server about the change.
		/// </summary>
        protected override void OnUpdatedAssociation() // <OnUpdatedAssociation> (Action Method)
        {
            // Sends the stored association id to the server using the same lock and retry loop as
            // the setters. No transaction scope is opened and no rollback entry is written.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCycloneDuo.OnUpdatedAssociation()");
                }

                int nTotalRetries = 0;
                lock (LockObject)
                {
                    while (nTotalRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTotalRetries);
                            }
                            else
                            {
                                ProxyContract.IPrinterCleaningCycloneDuo t = this.GetChannel();
                                // The AssociationId enum travels as its int value, matching the
                                // _Int_Long operation name.
                                t.AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
                                // The service is marked alive only after the association call
                                // returns.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Non-communication errors are logged and rethrown, and the
                            // association change is then not retried.
                            Logger.DoLog("PrinterCleaningCycloneDuo.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}

		/// <summary>
		/// Get the object's WCF channel.
		/// </summary>
        private ProxyContract.IPrinterCleaningCycloneDuo GetChannel()  // < GetWcfObject> (Utility Method)
        {
            // The channel is looked up by contract name and session on every call, so each retry
            // asks SessionManager again rather than reusing one channel.
            return ProxyArch.Objects.SessionManager.GetChannel<ProxyContract.IPrinterCleaningCycloneDuo>("IPrinterCleaningCycloneDuo", SessionInstance);
        }

		#endregion Methods

        #region IProxy Members

		// The method has been made explicit so that the user cannot call it directly
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            // Explicit implementation: reachable only through an IProxy reference, and returns the
            // same channel GetChannel gives.
            return GetChannel();
        }

        #endregion

        #region Notificaton Processing

        /// <summary>
        /// Process Notification for subobject creation, when the subobject has been created on the server.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;

            // Sub-object creation is left entirely to OnCustomProcessCreateNotification. No field
            // of this class is changed here.
            OnCustomProcessCreateNotification(notificationCreate);
        }


        /// <summary>
        /// Recursively search the proxy object cache and remove it from the cache. It will also
        /// search its SubObjects to continue with the removal process.
        /// Only removes subObjects from their parent object if they are not Association.OneToMany, 
        /// because those subObjects are contained in a ProxyList. Those are taken care of from their ProxyList.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">
        /// The OID of the object to be removed.
        /// </param>
        /// <returns>
        /// True if an OID is found.
        /// False otherwise.
        /// </returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Delegates without a search of its own, so the result is whatever the custom handler
            // returns.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// The code to do the Update of the propertyId from the server
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order. If two packets in one notification name the same
            // property, SetVersionAndUpdate sees the second after the first. No lock is taken in
            // this method.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                // The raw int id is cast to PropertyId. Ids not listed below, including those of
                // other classes, fall to the default branch.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.PrinterCleaningCycloneDuo_CleanerFabricAdvance:
                    {
                        // The cast unboxes NewValue, which must hold exactly a double: a boxed int
                        // such as 24 throws InvalidCastException instead of converting.
                        // SetVersionAndUpdate receives the field by ref together with the packet
                        // version.
                        SetVersionAndUpdate(PropertyId.PrinterCleaningCycloneDuo_CleanerFabricAdvance, nVersion, ref _fieldCleanerFabricAdvance, (double) packet.NewValue);
                        break;
                    }
                    case PropertyId.PrinterCleaningCycloneDuo_VacuumOnDuration:
                    {
                        // Unboxed as int, with the same exact-type rule as above: a boxed double
                        // or long here throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.PrinterCleaningCycloneDuo_VacuumOnDuration, nVersion, ref _fieldVacuumOnDuration, (int) packet.NewValue);
                        break;
                    }
                    case PropertyId.PrinterCleaningCycloneDuo_FabricAdvanceStepMode:
                    {
                        // Unboxed as bool for the step-mode flag.
                        SetVersionAndUpdate(PropertyId.PrinterCleaningCycloneDuo_FabricAdvanceStepMode, nVersion, ref _fieldFabricAdvanceStepMode, (bool) packet.NewValue);
                        break;
                    }
                    case PropertyId.PrinterCleaningCycloneDuo_VacCleanStartTime:
                    {
                        // Unboxed as double, like CleanerFabricAdvance.
                        SetVersionAndUpdate(PropertyId.PrinterCleaningCycloneDuo_VacCleanStartTime, nVersion, ref _fieldVacCleanStartTime, (double) packet.NewValue);
                        break;
                    }
                    case PropertyId.PrinterCleaningCycloneDuo_PasteRidgeRemoval:
                    {
                        // Unboxed as bool for the paste ridge flag.
                        SetVersionAndUpdate(PropertyId.PrinterCleaningCycloneDuo_PasteRidgeRemoval, nVersion, ref _fieldPasteRidgeRemoval, (bool) packet.NewValue);
                        break;
                    }
                    default:
                    {
                        // Properties not handled by this class are passed on one packet at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                    }
                }
            }
        }
        #endregion

		#region FindObject

		/// <summary>
		/// Virtual method to recursively find the object with the given OID.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int-to-long cast widens and never loses a value, so each obsolete int overload
            // in this class behaves exactly like its long version.
            return FindObject((long)nOid);
        }

		/// <summary>
		/// Virtual method to recursively find the object with the given OID.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)  // <FindObject> (Service Method)
		{
            // Stays null if InternalFindObject throws, so the finally block then logs "did not
            // find Object" before the exception propagates.
            ProxyArch.Interfaces.IObject found = null;
            if (Logger.IsDebugEnabled)
            {
                // In this format string, {1} is this object's OID and {0} is the searched OID.
                Logger.DoLog("Starting PrinterCleaningCycloneDuo[{1}]:FindObject({0})", nOid, OID_Long);
            }

			try
			{
                found = InternalFindObject(nOid);
			}
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCycloneDuo.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged in finally, on every exit and at the default level, not
                // only when debug is enabled.
                if (found != null)
                {
                    Logger.DoLog("PrinterCleaningCycloneDuo[{2}].FindObject({0}) found object type: {1}", nOid, found.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterCleaningCycloneDuo[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            // Returns this object, a match found below it, or null.
            return found;			
		} // < FindObject

		/// <summary>
		/// Virtual method to recursively find the object with the given OID.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)  // <FindObjectDeep> (Service Method)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Virtual method to recursively search the entire hierarchy (for most classes, including all ResourceObjects) for an object with a given OID.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)  // <FindObjectDeep> (Service Method)
        {
            // Works like FindObject, but runs inside a context scope and calls the deep internal
            // search.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject found = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCycloneDuo[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    // For a search for this object's own OID, InternalFindObjectDeep returns
                    // immediately without going deeper.
                    found = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterCleaningCycloneDuo.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // As in FindObject, an exception leaves found null, so the "did not find"
                    // message is written before the rethrow.
                    if (found != null)
                    {
                        Logger.DoLog("PrinterCleaningCycloneDuo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, found.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("PrinterCleaningCycloneDuo[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return found;
            }
        } // < FindObjectDeep

		#region Internal FindObject

		#region GetChildServerObjects

        /// <summary>
        /// Get all child server objects of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true if 2.sub objects like lists, strings and resource objects should be inclued in result.</param>
        /// <param name="nHierarchyLevel">Current level starts at 0</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked first because the internal call adds to dictServerObjects and the
                // finally block reads its Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCycloneDuo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long );
                }

                try
                {
                    // The level is passed unchanged here; only the internal method increments its
                    // own copy.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterCleaningCycloneDuo.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Count is the size of the whole shared dictionary after the call. It includes
                    // entries the caller already had, not only those added for this object.
                    Logger.DoLog("PrinterCleaningCycloneDuo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count );
                }
            }
		}
        
		/// <summary>
		/// Get all child server objects of this object.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
            // Null is rejected here because the internal method calls Add on the list directly.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // Unlike GetChildServerObjects, this method has no context scope and no debug log.
                // The internal call adds this object itself first.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCycloneDuo.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		#endregion GetChildServerObjects

		#region FindServerObject

		/// <summary>
		/// Find a ServerObject with the given SERVER oid.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
		/// Find a ServerObject with the given SERVER oid.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)  // < FindServerObject
		{
			// Stays null on an exception, so the finally block then logs a miss before the
			// rethrow.
			ProxyArch.Interfaces.IObject found = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterCleaningCycloneDuo[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
			
			try
			{
				// There is no own-OID check at this level or in InternalFindServerObject, which
				// goes straight to OnInternalFindServerObject.
				found = InternalFindServerObject (nServerObjectId);
			}
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCycloneDuo.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (found != null)
                {
                    Logger.DoLog("PrinterCleaningCycloneDuo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, found.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterCleaningCycloneDuo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return found;
        } // < FindServerObject (Find a ServerObject with the given SERVER oid.)

		#endregion FindServerObject

		#region IsReferencedInHierarchy

		/// <summary>
		/// Determines whether the given oid is referenced by this object.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)   // < IsReferencedInHierarchy> (Service Method)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// Determines whether the given oid is referenced by this object.
		/// </summary>
        public override bool IsReferencedInHierarchy(long nOid)   // < IsReferencedInHierarchy> (Service Method)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Stays false if the internal check throws, and the finally block then logs false
                // before the rethrow.
                bool found = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCycloneDuo[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    // Returns true at once when nOid is this object's own OID, and otherwise asks
                    // OnInternalIsReferencedInHierarchy.
                    found = InternalIsReferencedInHierarchy (nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterCleaningCycloneDuo.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The returned flag is logged on every exit, not only when debug is enabled.
                    Logger.DoLog("PrinterCleaningCycloneDuo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, found, OID_Long);
                }

                return found;
            }
        } // < IsReferencedInHierarchy>

		#endregion IsReferencedInHierarchy

		#endregion
		#endregion FindObject

		#region CacheAndRollback
        /// <summary>
        /// Undo the property change
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first entry of the operation is read. Its Id chooses the field to restore,
            // and its Value is the old value that a setter recorded with RollbackManager.Set.
            ProxyArch.Rollback.UndoProperty entry = operation[0];
            PropertyId id = entry.Id;
            object origValue = entry.Value;

            object tempObj;
            // Each case swaps the current field value with the recorded one, writing the field
            // directly with no server call and no new rollback entry.
            switch (id)
            {
                case PropertyId.PrinterCleaningCycloneDuo_CleanerFabricAdvance:
                    // The log shows the current value and the value being restored. A null
                    // original becomes an empty slot, because string concatenation turns null into
                    // an empty string.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" 
						+ _fieldCleanerFabricAdvance.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                    tempObj = _fieldCleanerFabricAdvance;
                    // Unboxing: throws InvalidCastException if the recorded value is not a double,
                    // and NullReferenceException if it is null.
                    _fieldCleanerFabricAdvance = (double) origValue;
                    origValue = tempObj;
                    break;
                case PropertyId.PrinterCleaningCycloneDuo_VacuumOnDuration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" 
						+ _fieldVacuumOnDuration.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                    tempObj = _fieldVacuumOnDuration;
                    // The recorded value must be a boxed int, as the VacuumOnDuration setter
                    // stores it.
                    _fieldVacuumOnDuration = (int) origValue;
                    origValue = tempObj;
                    break;
                case PropertyId.PrinterCleaningCycloneDuo_FabricAdvanceStepMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" 
						+ _fieldFabricAdvanceStepMode.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                    tempObj = _fieldFabricAdvanceStepMode;
                    // The recorded value must be a boxed bool.
                    _fieldFabricAdvanceStepMode = (bool) origValue;
                    origValue = tempObj;
                    break;
                case PropertyId.PrinterCleaningCycloneDuo_VacCleanStartTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" 
						+ _fieldVacCleanStartTime.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                    tempObj = _fieldVacCleanStartTime;
                    // The recorded value must be a boxed double.
                    _fieldVacCleanStartTime = (double) origValue;
                    origValue = tempObj;
                    break;
                case PropertyId.PrinterCleaningCycloneDuo_PasteRidgeRemoval:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" 
						+ _fieldPasteRidgeRemoval.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                    tempObj = _fieldPasteRidgeRemoval;
                    // The recorded value must be a boxed bool.
                    _fieldPasteRidgeRemoval = (bool) origValue;
                    origValue = tempObj;
                    break;
                default:
                    // Property ids not owned by this class are handed to OnCustomUndo with the
                    // recorded value.
                    origValue = OnCustomUndo(id, origValue);
                    break;
            }
        }

		#endregion CacheAndRollback

		#region Internal* Methods

		#region InternalFindObject

		/// <summary>
		/// Find the object with the given OID.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }   // < InternalFindObject (Service Method-SingleRoundTrip)

		/// <summary>
		/// Find the object with the given OID.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)   // < InternalFindObject
        {
            try
            {
                // Checks itself first, so a search for this object's own OID returns at once
                // without visiting anything below it.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // Any other OID is passed on to OnInternalFindObject.
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                // Errors are logged here and again by FindObject's own handler when the search was
                // started there.
                Logger.DoLog("PrinterCleaningCycloneDuo.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // < InternalFindObject (Service Method-SingleRoundTrip)

        /// <summary>
        /// Find the object with the given OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }	// < InternalFindObjectDeep (Service Method-SingleRoundTrip)

        /// <summary>
        /// Find the object with the given OID.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)   // < InternalFindObjectDeep
        {
            try
            {
                // Same self-match rule as InternalFindObject; only the handler it falls back to
                // differs.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCycloneDuo.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }	// < InternalFindObjectDeep (Service Method-SingleRoundTrip)

		#endregion InternalFindObject

		#region InternalFindServerObject

		/// <summary>
		/// Find a ServerObject with the given SERVER oid.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }	// < InternalFindServerObject

        /// <summary>
        /// Find a ServerObject with the given SERVER oid.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)   // < InternalFindServerObject
        {
            try
            {
                // No own-id test: every server object id is passed straight to
                // OnInternalFindServerObject.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCycloneDuo.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }	// < InternalFindServerObject

		#endregion InternalFindServerObject

		#region InternalGetChildServerObjects

		/// <summary>
		/// Get all child server objects of this object.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
            try
            {
                // nHierarchyLevel is a by-value int, so the increment affects only what is passed
                // down. A caller at level 0 hands level 1 to OnInternalGetChildServerObjects and
                // keeps its own 0.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCycloneDuo.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		/// <summary>
		/// Get all child server objects of this object.
		/// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before anything OnInternalGetChildSubObjects adds.
                // childObjects must be non-null, which GetChildSubObjects checks before calling
                // here.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCycloneDuo.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		#endregion InternalGetChildServerObjects

		#region InternalIsReferencedInHierarchy

		/// <summary>
		/// Internal version, returns if object found.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)    // < InternalIsReferencedInHierarchy
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }	// < InternalIsReferencedInHierarchy

        /// <summary>
        /// Internal version, returns if object found.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)    // < InternalIsReferencedInHierarchy
        {
            try
            {
                // A match on this object's own OID counts as referenced without any further
                // search.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                // For any other OID, the answer comes entirely from
                // OnInternalIsReferencedInHierarchy.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCycloneDuo.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }	// < InternalIsReferencedInHierarchy

		#endregion InternalIsReferencedInHierarchy

		#endregion Internal* Methods
	}
	#endregion PrinterCleaningCycloneDuo Class
}
