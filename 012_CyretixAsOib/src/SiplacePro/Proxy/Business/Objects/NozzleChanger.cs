/*
 * Implements a client-side proxy for a nozzle changer object held by a remote service. Each public
 * operation gets a service channel from the session and calls it inside a retry loop. Property
 * setters and list edits are wrapped in a TransactionScope, and NozzlePerReceptacle and Frozen
 * setters record the old value with RollbackManager. LoadData fills the local fields (two
 * booleans, a lazily resolved StaticNozzleChanger reference and a list of AdjustableNozzleMagazine
 * proxies) from a data object. Notification handlers and the Internal* search methods keep that
 * local state in step with the server and let callers walk the object hierarchy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataArchitecture = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ServiceObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ArchInterface = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchAttrib = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy object that mirrors one server-side nozzle changer. Its boolean fields and magazine
    /// list are filled by LoadData and kept current by the setters, update notifications and Undo.
    /// Every remote call goes through GetChannel, and most are retried up to
    /// SessionInstance.MaxNumberOfRetryAttempts times.
    /// </summary>
    [Serializable()]
    public sealed class NozzleChanger : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ArchInterface.IProxy, ArchInterface.IUndo
    {
        /// <summary>
        /// Lazily resolved reference. The getter first tries the cached proxy, then the session's
        /// static object cache keyed by the coupler's OID, and only then asks the server. The
        /// setter pushes the new reference to the server before updating the coupler and the cached
        /// proxy.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("Assign a reference.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public StaticNozzleChanger StaticNozzleChanger
        {
            get
            {
                // Retry loop: communication and socket errors go to ReliableChannelHelper, which
                // receives the counter by ref and so can change how many attempts remain. Any
                // other exception is logged and rethrown.
                for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                {
                    try
                    {
                        // Once a proxy is cached, every later get returns it at once without
                        // touching the cache or the server.
                        if (_fieldStaticNozzleChanger != null)
                            break;
                        // When the coupler already holds a loaded OID, the object cache is checked
                        // before any remote call is made.
                        if (_fieldStaticNozzleChangerId.IsLoaded)
                            _fieldStaticNozzleChanger = SessionInstance.ObjectCache.GetStaticNonServerReference<StaticNozzleChanger>(_fieldStaticNozzleChangerId.OID);
                        // Falls back to the server when no OID is known or the cache lookup found
                        // nothing. The result is wrapped through GetOrCreateStaticNonserver, so an
                        // existing proxy for the same data can be reused.
                        if (_fieldStaticNozzleChangerId.IsEmpty || _fieldStaticNozzleChanger == null)
                        {
                            DataObjects.StaticNozzleChanger data = GetChannel().get_StaticNozzleChangerNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // A null reply leaves the field null, and the getter then returns
                            // null.
                            if (data != null)
                                _fieldStaticNozzleChanger = ArchObjects.ObjectInstanceHelper.GetOrCreateStaticNonserver<DataObjects.StaticNozzleChanger, ProxyBiz.StaticNozzleChanger>(SessionInstance, data, this);
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Unlike the setter, the getter skips straight to the next iteration after
                        // a communication failure rather than reaching the break below.
                        ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        continue;
                    }
                    catch (System.Exception ex)
                    {
                        // Errors other than communication ones are not retried. They are logged
                        // with the property name and propagated unchanged.
                        Logger.DoLog("NozzleChanger:ProxyBiz.StaticNozzleChanger StaticNozzleChanger: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    // Reached after one pass without an exception, whether or not a reference was
                    // found, so the server is queried at most once per successful call.
                    break;
                }

                return _fieldStaticNozzleChanger;
            }
            set
            {
                // Assigning the same reference (by Equals), or null when already null, returns
                // without a server call or a transaction.
                if ((_fieldStaticNozzleChanger != null && _fieldStaticNozzleChanger.Equals(value)) || (_fieldStaticNozzleChanger == null && value == null))
                    return;

                // Checks that the value belongs to the same session as this object before anything
                // is sent.
                ValidateObjectSessionInstances(value);

                // The server call and the local updates run inside one transaction scope, which is
                // committed after the retry loop.
                using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
                {
                    for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                    {
                        try
                        {
                            if (value != null)
                            {
                                // A non-null value is sent by its OID through the
                                // reference-setting call. The coupler and cached proxy are updated
                                // only after that call returns.
                                GetChannel().set_StaticNozzleChangerRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                _fieldStaticNozzleChangerId.SetOID(value.OID_Long, SessionInstance);
                                _fieldStaticNozzleChanger = value;
                            }
                            else
                            {
                                // Clearing uses a different channel method that receives null, and
                                // resets the coupler OID to 0.
                                GetChannel().set_StaticNozzleChanger_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                _fieldStaticNozzleChangerId.SetOID(0, SessionInstance);
                                _fieldStaticNozzleChanger = null;
                            }
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // A failed attempt is handed to the helper and the loop continues with
                            // the next iteration.
                            ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("NozzleChanger:ProxyBiz.StaticNozzleChanger StaticNozzleChanger: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit runs after the loop has exited, whichever way it exited.
                    transactionScope.Commit();
                }
            }
        }
                

        static private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
        {
        }
        /// <summary>
        /// Runs after SetStaticNozzleChanger has committed. It triggers BusinessRuleReload so that
        /// server-side rule effects can reach this proxy.
        /// </summary>
        void OnSetStaticNozzleChangerBusinessRuleCheck(StaticNozzleChanger staticNozzleChanger)
        {
			BusinessRuleReload();

        }


        /// <summary>
        /// Called with the raw data object; the cast throws if it is not a NozzleChanger data
        /// object. Only the referenced object's OID is stored in the coupler, and the proxy itself
        /// is resolved lazily by the StaticNozzleChanger getter.
        /// </summary>
        protected override void OnLoadData(DataArchitecture.BaseClasses.ObjectBase data)
        {
            DataObjects.NozzleChanger structData = (DataObjects.NozzleChanger) data;
			_fieldStaticNozzleChangerId.SetOID(structData.StaticNozzleChanger, SessionInstance);
        }


        /// <summary>
        /// Marked Obsolete. Sends an X/Y offset to the server inside a transaction, then runs the
        /// offset rule hook. Any exception escaping the transaction is logged and rethrown.
        /// </summary>
        [Obsolete("This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        public void SetOffset(double dX, double dY)
        {
            try
            {
				double dFinalX = dX;
				double dFinalY = dY;

                using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
                {
                    for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                    {
                        try
                        {
                            // OIDs and the server object id are narrowed to int for this older
                            // channel method, unlike the _Long calls used elsewhere.
                            GetChannel().SetOffset((int) OID_Long, (int) ParentId_Long, (int) ServerObjectId, dFinalX, dFinalY);
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                    }
                    
                    transactionScope.Commit();
                }

                // The rule hook is called only after the transaction has committed.
                OnSetOffsetBusinessRuleCheck(dX, dY);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger:SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Marked Obsolete. Sets the reference through the older int-based channel call; null
        /// clears it. This method does not update the cached proxy or the coupler itself.
        /// Afterwards it calls the rule check, which runs BusinessRuleReload.
        /// </summary>
        [Obsolete("This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        public void SetStaticNozzleChanger(StaticNozzleChanger staticNozzleChanger)
        {
            try
            {
				// A null argument gives a null id, which is forwarded as a null int? to the
				// server.
				long? nStaticNozzleChangerId = staticNozzleChanger?.OID_Long;

                using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
                {
                    for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                    {
                        try
                        {
                            GetChannel().SetStaticNozzleChanger((int) OID_Long, (int) ParentId_Long, (int) ServerObjectId, nStaticNozzleChangerId.HasValue ? (int?) nStaticNozzleChangerId : null);
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                    }
                    
                    transactionScope.Commit();
                }

                OnSetStaticNozzleChangerBusinessRuleCheck(staticNozzleChanger);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger:SetStaticNozzleChanger(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #region Construction and Initializing methods

        /// <summary>
        /// Deserialization restores the session first, because the cache registration and parent
        /// fix-up below need it. Resource objects are re-registered in the static non-server cache
        /// under their OID.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Marked Obsolete and uses the base default session. Asks the server to create a new
        /// nozzle changer and loads the returned data. No transaction scope is opened here.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleChanger(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleChanger()
            : base()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger()");

            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
            {
                try
                {
                    // While the service is known to be down and the session is not initializing,
                    // each iteration only runs ForceCheckAlive, which can change the attempt
                    // counter through ref. Creation is attempted once the service is alive or the
                    // session is initializing.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                    else
                    {
                        // A successful create also marks the service as alive, so later calls skip
                        // the alive check.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("NozzleChanger(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
		/// <summary>
		/// Same creation flow as the parameterless constructor, but bound to the given session, so
		/// it works when several sessions exist.
		/// </summary>
		public NozzleChanger(ProxyArch.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger()");

            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("NozzleChanger(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Marked Obsolete. Creates the server object with initial values inside a transaction. A
        /// null argument leaves that field at the data object's default, which is false for a new
        /// data object.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleChanger(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleChanger(bool? bNozzlePerReceptacle, bool? bFrozen)
            : base()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger(bNozzlePerReceptacle,bFrozen)");

			using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
			{
				for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						else
						{
							// The data object is built inside the loop, so each retry sends a
							// fresh copy.
							var dataObject = new DataObjects.NozzleChanger();
							if (bNozzlePerReceptacle != null)
								dataObject.NozzlePerReceptacle = (bool) bNozzlePerReceptacle;
							if (bFrozen != null)
								dataObject.Frozen = (bool) bFrozen;
							
							LoadData(GetChannel().CreateWithInitialData(dataObject));
							
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Logger.DoLog("NozzleChanger(bool? bNozzlePerReceptacle,bool? bFrozen): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
        }
        
		/// <summary>
		/// Session-bound variant of the initial-data constructor. It follows the same retry,
		/// alive-check and commit steps.
		/// </summary>
		public NozzleChanger(bool? bNozzlePerReceptacle, bool? bFrozen, ProxyArch.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger(bNozzlePerReceptacle,bFrozen)");

			using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
			{
				for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						else
						{
							var dataObject = new DataObjects.NozzleChanger();
							if (bNozzlePerReceptacle != null)
								dataObject.NozzlePerReceptacle = (bool) bNozzlePerReceptacle;
							if (bFrozen != null)
								dataObject.Frozen = (bool) bFrozen;
							
							LoadData(GetChannel().CreateWithInitialData(dataObject));
							
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Logger.DoLog("NozzleChanger(bool? bNozzlePerReceptacle,bool? bFrozen, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
        }

        #endregion
        #region Internal load/synch methods

        /// <summary>
        /// Builds a proxy from data already received, for example as part of a parent's load. It
        /// registers the object in the parent's server-object sub-object cache after loading.
        /// </summary>
        internal NozzleChanger(DataObjects.NozzleChanger data, ArchInterface.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);

			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor, but also records the association id. OnUpdatedAssociation
        /// later sends this id to the server.
        /// </summary>
        internal NozzleChanger(DataObjects.NozzleChanger data, ArchInterface.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;

			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification without a separate load call. Any
        /// update notification embedded in it is applied first, which sets only the two boolean
        /// fields. The magazine list is then created with its change handlers wired, and the object
        /// is marked loaded.
        /// </summary>
        internal NozzleChanger(ArchInterface.IObject parent, DataArchitecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ProxyTypes.ObjectType.NozzleChanger);
            
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            
			// The list is bound to the magazine association id, and its five change events forward
			// every edit to the server.
			_fieldAdjustableNozzleMagazines = new ProxyArch.Collections.ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, ProxyTypes.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false, false);
			_fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
			_fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
			_fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
			_fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
			_fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;
            
            // Marking the object loaded here means a later LoadData for a resource object returns
            // early.
            IsLoaded = true;
    
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, loaded proxy under a parent for the given association. No server call
        /// is made and no data is loaded.
        /// </summary>
        internal NozzleChanger(ArchInterface.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            
            UpdateObjectType(ProxyTypes.ObjectType.NozzleChanger);
						
			_fieldAdjustableNozzleMagazines = new ProxyArch.Collections.ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, ProxyTypes.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false, false);
			_fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
			_fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
			_fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
			_fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
			_fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;
			
            _aid = aid;
            IsLoaded = true;
            
			AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Data of any other type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(DataArchitecture.BaseClasses.ObjectBase data)
        {
            DataObjects.NozzleChanger nozzleChanger = data as DataObjects.NozzleChanger;

            if (nozzleChanger != null)
                // load the NozzleChanger data
                LoadData(nozzleChanger);
        }

        #endregion
        #region Methods which use behavior only from NozzleChanger itself

        /// <summary>
        /// Copies a data object into this proxy under LockObject. The magazine list is built on
        /// first load and synchronised on later loads. IsLoaded is false for the duration and true
        /// only at the end.
        /// </summary>
        internal void LoadData(DataObjects.NozzleChanger data)
        {
            lock (LockObject)
            {
                // Resource objects load only once. Reload and other calls for an already loaded
                // resource object change nothing.
                if (IsLoaded && IsResourceObject)
                    return;
                
                Logger.DoLog("Loading NozzleChanger with OID: {0}", data.OID_Long);
                
                IsLoaded = false;

                // A negative OID that the session has mapped is replaced by its mapped value
                // before it becomes this object's OID. Unmapped negative OIDs are kept as they
                // are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Every load registers the proxy in the session cache as newly created under its
                // current OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                
                _fieldNozzlePerReceptacle = data.NozzlePerReceptacle;
                _fieldFrozen = data.Frozen;
                // First load: the list does not exist yet.
                if (_fieldAdjustableNozzleMagazines == null)
                {
					// Resource objects get a list with no association id and no handlers, so list
					// edits on them are not forwarded to the server. Other objects get the
					// association-bound list with all five handlers.
					if (IsResourceObject)
						_fieldAdjustableNozzleMagazines = new ProxyArch.Collections.ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, false, false);
					else
					{
					_fieldAdjustableNozzleMagazines = new ProxyArch.Collections.ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, ProxyTypes.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false, false);
					_fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
					_fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
					_fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
					_fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
					_fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;
					}
					// A null magazine collection on first load leaves the new list empty.
					// Otherwise each item is appended in server order, and GetOrCreateNonserver
					// can reuse a cached proxy.
					if (data.AdjustableNozzleMagazines != null)
					{
						foreach (DataObjects.AdjustableNozzleMagazine value in data.AdjustableNozzleMagazines)
						{
							var object1 = ArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<DataObjects.AdjustableNozzleMagazine, ProxyBiz.AdjustableNozzleMagazine>(SessionInstance, value, _fieldAdjustableNozzleMagazines, ProxyTypes.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false);
							_fieldAdjustableNozzleMagazines.AddInternal(object1, -1);
						}
					}
                }
                else
                {
					// Later loads merge the server's list into the existing one. A null collection
					// from the server empties the list with ClearInternal.
					if (data.AdjustableNozzleMagazines != null)
					{
						// Maps new positions to proxies that already exist in the list.
						Dictionary<long, AdjustableNozzleMagazine> totalDictNewIndexAndObject = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<DataObjects.AdjustableNozzleMagazine, ProxyBiz.AdjustableNozzleMagazine>(_fieldAdjustableNozzleMagazines, data.AdjustableNozzleMagazines);
						List<AdjustableNozzleMagazine> newList = new List<AdjustableNozzleMagazine>(data.AdjustableNozzleMagazines.Count);
						int index = 0;

						foreach (DataObjects.AdjustableNozzleMagazine value in data.AdjustableNozzleMagazines)
						{
							ProxyBiz.AdjustableNozzleMagazine object1 = null;

							// Existing proxies are reloaded in place; new ones are created.
							// Example: with 3 server items and matches for positions 0 and 2,
							// those two are reloaded, position 1 is created, and newList holds all
							// 3 in server order.
							if (totalDictNewIndexAndObject.ContainsKey(index))
							{
								object1 = (ProxyBiz.AdjustableNozzleMagazine) totalDictNewIndexAndObject[index];
								object1.LoadData(value);
							}
							else
								object1 = ArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<DataObjects.AdjustableNozzleMagazine, ProxyBiz.AdjustableNozzleMagazine>(SessionInstance, value, _fieldAdjustableNozzleMagazines, ProxyTypes.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false);

							newList.Add(object1);
							index++;
						}
					
						// The whole new ordering is applied to the list in one sync call.
						_fieldAdjustableNozzleMagazines.SyncInternal(newList);
					 }
					 else
						_fieldAdjustableNozzleMagazines.ClearInternal();
                }

				// Resource objects are also registered in the static non-server cache, which is
				// where OnDeserialization registers them as well.
				if (IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				
                UpdateObjectType(ProxyTypes.ObjectType.NozzleChanger);
                
                // The completion hook runs before IsLoaded is set back to true.
                OnLoadDataComplete(data);
                
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches current data from the server and runs it through LoadData. Because of LoadData's
        /// early return, this does not refresh an already loaded resource object.
        /// </summary>
        override public void Reload()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger.Reload()");

            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                    else
                    {
                        DataObjects.NozzleChanger data;
                        data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("NozzleChanger.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }


		/// <summary>
		/// Handler for list Add. Sends the added magazine's OID to the server inside its own
		/// transaction. The constant -1 is returned to the list after the commit.
		/// </summary>
		private long OnAdjustableNozzleMagazinesAdding(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            const long result = -1;
        
            using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
            {
				// The item must belong to this session. The cast below throws if the item is not
				// an AdjustableNozzleMagazine.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().AdjustableNozzleMagazinesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ProxyBiz.AdjustableNozzleMagazine) args.Item).OID_Long);
				transactionScope.Commit();
            }
            
            return result;
        }

		private long OnAdjustableNozzleMagazinesRemoving(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            const long result = -1;
        
            using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
            {
				// The server is told the item's current index. This relies on the item still being
				// in the list when the event fires; IndexOf returns -1 otherwise.
				GetChannel().AdjustableNozzleMagazinesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, AdjustableNozzleMagazines.IndexOf((ProxyBiz.AdjustableNozzleMagazine) args.Item));
				transactionScope.Commit();
            }
            
            return result;
        }

		/// <summary>
		/// Handler for list Clear. Tells the server to empty the collection in one call.
		/// </summary>
		private long OnAdjustableNozzleMagazinesClearing(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            const long result = -1;
        
            using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
            {
				GetChannel().AdjustableNozzleMagazinesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				transactionScope.Commit();
            }
        
            return result;
        }

		/// <summary>
		/// Handler for list swaps. Value1 and Value2 from the event args are passed to the server
		/// unchanged.
		/// </summary>
		private long OnAdjustableNozzleMagazinesSwapping(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            const long result = -1;
        
            using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
            {
				GetChannel().AdjustableNozzleMagazinesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				transactionScope.Commit();
            }
            
            return result;
        }

		/// <summary>
		/// Handler for list moves. Value1 and Value2 are passed to the server unchanged.
		/// </summary>
		private long OnAdjustableNozzleMagazinesMoving(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            const long result = -1;
        
            using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
            {
				GetChannel().AdjustableNozzleMagazinesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				transactionScope.Commit();
            }
            
            return result;
        }
        #endregion
        #region Properties		
		

        /// <summary>
        /// Returns the list built in LoadData or a constructor. Edits made through it reach the
        /// server only when the list was created with the change handlers; resource objects get a
        /// list without them.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("List of existing magazines in a nozzle changer that can be configured.")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		[ProxyArch.Attributes.CollectionType("AdjustableNozzleMagazine", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.AdjustableNozzleMagazineCollection_Token1)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ProxyArchCollections.ListProxy<AdjustableNozzleMagazine> AdjustableNozzleMagazines
		{
			get
			{
				return _fieldAdjustableNozzleMagazines;
			}
		}
		
        /// <summary>
        /// Backed by a local field. The getter never calls the server. The setter writes to the
        /// server first and updates the field only after that call succeeds.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("Certain stations, such as the S23, allow you to configure different nozzle types per nozzle magazine receptacle while others, such as the F4, allow only one.  A return value of 'True' indicates you may configure different nozzle types per nozzle magazine receptacle while a return value of 'False' indicates you may configure only one.")]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool NozzlePerReceptacle
        {
            get
            {
                 return _fieldNozzlePerReceptacle;
            }
            set
            {
                // Setting the current value is a no-op with no transaction.
                if (_fieldNozzlePerReceptacle.Equals(value))
                    return;

                using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
                {
                    for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                    {
                        try
                        {
        					// While the service is down and the session is not initializing,
        					// iterations go to ForceCheckAlive instead of the server call.
        					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						ArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
        					else
        					{
                        	GetChannel().set_NozzlePerReceptacle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            
                            // The old value is recorded for rollback before the field is
                            // overwritten; Undo later restores the field from this stored value.
                            RollbackManager.Set((object) _fieldNozzlePerReceptacle, ProxyTypes.PropertyId.NozzleChanger_NozzlePerReceptacle, this);
                            
                            _fieldNozzlePerReceptacle = value;
							SessionInstance.IsServiceAlive = true;
							break;
							}
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("NozzleChanger:bool NozzlePerReceptacle: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Same write-through pattern as NozzlePerReceptacle: server call, rollback record of the
        /// old value, then the field update.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("Determines if a nozzle setup can be changed by the optimizer.")]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool Frozen
        {
            get
            {
                 return _fieldFrozen;
            }
            set
            {
                if (_fieldFrozen.Equals(value))
                    return;

                using (ArchObjects.TransactionScope transactionScope = new ArchObjects.TransactionScope(SessionInstance))
                {
                    for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                    {
                        try
                        {
        					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						ArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
        					else
        					{
                        	GetChannel().set_Frozen_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            
                            // Records the pre-change value under the Frozen property id. Undo
                            // matches on this id to restore the field.
                            RollbackManager.Set((object) _fieldFrozen, ProxyTypes.PropertyId.NozzleChanger_Frozen, this);
                            
                            _fieldFrozen = value;
							SessionInstance.IsServiceAlive = true;
							break;
							}
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("NozzleChanger:bool Frozen: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Not cached: every read makes a remote call.
        /// </summary>
        [ProxyArch.Attributes.Model(false)]
        public double Angle
        {
            get
            {
                // Stays 0 if the loop ends without a successful call.
                double angle = 0;
            
                for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                {
                    try
                    {
    					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
    						ArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
    					else
    					{
						angle = GetChannel().get_Angle_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
						}
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("NozzleChanger:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return angle;
            }
        }

        /// <summary>
        /// Fetches the offset from the server on each call. The outputs are set to 0 first, so a
        /// loop that ends without a successful call yields (0, 0). Errors outside the communication
        /// ones are logged and rethrown by the outer handler.
        /// </summary>
        public void GetOffset(out double pdX, out double pdY)
        {
            try
            {
                double dRealX=0;
				double dRealY=0;
				pdX=0;
				pdY=0;

                for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                {
                    try
                    {
    					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
    						ArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
    					else
    					{
						GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out dRealX, out dRealY);
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                }
				// The outputs are assigned only after the loop, from locals that the channel call
				// filled.
				pdX = dRealX;
				pdY = dRealY;

            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Informs the server that this object's association changed, passing the stored
        /// association id as an int.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger.OnUpdatedAssociation()");

            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                    else
                    {
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("NozzleChanger.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion
        #region Private methods to get the Channel/Data 

		/// <summary>
		/// Resolves the channel by the "INozzleChanger" service name for this object's session on
		/// every call. Each remote operation in this class goes through it.
		/// </summary>
		private ServiceObjects.INozzleChanger GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<ServiceObjects.INozzleChanger>("INozzleChanger", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel object through the IProxy interface.
        /// </summary>
        object ArchInterface.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
        #region Final 3 Underlying Methods
		/// <summary>
		/// 3. Processing Create Notification
		/// </summary>
		/// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(DataArchitecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
			// Create notifications for the magazine association go to the list; notifications for
			// any other association go to the custom hook.
			var aid = (ProxyTypes.AssociationId) notificationCreate.AID_Int;

            if (aid == ProxyTypes.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines)
				_fieldAdjustableNozzleMagazines.ProcessCreateNotification(notificationCreate);
            else
                OnCustomProcessCreateNotification(notificationCreate);
        }

		/// <summary>
		/// 5. Processing Delete Notification
		/// </summary>
		/// <param name="nDeleteSubObjectOid"></param>
		/// <returns></returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
			// The magazine list gets the first chance to handle the deleted OID; the custom hook
			// is asked only if the list reports false.
			if (_fieldAdjustableNozzleMagazines.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

		/// <summary>
		/// 4. Processing Update Notification
		/// </summary>
		/// <param name="notificationUpdate"></param>
        internal override void ProcessUpdateNotification(DataArchitecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Find updated property
            foreach (DataArchitecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which is passed to SetVersionAndUpdate
                // along with the new value.
                int nVersion = packet.Version;

				switch ((ProxyTypes.PropertyId) packet.PropertyId_Int)
                {
					case ProxyTypes.PropertyId.NozzleChanger_NozzlePerReceptacle:
						// The packet's NewValue is cast to bool, so a value of any other type
						// throws InvalidCastException.
						SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.NozzleChanger_NozzlePerReceptacle, nVersion, ref _fieldNozzlePerReceptacle, (bool) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.NozzleChanger_Frozen:
						SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.NozzleChanger_Frozen, nVersion, ref _fieldFrozen, (bool) packet.NewValue);
						break;
    				// Property ids without a case here are passed to the custom update hook.
    				default:
						OnCustomProcessUpdateNotification(packet);
						break;
                }
            }
        }
        #endregion
        #region Interface methods from ObjectBase


        /// <summary>
        /// Impexp function FindObject, use only ForTechSupport
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ArchInterface.IObject FindObject(int nOid)
		{
			// The int overload widens to long and delegates to the long version.
			return FindObject((long) nOid);
		}
        /// <summary>
        /// Impexp function FindObject, use only ForTechSupport
        /// </summary>
        public override ArchInterface.IObject FindObject(long nOid)
        {
            // Wraps InternalFindObject with logging. The finally block logs found or not found
            // even when an exception propagates, in which case result is still null.
            ArchInterface.IObject result = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                result = InternalFindObject(nOid);
                return result;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("NozzleChanger[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                else
                    Logger.DoLog("NozzleChanger[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
        }


        /// <summary>
        /// Impexp function FindObjectDeep, use only ForTechSupport
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ArchInterface.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}
		/// <summary>
        /// Impexp function FindObjectDeep, use only ForTechSupport
        /// </summary>
        public override ArchInterface.IObject FindObjectDeep(long nOid)
        {
            ArchInterface.IObject result = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("NozzleChanger[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                else
                    Logger.DoLog("NozzleChanger[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
        }

        /// <summary>
        /// Impexp function, use only ForTechSupport
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or traversal.
            if (dictServerObjects == null)
                throw (new System.ArgumentNullException("dictServerObjects"));

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary's total count, which includes any entries the caller put in
                // before the call.
                Logger.DoLog("NozzleChanger[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Impexp function GetChildSubObjects, use only ForTechSupport
        /// </summary>
        public override void GetChildSubObjects(List<ArchInterface.IObject> childObjects)
        {
            // Null is rejected; the traversal adds this object first and then its sub-objects.
            if (childObjects == null)
                throw (new System.ArgumentNullException("childObjects"));
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds an Object with a specific internal server ID
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ArchInterface.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}
        /// <summary>
        /// Finds an Object with a specific internal server ID
        /// </summary>
        public override ArchInterface.IObject FindServerObject(long nServerObjectId)
        {
            // Logging wrapper over InternalFindServerObject, following the same pattern as
            // FindObject.
            ArchInterface.IObject result = null;
            
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("NozzleChanger[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                else
                    Logger.DoLog("NozzleChanger[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}
        /// <summary>
        /// Logging wrapper over InternalIsReferencedInHierarchy. The result is logged in finally,
        /// and it is false if an exception occurred.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("NozzleChanger[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
        }
        #endregion
        #region Interface methods from IUndo

        /// <summary>
        /// Restores one property from an undo operation. Only the first entry of the operation is
        /// read, and only the local field changes; no channel call is made here.
        /// </summary>
        void ArchInterface.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
        {
            // Assumes the operation holds at least one property entry.
            ProxyArchRollback.UndoProperty property = operation[0];
            ProxyTypes.PropertyId id = property.Id;
            
			object value = property.Value;
			switch (id)
			{
                case ProxyTypes.PropertyId.NozzleChanger_NozzlePerReceptacle:
                    // Logs both the current value and the value about to be restored.
                    Logger.DoLog("Object [" +ObjectTypeName+ "] OID [" +OID_Long+ "] PropertyId [" +id+ "] Value ] [" +_fieldNozzlePerReceptacle+ "] Orig Value = [" +value+ "].", "Undo");
                    object old_NozzlePerReceptacle = _fieldNozzlePerReceptacle;
                    // The stored value is cast back to bool; the rollback record above stored it
                    // from the bool field.
                    _fieldNozzlePerReceptacle = (bool) value;
                    value = old_NozzlePerReceptacle;
                    break;
                case ProxyTypes.PropertyId.NozzleChanger_Frozen:
                    Logger.DoLog("Object [" +ObjectTypeName+ "] OID [" +OID_Long+ "] PropertyId [" +id+ "] Value ] [" +_fieldFrozen+ "] Orig Value = [" +value+ "].", "Undo");
                    object old_Frozen = _fieldFrozen;
                    _fieldFrozen = (bool) value;
                    value = old_Frozen;
                    break;

			    // Property ids not handled here are passed to the custom undo hook.
			    default:
					value = OnCustomUndo(id, value);
					break;
			}
        }
        #endregion
        #region Internal methods from ObjectBase (called by Proxy Internal)
        #region 4 methods needed by InternalIObject

        /// <summary>
        /// Finds an object which 'OID_Long' is equal to Impexp function returns this
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ArchInterface.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}
        /// <summary>
        /// Finds an object which 'OID_Long' is equal to Impexp function returns this
        /// </summary>
        public override ArchInterface.IObject InternalFindObject(long nOid)
        {
            // Search order: this object, the magazine list itself, items inside the list, then the
            // custom hook. The first match wins.
            ArchInterface.IObject result;
            try
            {
                if (OID_Long == nOid)
                {
                    result = this;
                    return result;
                }
                ArchInterface.IObject newResult = null;
                
				if (_fieldAdjustableNozzleMagazines != null)
				{
					// The list has its own OID and can itself be the match.
					if (_fieldAdjustableNozzleMagazines.OID_Long == nOid)
					{
						result = _fieldAdjustableNozzleMagazines;
						return result;
					}
					newResult = ((ArchInterface.InternalIObject) _fieldAdjustableNozzleMagazines).InternalFindObject(nOid);
					if (newResult != null)
					{
						result = newResult;
						return result;
					}
				}

                newResult = OnInternalFindObject(nOid);
                result = newResult;
                return result;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Finds deeply an object, which 'OID_Long' is equal to Impexp function returns this
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ArchInterface.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}
		/// <summary>
        /// Finds deeply an object, which 'OID_Long' is equal to Impexp function returns this
        /// </summary>
        public override ArchInterface.IObject InternalFindObjectDeep(long nOid)
        {
            // Same order as InternalFindObject, but delegates to the list's deep search.
            try
            {
                ArchInterface.IObject result = null;

                if (OID_Long == nOid)
                     return this;
                
				if (_fieldAdjustableNozzleMagazines != null)
				{
					if (_fieldAdjustableNozzleMagazines.OID_Long == nOid)
						return _fieldAdjustableNozzleMagazines;
					result = ((ArchInterface.InternalIObject) _fieldAdjustableNozzleMagazines).InternalFindObjectDeep(nOid);
					if (result != null)
						return result;
					
				}
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Finds an Object with a specific internal server ID (function returns this)
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ArchInterface.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}
		/// <summary>
        /// Finds an Object with a specific internal server ID (function returns this)
        /// </summary>
        public override ArchInterface.IObject InternalFindServerObject(long nServerObjectId)
        {
            // Does not compare against this object's own ids. Only the magazine list and then the
            // custom hook are searched.
            try
            {
                ArchInterface.IObject result = null;

				if (_fieldAdjustableNozzleMagazines != null)
				{
					result = ((ArchInterface.InternalIObject) _fieldAdjustableNozzleMagazines).InternalFindServerObject(nServerObjectId);
					if (result != null)
						return result;
				}
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Collects server objects below this one into the dictionary.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment applies only to this call's copy. Children are recorded one level
                // deeper; for example, a call with 2 passes 3 to the list and the hook.
                ++nHierarchyLevel;
                
				// The magazine list is skipped when it is a resource object.
				if (_fieldAdjustableNozzleMagazines != null && !_fieldAdjustableNozzleMagazines.IsResourceObject)
					((ArchInterface.InternalIObject) _fieldAdjustableNozzleMagazines).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);                
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Appends this object and then its sub-objects in a depth-first order.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ArchInterface.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                
				// Resource and named lists are not descended into; only the hook adds further
				// objects in that case.
				if (_fieldAdjustableNozzleMagazines != null && !_fieldAdjustableNozzleMagazines.IsResourceObject && !_fieldAdjustableNozzleMagazines.IsNamedObject)
					((ArchInterface.InternalIObject) _fieldAdjustableNozzleMagazines).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);                
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}
        /// <summary>
        /// Returns true as soon as the OID matches this object, the list, anything inside the list,
        /// or the custom hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;
				
				if (_fieldAdjustableNozzleMagazines != null)
				{
					if (_fieldAdjustableNozzleMagazines.OID_Long == nOid)
						return true;
					if (((ArchInterface.InternalIObject) _fieldAdjustableNozzleMagazines).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #endregion
        #region Variable declaration
        /// <summary>
        /// Cached proxy of the referenced static object. It is null until the getter resolves it,
        /// and it is set by the setter.
        /// </summary>
        private StaticNozzleChanger _fieldStaticNozzleChanger;
        /// <summary>
        /// Holds the OID of the referenced static object; 0 after clearing. The instance is never
        /// replaced, only updated through SetOID.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldStaticNozzleChangerId = new ProxyArch.Objects.Coupler();
		/// <summary>
		/// Created on first LoadData or in the notification and association constructors. The
		/// search methods check it for null before use.
		/// </summary>
		private ProxyArch.Collections.ListProxy<AdjustableNozzleMagazine> _fieldAdjustableNozzleMagazines;
        /// <summary>
        /// Local copies of the server values. They change through the setters, LoadData, update
        /// notifications and Undo.
        /// </summary>
        private bool _fieldNozzlePerReceptacle;
        private bool _fieldFrozen;
        #endregion
    }
}
