using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Types.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using AdapterNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using FeederTypeInterface = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeederType;
using FeederInvDataBizi = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData;
using LinearFeederTypeBizi = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType;
using MatrixTrayFeederTypeBizi = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType;
using TapeFeederTypeBizi = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType;
using TrayFeederTypeBizi = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType;
using ProcessingFeederTypeBizi = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// <b>Model Description:</b>
	/// The FeederInventoryData element describes the inventory level for a feeder type within a machine.  As many instances of the FeederInventoryData element (and its child elements) can be created and associated with a machine as there are feeder types in the FeederType directory.
	/// </summary>
	[Serializable]
	public sealed class FeederInventoryData : 
            NonServerObjectBase,
            IDeserializationCallback,
            IProxy,            
		    IUndo
	{
	
        /*
		 * fields
		 */
		private IFeederType _fieldFeederType = null;
		/// <summary>
		/// 9999 matches DefaultValue and the upper bound of RangeValue(0, 9999) on Quantity. A
		/// proxy built from an association notification also shows this value, because no data is
		/// loaded for it.
		/// </summary>
		private Int32 _fieldQuantity = 9999;
		private Boolean _fieldUseAsAlternativeFeederType = false;
        
	
		/*
		 * constructors
		 */
        /// <summary>
        ///				Public new constructor.  Creates a new remote instance of the FeederInventoryData object.
        /// </summary>
        /// <param name="nQuantity">The new value to use on createing the Proxy object's Quantity element. Required if creating an object at the top level in the adapter's data model.</param>
        /// <param name="objFeederType">The new value to use on createing the Proxy object's FeederType element. Required if creating an object at the top level in the adapter's data model. Final value if not.</param>
        /// <param name="bUseAsAlternativeFeederType">The new value to use on createing the Proxy object's UseAsAlternativeFeederType element. Required if creating an object at the top level in the adapter's data model.</param>
        /// <exception cref="System.ServiceModel.CommunicationException">If unable to communicate with SPI Adapter.</exception>
        /// <exception cref="COMException">If the SPI Adapter is unable to process the request.</exception>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederInventoryData(ProxyArch.Session session) if you are connecting to more than one adapter.")]            
	    public FeederInventoryData(Int32? nQuantity, IFeederType objFeederType, Boolean? bUseAsAlternativeFeederType)
            : base()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData(nQuantity,objFeederType==null?0:objFeederType.OID,bUseAsAlternativeFeederType)");
            }
            // The create runs inside a TransactionScope on this session. Commit is reached only
            // after the retry loop ends, and a rethrown exception leaves the using block without
            // committing.
            using (var tsc = new TransactionScope(SessionInstance))
            {
				// The loop header never advances retryCount. It changes only through the ref
				// argument passed to ForceCheckAlive or HandleCommunicationError. Communication
				// and socket failures go round again, any other exception is logged and rethrown
				// at once, and a successful create breaks out.
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // While the session is marked not alive and is not initializing, this pass
                        // only probes the adapter through ForceCheckAlive. The create itself is
                        // tried on a later pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					    {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					    }
					    else
                        {
							var dataInitialValues = new FeederInvDataBizi();
							// Null arguments are left out of the initial data, so the contract's
							// own defaults apply to them. The feeder type travels as a bare
							// reference that holds only its OID.
							if (nQuantity != null) 
							{
								dataInitialValues.Quantity = nQuantity.Value;
							}
							if (objFeederType != null) 
							{
								dataInitialValues.FeederType = new FeederTypeInterface(){OID = objFeederType.OID};
							}
							if (bUseAsAlternativeFeederType != null) 
							{
								dataInitialValues.UseAsAlternativeFeederType = bUseAsAlternativeFeederType.Value;
							}
                            LoadData(GetChannel().CreateWithInitialData(dataInitialValues));
							// A completed round trip marks the service alive again, so later calls
							// on this session skip the probe.
							SessionInstance.IsServiceAlive = true;
						    break;
					    }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
		                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
		                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                    }
		            catch (Exception ex)
		            {
		                Logger.DoLog("FeederInventoryData(int? nQuantity,ProxyBizi.IFeederType objFeederType,bool? bUseAsAlternativeFeederType): Got exception!", Logger.LogLevel.Error, ex);
		                throw;
		            }
                }                
                // This commits the scope opened for the create.
                tsc.Commit();
            }
	    }
        /// <summary>
        ///				Public new constructor.  Creates a new remote instance of the FeederInventoryData object.
        /// </summary>
        /// <param name="session">The Session to create this object with.</param>
        /// <param name="nQuantity">The new value to use on createing the Proxy object's Quantity element. Required if creating an object at the top level in the adapter's data model.</param>
        /// <param name="objFeederType">The new value to use on createing the Proxy object's FeederType element. Required if creating an object at the top level in the adapter's data model. Final value if not.</param>
        /// <param name="bUseAsAlternativeFeederType">The new value to use on createing the Proxy object's UseAsAlternativeFeederType element. Required if creating an object at the top level in the adapter's data model.</param>
        /// <exception cref="System.ServiceModel.CommunicationException">If unable to communicate with SPI Adapter.</exception>
        /// <exception cref="COMException">If the SPI Adapter is unable to process the request.</exception>
        public FeederInventoryData(Int32? nQuantity, IFeederType objFeederType, Boolean? bUseAsAlternativeFeederType, ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData(nQuantity,objFeederType==null?0:objFeederType.OID,bUseAsAlternativeFeederType)");
            }
            // This follows the same create sequence as the constructor without a session, but runs
            // on the session passed in.
            using (var tsc = new TransactionScope(SessionInstance))
            {
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					    {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					    }
					    else
                        {
							var dataInitialValues = new FeederInvDataBizi();
							// Null arguments are skipped here too, and the feeder type is again
							// sent as an OID-only reference.
							if (nQuantity != null) 
							{
								dataInitialValues.Quantity = nQuantity.Value;
							}
							if (objFeederType != null) 
							{
								dataInitialValues.FeederType = new FeederTypeInterface(){OID = objFeederType.OID};
							}
							if (bUseAsAlternativeFeederType != null) 
							{
								dataInitialValues.UseAsAlternativeFeederType = bUseAsAlternativeFeederType.Value;
							}
                            LoadData(GetChannel().CreateWithInitialData(dataInitialValues));
							SessionInstance.IsServiceAlive = true;
						    break;
					    }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
		                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
		                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                    }
		            catch (Exception ex)
		            {
		                Logger.DoLog("FeederInventoryData(int? nQuantity,ProxyBizi.IFeederType objFeederType,bool? bUseAsAlternativeFeederType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
		                throw;
		            }
                }                
                tsc.Commit();
            }
	    }
        /// <summary>
        /// Implementation to get notifications on Deserialization Callback.
        ///</summary>
	    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender)
	    {
            // The object is bound to the session kept for deserialization before anything else,
            // because the cache registration and parent wiring below both go through that session.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
	        
			// Only resource objects are re-registered in the static cache, which matches what
			// LoadData does for them.
			if (_session != null && IsResourceObject)
			{
                _session.ObjectCache.AddStaticNonServer(this.OID, this); 
			}

            SetParentsAfterDeserialization();
            
	    }
        /// <summary>
        ///				Public new constructor.  Creates a new remote instance of the FeederInventoryData object.
        /// </summary>
        /// <exception cref="System.ServiceModel.CommunicationException">If unable to communicate with SPI Adapter.</exception>
        /// <exception cref="COMException">If the SPI Adapter is unable to process the request.</exception>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederInventoryData(ProxyArch.Session session) if you are connecting to more than one adapter.")]            
	    public FeederInventoryData() : base()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData()");
            }
			// This creates the entry with no initial values, so the adapter supplies every field.
			// Unlike the constructors that take values, it opens no transaction scope.
			for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					}
					else
                    {
                        LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
		            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
		            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                }
		        catch (Exception ex)
		        {
		            Logger.DoLog("FeederInventoryData(): Got exception!", Logger.LogLevel.Error, ex);
		            throw;
		        }
            }                
	    }
        /// <summary>
        ///				Public new constructor.  Creates a new remote instance of the FeederInventoryData object.
        /// </summary>
        /// <param name="session">The Session to create this object with.</param>
        /// <exception cref="System.ServiceModel.CommunicationException">If unable to communicate with SPI Adapter.</exception>
        /// <exception cref="COMException">If the SPI Adapter is unable to process the request.</exception>
        public FeederInventoryData(ProxyArch.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData()");
            }
			// This is the same retry loop as above, run on the given session.
			for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					}
					else
                    {
                        LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
		            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
		            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                }
		        catch (Exception ex)
		        {
		            Logger.DoLog("FeederInventoryData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
		            throw;
		        }
            }                
	    }
        
	
		// *** Methods called by the framework to create the proxy side objects for notification scenarios
        /// <summary>
        ///				Internal only constructor for FeederInventoryData for creating relative instance proxy side objects.
        /// </summary>
        /// <param name="data">The data contract class that represents this class</param>
        /// <param name="parent">The IObject parent of this object</param>
        /// <param name="session">The Session of this object</param>
	    internal FeederInventoryData(FeederInvDataBizi data, IObject parent, ProxyArch.Session session) : base(session)
        {
            // The data is loaded only after the parent is set, and the object is added to the
            // parent's cache last. This constructor differs from the sub-object one only in the
            // first SetParent flag and in having no association id.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
	    }
        /// <summary>
        ///				Internal only constructor for FeederInventoryData for creating relative instance proxy side sub objects.
        /// </summary>
        /// <param name="data">The data contract class that represents this class</param>
        /// <param name="parent">The IObject parent of this object</param>
        /// <param name="aid">the AssociationID from the parent to this class</param>
        /// <param name="session">The Session of this object</param>
	    internal FeederInventoryData(FeederInvDataBizi data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            // The sub-object variant keeps the association id the parent uses to reach this entry.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
	    }
        /// <summary>
        ///				Internal only constructor for FeederInventoryData for handling Create notifications when a new object has been created
        /// </summary>
        /// <param name="parent">The IObject parent of this object</param>
        /// <param name="notificationCreate">The AdapterNotification.NotificationCreateSubObject object to create this object with</param>
        /// <param name="session">The Session of this object</param>
	    internal FeederInventoryData(IObject parent, AdapterNotifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
        {
            // The base class receives the create notification. Any update packets that come with
            // it are applied through the normal update path before the object is marked loaded.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FeederInventoryData);
            
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
			// IsLoaded is set even when no update came with the notification, so the field
			// initializers stand as the loaded values.
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
	    }
        /// <summary>
        ///				Internal only constructor for FeederInventoryData for handling Associatiion notificaitons when a new object has been associated
        /// </summary>
        /// <param name="parent">The IObject parent of this object</param>
        /// <param name="aid">the AssociationID from the parent to this class</param>
        /// <param name="session">The Session of this object</param>
	    internal FeederInventoryData(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            // No data comes with an association notification. The fields keep their initializers:
            // quantity 9999, no feeder type and false.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FeederInventoryData);
			_aid = aid;
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
	    }

        #region LoadDataFromBase Implementation
    
        /// <summary>
        /// Internal non-generic single point of access for loading the data from this object's specific Data Contract Object. 
        /// </summary>
        /// <param name="data">This object's Data Contract Object</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A contract object of any other type is ignored without an error.
            FeederInvDataBizi dataInnerType = data as FeederInvDataBizi;
            if (dataInnerType != null)
            {
                LoadData(dataInnerType);
            }
        }
    
        #endregion

	
        /// <summary>
        ///				Single point of access for loading the data from a FeederInventoryData Data Object. 
        /// </summary>
        /// <param name="data">This object's Data Carrying Object</param>
	    internal void LoadData(FeederInvDataBizi data)
	    {
            // The whole load runs under LockObject, so concurrent loads of one proxy do not
            // interleave field writes.
            lock(LockObject)
            {
                // A resource object loads only once. After its first complete load, any later call
                // returns here without touching the fields, including calls that come from Reload.
                if (IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading FeederInventoryData with OID: {0}", data.OID);
                // IsLoaded stays false until the last step, so a throw partway through leaves the
                // object marked not loaded.
                IsLoaded = false;
		        // A negative OID with an entry in MapOids is replaced by the mapped OID before
		        // SetOid and base.LoadData see it, and the data contract itself is changed too. A
		        // negative OID without an entry is kept as it is.
		        if (data.OID < 0)
		        {
			        if (SessionInstance.MapOids.ContainsKey(data.OID))
			        {
		                data.OID = SessionInstance.MapOids[data.OID];
			        }
		        }

                SetOid(data.OID);
                
                base.LoadData(data);
                
                // This registers under the OID set just above, so it has to come after SetOid.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
		        this._fieldQuantity = data.Quantity;
		        this._fieldUseAsAlternativeFeederType = data.UseAsAlternativeFeederType;
		        if (data.FeederType != null)
		        {
		            // Each ObjectType_Int value selects the data contract class the feeder type is
		            // cast to and the proxy class it becomes. A value not listed in these checks
		            // leaves _fieldFeederType unchanged.
		            if (39 == data.FeederType.ObjectType_Int)
			        {
				        this._fieldFeederType = ObjectInstanceHelper.GetOrCreateStatic<LinearFeederTypeBizi,LinearFeederType>(SessionInstance, (LinearFeederTypeBizi)(object)data.FeederType);
			        }
		            if (28 == data.FeederType.ObjectType_Int)
			        {
				        // This branch resolves through GetOrCreateServer. The other feeder types
				        // go through GetOrCreateStatic.
				        this._fieldFeederType = ObjectInstanceHelper.GetOrCreateServer<MatrixTrayFeederTypeBizi,MatrixTrayFeederType>(SessionInstance, (MatrixTrayFeederTypeBizi)(object)data.FeederType);
			        }
		            if (36 == data.FeederType.ObjectType_Int)
			        {
				        this._fieldFeederType = ObjectInstanceHelper.GetOrCreateStatic<TapeFeederTypeBizi,TapeFeederType>(SessionInstance, (TapeFeederTypeBizi)(object)data.FeederType);
			        }
		            if (33 == data.FeederType.ObjectType_Int)
			        {
				        this._fieldFeederType = ObjectInstanceHelper.GetOrCreateStatic<TrayFeederTypeBizi,TrayFeederType>(SessionInstance, (TrayFeederTypeBizi)(object)data.FeederType);
			        }
		            if (369 == data.FeederType.ObjectType_Int)
			        {
				        this._fieldFeederType = ObjectInstanceHelper.GetOrCreateStatic<ProcessingFeederTypeBizi,ProcessingFeederType>(SessionInstance, (ProcessingFeederTypeBizi)(object)data.FeederType);
			        }
		        }
				else
				{
					// A null feeder type in the data clears the local reference.
					this._fieldFeederType = null;
				}
				// Resource objects also go into the static cache, the same cache OnDeserialization
				// fills.
				if (this.IsResourceObject)
				{
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
		        }

                // The object type, the completion hook and IsLoaded come last, so
                // OnLoadDataComplete sees every field already set.
                UpdateObjectType(ObjectType.FeederInventoryData);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
	    }
        /// <summary>
        ///				Public Reload Method.  Reaches back out to the model to reload this object.
        /// </summary>        
        /// <exception cref="System.ServiceModel.CommunicationException">If unable to communicate with SPI Adapter.</exception>
        /// <exception cref="COMException">If the SPI Adapter is unable to process the request.</exception>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData.Reload()");
            }
			for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					}
					else
                    {
            			// Reload passes OID, ParentId and ServerObjectId like every other channel
            			// call, and the result goes through LoadData. Because of the guard there,
            			// a resource object that is already loaded keeps its current fields.
            			var dataInnerType = GetChannel().Reload(OID, ParentId, ServerObjectId);
               			LoadData(dataInnerType);
						SessionInstance.IsServiceAlive = true;
						break;
					}
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
		            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
		            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                }
		        catch (Exception ex)
		        {
		            Logger.DoLog("FeederInventoryData.Reload(): Got exception!", Logger.LogLevel.Error, ex);
		            throw;
		        }
            }                
        }
        /// <summary>
        /// Proxy side method for Quantity
        /// </summary>
        /// <value>An 'Int32' type value containing the new value of Quantity.</value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Quantity")]
		[RangeValue(0, 9999)]
		[DefaultValue(9999)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 Quantity 
		{ 
		    get
		    {
                return _fieldQuantity;
		    }
            set
            {
                // Assigning the current value returns here. No remote call is made, no transaction
                // is opened and no rollback entry is written.
                if (_fieldQuantity.Equals(value)) return;
                
		        // The remote set and the rollback record happen inside one transaction scope,
		        // which is committed after the loop.
		        using (var tsc = new TransactionScope(SessionInstance))
		        {
					for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
		            {
		                try
		                {
					        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						    }
						    else
		                    {
					            GetChannel().set_Quantity(OID, ParentId, ServerObjectId, value);
			                    // The adapter call above runs first and the old value is recorded
			                    // for rollback only after it returns, so a failed call leaves both
			                    // the rollback log and the local field as they were. New
			                    // properties should keep the order: remote set, then
			                    // RollbackManager.Set, then the field.
			                    RollbackManager.Set(_fieldQuantity, PropertyId.FeederInventoryData_Quantity, this);
                                _fieldQuantity = value;
								SessionInstance.IsServiceAlive = true;
								break;
						    }
		                }
		                catch (System.ServiceModel.CommunicationException ce)
		                {
				            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
		                }
		                catch (System.Net.Sockets.SocketException se)
		                {
				            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
		                }
		                catch (Exception ex)
		                {
		                    Logger.DoLog("FeederInventoryData:int Quantity: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
		            }
		            tsc.Commit();
				}
            }
        }
        /// <summary>
        /// Proxy side method for FeederType
        /// </summary>
        /// <value>An 'IFeederType' type value containing the new value of FeederType.</value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The type of Feeder (e.g., 12mm, 3x8mm S) to which the FeederInventoryData element is associated.")]
		[Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Reference)]
		public IFeederType FeederType 
		{ 
		    get
		    {
                return _fieldFeederType;
		    }
            set
            {
                // Only a non-null current value can short-circuit. When the field is null, every
                // assignment, null included, goes to the adapter.
                if (_fieldFeederType != null && _fieldFeederType.Equals(value)) return;

                // This check runs before the transaction scope opens, so an exception from it
                // comes before any remote traffic.
                ValidateObjectSessionInstances(value);

		        using (var tsc = new TransactionScope(SessionInstance))
		        {
					for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
		            {
		                try
		                {
					        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						    }
						    else
		                    {
                                // The previous feeder type is detached, meaning it is removed from
                                // the sub-object cache and its parent is set to null, before the
                                // replacement is sent and attached. Only one feeder type is
                                // parented under this entry at a time.
                                if (_fieldFeederType != null && _fieldFeederType != value)
                                {
                                   ((ObjectBase)_fieldFeederType).RemoveFromSubObjectCacheAndSetParentNull();
                                }

                                if (value != null)
                                {
                                    // Only the OID of the new feeder type goes to the adapter. The
                                    // local reference is replaced afterwards and re-parented under
                                    // this entry.
                                    GetChannel().set_FeederType(OID, ParentId, ServerObjectId, value.OID);
                                    RollbackManager.Set(_fieldFeederType, PropertyId.FeederInventoryData_FeederType, this);
                                    _fieldFeederType = value;
                                    ((ObjectBase)_fieldFeederType).SetParent(this, false, true);
                                    ((ObjectBase)_fieldFeederType).AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    GetChannel().set_FeederType(OID, ParentId, ServerObjectId, null);
                                    RollbackManager.Set(_fieldFeederType, PropertyId.FeederInventoryData_FeederType, this);
                                    _fieldFeederType = null;
									}
								SessionInstance.IsServiceAlive = true;
								break;
						    }
		                }
		                catch (System.ServiceModel.CommunicationException ce)
		                {
				            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
		                }
		                catch (System.Net.Sockets.SocketException se)
		                {
				            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
		                }
		                catch (Exception ex)
		                {
		                    Logger.DoLog("FeederInventoryData:ProxyBizi.IFeederType FeederType: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
		            }
		            tsc.Commit();
				}
            }
        }
        /// <summary>
        /// Proxy side method for UseAsAlternativeFeederType
        /// </summary>
        /// <value>An 'Boolean' type value containing the new value of UseAsAlternativeFeederType.</value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True if and only if the feeder type is allowed to have alternatives (in the same group) as well as to serve as alternative")]
		[Model(true)]
		[DefaultValue(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean UseAsAlternativeFeederType 
		{ 
		    get
		    {
                return _fieldUseAsAlternativeFeederType;
		    }
            set
            {
                // The same early return and the same order apply as for Quantity: the remote set
                // first, then the rollback record, then the field.
                if (_fieldUseAsAlternativeFeederType.Equals(value)) return;
                
		        using (var tsc = new TransactionScope(SessionInstance))
		        {
					for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
		            {
		                try
		                {
					        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						    }
						    else
		                    {
					            GetChannel().set_UseAsAlternativeFeederType(OID, ParentId, ServerObjectId, value);
			                    // The rollback record is written only after the adapter call above
			                    // has returned.
			                    RollbackManager.Set(_fieldUseAsAlternativeFeederType, PropertyId.FeederInventoryData_UseAsAlternativeFeederType, this);
                                _fieldUseAsAlternativeFeederType = value;
								SessionInstance.IsServiceAlive = true;
								break;
						    }
		                }
		                catch (System.ServiceModel.CommunicationException ce)
		                {
				            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
		                }
		                catch (System.Net.Sockets.SocketException se)
		                {
				            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
		                }
		                catch (Exception ex)
		                {
		                    Logger.DoLog("FeederInventoryData:bool UseAsAlternativeFeederType: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
		            }
		            tsc.Commit();
				}
            }
        }
        /// <summary>
        /// Proxy side method for FeederTypeName
        /// </summary>
        /// <value>An 'String' type value containing the value of FeederTypeName.</value>
		[Model(false)]
		public String FeederTypeName 
		{ 
			// This value is not stored locally. Every read makes a remote call through the same
			// retry loop, without a transaction scope. Group and Priority work the same way.
			get 
            {
                String dataInnerType = null;
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					    {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					    }
					    else
                        {
                            dataInnerType = GetChannel().get_FeederTypeName(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
						    break;
					    }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
		                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
		                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                    }
		            catch (Exception ex)
		            {
		                Logger.DoLog("FeederInventoryData:string FeederTypeName: Got exception!", Logger.LogLevel.Error, ex);
		                throw;
		            }
                }                
                return dataInnerType;
			}
		}
		
		/// <summary>
        /// Proxy side method for Group
        /// </summary>
        /// <value>An 'String' type value containing the value of Group.</value>
		[Model(false)]
		public String Group 
		{ 
			// Every read makes a fresh remote call. Nothing is cached.
			get 
            {
                String dataInnerType = null;
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					    {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					    }
					    else
                        {
                            dataInnerType = GetChannel().get_Group(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
						    break;
					    }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
		                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
		                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                    }
		            catch (Exception ex)
		            {
		                Logger.DoLog("FeederInventoryData:string Group: Got exception!", Logger.LogLevel.Error, ex);
		                throw;
		            }
                }                
                return dataInnerType;
			}
		}
		
		/// <summary>
        /// Proxy side method for Priority
        /// </summary>
        /// <value>An 'Int32' type value containing the value of Priority.</value>
		[Model(false)]
		public Int32 Priority 
		{ 
			// Every read makes a fresh remote call. Nothing is cached.
			get 
            {
                Int32 dataInnerType = 0;
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					    {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					    }
					    else
                        {
                            dataInnerType = GetChannel().get_Priority(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
						    break;
					    }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
		                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
		                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                    }
		            catch (Exception ex)
		            {
		                Logger.DoLog("FeederInventoryData:int Priority: Got exception!", Logger.LogLevel.Error, ex);
		                throw;
		            }
                }                
                return dataInnerType;
			}
		}
		
	

        /// <summary>
        /// Proxy side method for ToGroupName
        /// </summary>
		/// <param name="nGroupId">An 'Int32' parameter.</param>
        /// <returns>A 'String' result.</returns>
		public String ToGroupName(Int32 nGroupId)
        {
            // The outer catch logs and rethrows any exception. The inner handlers catch only
            // communication and socket errors, so every other failure goes straight to the outer
            // catch without a retry.
            try
            {
				Int32 nGroupIdCopy = nGroupId;
                String result = null;
				String resultDataInnerType = null;
                // The lookup runs inside a transaction scope that is committed after the loop.
                using (var tsc = new TransactionScope(SessionInstance))
                {
					for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					        {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					        }
					        else
                            {
                                 resultDataInnerType = GetChannel().ToGroupName(OID, ParentId, ServerObjectId, nGroupIdCopy);
								 SessionInstance.IsServiceAlive = true;
						         break;
					        }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
						                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
		                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                        }
                    }                
                    result = resultDataInnerType;
                    tsc.Commit();
                }                
                return result;
            }
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.ToGroupName(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
        }
        
		#region Association Method Callers and Associated Properties
        /// <summary>
        /// Updates the SPI Adapter side with the local AssociationId for this object.        
        /// </summary>
        /// <exception cref="System.ServiceModel.CommunicationException">If unable to communicate with SPI Adapter.</exception>
        /// <exception cref="COMException">If the SPI Adapter is unable to process the request.</exception>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData.OnUpdatedAssociation()");
            }
			for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					}
					else
                    {
		                // The association id is sent as its Int32 value.
		                GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (Int32)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
		            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
		            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                }
		        catch (Exception ex)
		        {
		            Logger.DoLog("FeederInventoryData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
		            throw;
		        }
            }
        }

		#endregion

        private IFeederInventoryData GetChannel()
        {
            // The channel is resolved on every call, by contract name and by this object's
            // session, so objects on different sessions reach their own adapter.
            return SessionManager.GetChannel<IFeederInventoryData>("IFeederInventoryData", SessionInstance);
        }
        
        #region IProxy Members

        object IProxy.GetProxy()
        {
            // IProxy hands out the channel itself, not this object.
            return GetChannel();
        }

        #endregion
	
        /*
	     * Methods for subscription notifications
	     */
	    /// <summary>
        ///				Called by the framework to handle the creation of objects.
        /// </summary>
        /// <param name="notificationCreate">The creation notification object.</param>
	    internal override void ProcessCreateNotification(AdapterNotifications.NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
	    	// All creation handling happens in the custom hook.
	    	OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        ///				Called by the framework to handle the deletion of objects.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID of the deleted object.</param>
		internal override Boolean ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
		{
			// A delete notification for the referenced feeder type's OID clears the reference
			// here. When a named server parent exists, the feeder type is also removed from that
			// parent's sub-objects. Returning true reports the notification as handled. Any other
			// OID goes to the custom hook.
			if (_fieldFeederType != null)
			{
				if (_fieldFeederType.OID == nDeleteSubObjectOid) 
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldFeederType);
					}
					_fieldFeederType = null;
					return true;
				}
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
    
    
	    /// <summary>
        ///				Called by the framework to handle updating of the object.
        /// </summary>
        /// <param name="notificationUpdate">The update notification object.</param>
	    internal override void ProcessUpdateNotification(AdapterNotifications.NotificationUpdate notificationUpdate)
	    {
            foreach (var notificationUpdatePacket in notificationUpdate.Packets)
            {
	            // Each packet carries its own version, and that version is handed to the update
	            // helpers together with the new value.
	            int nVersion = notificationUpdatePacket.Version;

                PropertyId iPropertyId = (PropertyId)notificationUpdatePacket.PropertyId_Int;
                switch (iPropertyId)
	            {
                
             // Quantity and UseAsAlternativeFeederType arrive as boxed values and are unboxed to
             // their exact field types. Any other boxed type makes the cast throw.
             case PropertyId.FeederInventoryData_Quantity :
                    SetVersionAndUpdate<Int32>(PropertyId.FeederInventoryData_Quantity, nVersion, ref _fieldQuantity, (Int32)notificationUpdatePacket.NewValue);
			break;
            
             case PropertyId.FeederInventoryData_FeederType :
					// For the feeder type, the packet's NewValue is cast to Int32, so
					// SetVersionAndUpdateInterface receives an OID rather than an object.
					SetVersionAndUpdateInterface<IFeederType>(PropertyId.FeederInventoryData_FeederType, nVersion, ref _fieldFeederType,(Int32)notificationUpdatePacket.NewValue);
			break;
            
             case PropertyId.FeederInventoryData_UseAsAlternativeFeederType :
                    SetVersionAndUpdate<Boolean>(PropertyId.FeederInventoryData_UseAsAlternativeFeederType, nVersion, ref _fieldUseAsAlternativeFeederType, (Boolean)notificationUpdatePacket.NewValue);
			break;
			
                default :
                    // Property ids not listed here go to the custom hook and are not dropped.
                    OnCustomProcessUpdateNotification(notificationUpdatePacket);
                    break;

                }
            }
	    }

	    /// <summary>
        ///				FindObject is a utility method for finding a shallow child object within an object heirarchy.
        ///				It only checks one heirarchy level below it's own.
        /// </summary>
        /// <param name="nOid">The Oid to lookup.</param>
        /// <returns> The IObject if found, otherwise null.</returns>
        public override IObject FindObject(Int32 nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData[{1}]:FindObject({0})", nOid, OID);
            }
			try
			{
                result = InternalFindObject(nOid);
            }          
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
            finally
            {
                // The outcome is logged in finally on every path, regardless of IsDebugEnabled.
                // When an exception is thrown, result is still null, so the "did not find" line is
                // written before the rethrow propagates.
                if (result != null)
                {
                    Logger.DoLog("FeederInventoryData[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FeederInventoryData[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
			
			return result;
        }
        
        /// <summary>
        ///				FindObjectDeep is a utility method for finding an object within an object heirarchy.
        ///				It checks this and all children objects of this object to find the object you are looking for.
        /// </summary>
        /// <param name="nOid">The Oid to lookup.</param>
        /// <returns> The IObject if found, otherwise null.</returns>
        public override IObject FindObjectDeep(Int32 nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData[{1}]:FindObjectDeep({0})", nOid, OID);
            }
			try
			{
                result = InternalFindObjectDeep(nOid);
            }          
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("FeederInventoryData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FeederInventoryData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
			
    		return result;
        }

	    /// <summary>
        ///				GetChildServerObjects is a utility method for collecting all server object children
        ///				of this object(within the whole object heirarchy) and loading a dictionary
        ///				with them.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Tells this method whether you only collect objects that are already loaded from the adapter or not.</param>
        /// <param name="nHierarchyLevel">Keeps track of which heirarchical level the object is in, as it is walked through the methods.</param>
        /// <param name="dictServerObjects">The output dictionary of server object children, that have been collected.</param>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check comes before any logging, so the finally clause can always read
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }            
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
            finally
            {
                // The count is logged even when the walk threw, and it then reflects whatever was
                // collected before the exception.
                Logger.DoLog("FeederInventoryData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        /// <summary>
        ///				GetChildSubObjects is a utility method for collecting all child sub objects
        ///				of this object(within the whole object heirarchy) and loading a dictionary
        ///				with them.
        /// </summary>
        /// <param name="childObjects">The output dictionary of server object children, that have been collected.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The null check comes before the walk, which would otherwise fail on the first Add.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }            
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
        }    
	    /// <summary>
        ///				FindServerObject is a utility method for finding a server object that
        ///				is a child of this object because it is of a different server parent(and will 
        ///				therefore not be found by the serialization tree search when getting notifications.
        /// </summary>
        /// <param name="nServerObjectId">The  server object Oid to lookup.</param>
        /// <returns> The IObject if found, otherwise null.</returns>
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            IObject result = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }            
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("FeederInventoryData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FeederInventoryData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
			
			return result;
        }
        
	    /// <summary>
        ///				IsReferencedInHierarchy is a utility method for determining whether an object being
        ///				passed is a child of this object  in some way, (maybe through another heirarchy).  This 
        ///				prevents the generation of circular references and non-tree ordered heirarchy being sent
        ///				to the model objects..
        /// </summary>
        /// <param name="nOid">The Oid of the object to check reference to.</param>
        /// <returns> True if referenced, else false.</returns>
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            Boolean result = false;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventoryData[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }            
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
            finally
            {
                Logger.DoLog("FeederInventoryData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
            }
			
			return result;
        }
	    /*
	     * Undo Implementation
	     */
        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read. Undo restores local fields only:
            // it makes no channel call and writes no rollback entry.
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            object value = property.Value;
            switch (propertyId)
            {
                case PropertyId.FeederInventoryData_Quantity :		
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldQuantity + "] Orig Value = [" + value + "].", "Undo");
                
                object oQuantity = _fieldQuantity;
                // The stored value is unboxed to Int32, and the current quantity is kept in
                // oQuantity before it is overwritten.
                _fieldQuantity = (Int32)value;
                value = oQuantity;
                
                break;
                case PropertyId.FeederInventoryData_FeederType :		
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeederType + "] Orig Value = [" + value + "].", "Undo");
                
                // This mirrors the FeederType setter. The current feeder type is detached, and the
                // restored one, if not null, is parented under this entry and added to its cache.
                if (_fieldFeederType != null && _fieldFeederType != (IFeederType)value)
                {
                    ((ObjectBase)_fieldFeederType).RemoveFromSubObjectCacheAndSetParentNull();
                }
                
                object oFeederType = _fieldFeederType;
                _fieldFeederType = (IFeederType)value;
                if (_fieldFeederType != null)
                {
                    ((ObjectBase)_fieldFeederType).SetParent(this, false, true);
                    ((ObjectBase)_fieldFeederType).AddToServerObjectSubObjectCache(this);
                }
                value = oFeederType;
                
                break;
                case PropertyId.FeederInventoryData_UseAsAlternativeFeederType :		
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseAsAlternativeFeederType + "] Orig Value = [" + value + "].", "Undo");
                
                object oUseAsAlternativeFeederType = _fieldUseAsAlternativeFeederType;
                // The stored value is unboxed to Boolean.
                _fieldUseAsAlternativeFeederType = (Boolean)value;
                value = oUseAsAlternativeFeederType;
                
                break;

                default :
                    // Property ids not listed here go to the custom undo hook.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }        
        }
        #endregion
      	
     	/*
	     * InternalFindObject overridden methods
	     */
	    /// <summary>
        ///				FindObject is a utility method for finding a shallow child object within an object heirarchy.
        ///				It only checks one heirarchy level below it's own.
        /// </summary>
        /// <param name="nOid">The Oid to lookup.</param>
        /// <returns> The IObject if found, otherwise null.</returns>
        public override IObject InternalFindObject(Int32 nOid)
        {
			try
			{
        	    // This entry's own OID is checked before any child.
        	    if (OID == nOid)
        		{
        		    return (IObject)this;
        		}
        		IObject result = null;
                
				if (_fieldFeederType != null)
				{
                    // The search looks inside the feeder type's subtree before comparing the
                    // feeder type's own OID, so a match deeper in that subtree wins. The custom
                    // hook is asked only when neither matches.
                    result = ((InternalIObject)_fieldFeederType).InternalFindObject(nOid);
                    if (result != null) return result;
                    if (_fieldFeederType .OID == nOid) return _fieldFeederType ;
				}
            
                result = OnInternalFindObject(nOid);
	       		return result;
            }
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
	    }
        
        /// <summary>
        ///				FindObjectDeep is a utility method for finding an object within an object heirarchy.
        ///				It checks this and all children objects of this object to find the object you are looking for.
        /// </summary>
        /// <param name="nOid">The Oid to lookup.</param>
        /// <returns> The IObject if found, otherwise null.</returns>
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
			try
			{
                IObject result = null;
            	
        	    if (OID == nOid)
        		{
        		    return (IObject)this;
        		}
				if (_fieldFeederType != null)
				{
                    // The search order is the same as InternalFindObject: this entry, then the
                    // feeder type's subtree, then the feeder type itself, then the custom hook.
                    result = ((InternalIObject)_fieldFeederType).InternalFindObjectDeep(nOid);
                    if (result != null) return result;
                    if (_fieldFeederType.OID == nOid) return _fieldFeederType;
				}

                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
       }

	    /// <summary>
        ///				FindServerObject is a utility method for finding a server object that
        ///				is a child of this object because it is of a different server parent(and will 
        ///				therefore not be found by the serialization tree search when getting notifications.
        /// </summary>
        /// <param name="nServerObjectId">The  server object Oid to lookup.</param>
        /// <returns> The IObject if found, otherwise null.</returns>
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
			try
			{
                IObject result = null;
                if (_fieldFeederType != null)
				{
                    // Unlike the other lookups, this one compares neither this entry's OID nor the
                    // feeder type's own OID. It only delegates.
                    result = ((InternalIObject)_fieldFeederType).InternalFindServerObject(nServerObjectId);
                    if (result != null) return result;
				}

                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
        }

	    /// <summary>
        ///				GetChildServerObjects is a utility method for collecting all server object children
        ///				of this object(within the whole object heirarchy) and loading a dictionary
        ///				with them.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Tells this method whether you only collect objects that are already loaded from the adapter or not.</param>
        /// <param name="nHierarchyLevel">Keeps track of which heirarchical level the object is in, as it is walked through the methods.</param>
        /// <param name="dictServerObjects">The output dictionary of server object children, that have been collected.</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
			try
			{
                // The level is raised once before descending, so children see one more than the
                // caller passed. For example, a call with 2 hands 3 to the feeder type's walk and
                // to the custom hook.
                nHierarchyLevel++;
				if (_fieldFeederType != null)
				{
                    // The walk does not descend into resource feeder types.
                    if (!_fieldFeederType.IsResourceObject)
                    {
                        ((InternalIObject)_fieldFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
			
        }
        /// <summary>
        ///				GetChildSubObjects is a utility method for collecting all child sub objects
        ///				of this object(within the whole object heirarchy) and loading a dictionary
        ///				with them.
        /// </summary>
        /// <param name="childObjects">The output dictionary of server object children, that have been collected.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
			try
			{
                // This entry is added before its children, so the list is parent-first.
                childObjects.Add(this);
				if (_fieldFeederType != null)
				{
                    // Resource or named feeder types are not collected as sub-objects of this
                    // entry.
                    if (!_fieldFeederType.IsResourceObject && !_fieldFeederType.IsNamedObject)
                    {
                        ((InternalIObject)_fieldFeederType).InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
        }		
	    /// <summary>
        ///				IsReferencedInHierarchy is a utility method for determining whether an object being
        ///				passed is a child of this object  in some way, (maybe through another heirarchy).  This 
        ///				prevents the generation of circular references and non-tree ordered heirarchy being sent
        ///				to the model objects..
        /// </summary>
        /// <param name="nOid">The Oid of the object to check reference to.</param>
        /// <returns> True if referenced, else false.</returns>
	    public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
	    {
			try
			{
    		    if (OID == nOid)
	    		{
	    		    return true;
	    		}

				if (_fieldFeederType != null)
				{
                    // The check order matches the find methods: the feeder type's subtree first,
                    // then its own OID, then the custom hook.
                    if (((InternalIObject)_fieldFeederType).InternalIsReferencedInHierarchy(nOid)) return true;
                    if (_fieldFeederType.OID == nOid) return true;
				}
	    	    
	    		return OnInternalIsReferencedInHierarchy(nOid);
            }
		    catch (Exception ex)
		    {
		        Logger.DoLog("FeederInventoryData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
	    }
	}
}
