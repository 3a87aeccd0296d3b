/*
 * Client-side proxy for a nozzle tip check area. It keeps local copies of the name, two sizes,
 * color and area type held by a remote service, and reads the feature type from the service on
 * demand. Data arrives through LoadData, which the constructors, Reload and LoadDataFromBase call,
 * and through update notifications. Each setter calls the service inside a transaction scope,
 * records the old value with RollbackManager, then updates the field, which IUndo.Undo can later
 * restore. Every remote call uses one retry loop under LockObject that revives the service through
 * ReliableChannelHelper, counts communication and socket errors, and logs and rethrows any other
 * exception.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
	using System.Drawing;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	/// <summary>Object Class</summary>
	[Serializable]
	public sealed class NozzleTipFeatureCheckArea : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Local copy of the name, written by LoadData, the Name setter, update notifications and
		/// undo. It starts empty, matching the DefaultValue attribute on Name.
		/// </summary>
		private string _fieldName = "";
		/// <summary>
		/// The defaults of 2 and 0.15 match the DefaultValue attributes on SizeX and SizeY. They
		/// hold only until LoadData or an update notification overwrites them.
		/// </summary>
		private double _fieldSizeX = (double)2D;
		private double _fieldSizeY = (double)0.15D;
		/// <summary>
		/// Not initialized, so it starts as default(Color), which is Color.Empty, until data or a
		/// notification supplies a color.
		/// </summary>
		private System.Drawing.Color _fieldColor;     
		/// <summary>
		/// Stored as the enum, but it crosses the service boundary as an int: Type_Int on load, and
		/// a cast to int in the setter.
		/// </summary>
		private NozzleTipCheckAreaType _fieldType = NozzleTipCheckAreaType.ContaminationCheck;
		/// <summary>
		/// Runs after the whole object graph has been deserialized. The session is set first
		/// because the cache registration below needs _session. Parents are restored in every case,
		/// even when no session could be obtained.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
		    // Perform AFTER_DESERIALIZATION state transition
		    SetSessionInstance(Session.InitializingSessionForDeserialization);
		    if (_session != null)
		    {
		        // If we have a valid session, we can proceed with the additional
		        // deserialization steps
                if (IsResourceObject)
                {
                    // Only resource objects go into the static cache, keyed by OID_Long, the same
                    // registration LoadData makes for them.
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
            }

            SetParentsAfterDeserialization();
		}


        #region Constructors

        /// <summary>
        /// Creates a new object on the service through the session chosen by the base default
        /// constructor and loads the returned data. The lock is held across all attempts, so
        /// nothing else locking this LockObject can run between retries.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTipFeatureCheckArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NozzleTipFeatureCheckArea()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleTipFeatureCheckArea()");
			}

			int nRetryCount = 0;
			lock(this.LockObject)
			{
			    // The loop ends on success through break, on an exception that is rethrown, or
			    // when the counter reaches MaxNumberOfRetryAttempts. In the last case the loop
			    // exits without reaching LoadData.
			    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
			    {
			        try
			        {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            // ForceCheckAlive receives the counter by reference, so it can advance
                            // it. Continue goes back to the while test, which stops the loop once
                            // the limit is reached.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

                        // Get all the data from the ACF service
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea data = this.GetChannel().Create();
						// LoadData sets the OID, caches the object and copies the fields.
						// IsServiceAlive is set only after LoadData returns without throwing.
						this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication and socket failures are counted through the by-reference
                        // counter and the loop tries again; this method does not rethrow them.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex2, this.SessionInstance);
                    }
                    catch(Exception ex)
			        {
				        // Any other exception is logged at error level and rethrown with a bare
				        // throw, which keeps the original stack trace.
				        Logger.DoLog("NozzleTipFeatureCheckArea(): Got exception!", Logger.LogLevel.Error, ex);
				        throw;
			        }
			    }
			}
		}
        /// <summary>
        /// Same creation path as the parameterless constructor, except that the caller passes the
        /// session to the base constructor. The channel and the retry limit therefore come from
        /// that session.
        /// </summary>
        public NozzleTipFeatureCheckArea(Session session)
            : base(session)
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleTipFeatureCheckArea()");
			}

			int nRetryCount = 0;
			lock(this.LockObject)
			{
			    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
			    {
			        try
			        {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

                        // Get all the data from the ACF service
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea data = this.GetChannel().Create();
						this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex2, this.SessionInstance);
                    }
                    catch(Exception ex)
			        {
				        Logger.DoLog("NozzleTipFeatureCheckArea(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
				        throw;
			        }
			    }
			}
		}

        /// <summary>
        /// Wraps data already fetched from the service under a parent whose association is unknown.
        /// The parent is set before LoadData. AddToServerObjectSubObjectCache runs after LoadData,
        /// so by then SetOid has applied the OID, remapped if MapOids had an entry for it.
        /// </summary>
        internal NozzleTipFeatureCheckArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea data, IObject parent,
            Session session)
            : base(session)
		{
            // Set the parent
            SetParent(parent, true, true); // ONLY SET THE PARENT WHEN THE ASSOCIATION ID IS UNKNOWN

            // Load the data
			this.LoadData(data);
            AddToServerObjectSubObjectCache(parent);
            
		}

		internal NozzleTipFeatureCheckArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea data, IObject parent, AssociationId aid, Session session)
            : base(session)
		{
            // Set the parent
            SetParent(parent, false, true); // An association ID was given so do NOT set the parent

            // Load the data
			this.LoadData(data);
			// The known association is stored after LoadData and before the parent cache
			// registration.
			this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object from a create notification without calling the service or LoadData, so
		/// field values come only from the notification's update packets. If NotificationUpdate is
		/// null, the fields keep their initial defaults.
		/// </summary>
		internal NozzleTipFeatureCheckArea(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
		{
            SetParent(parent, false, true); // An association ID was given so do NOT set the parent

            this.UpdateObjectType(ObjectType.NozzleTipFeatureCheckArea);

		    // Update object with information from create notification
            if (null != notificationCreate.NotificationUpdate)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set only after the packets have been applied, and the object type before
            // them.
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
			// NOTE: No event is generated for sub object creations
			//       DON'T generate an object created event - the creator will take care of this
		}

        /// <summary>
        /// Creates a local placeholder with the given association and every field at its initial
        /// default. It is marked as loaded without any service call or LoadData.
        /// </summary>
        internal NozzleTipFeatureCheckArea(IObject parent, AssociationId aid, Session session)
            : base(session)
		{
            SetParent(parent, false, true); // An association ID was given so do NOT set the parent

            this.UpdateObjectType(ObjectType.NozzleTipFeatureCheckArea);
			this._aid = aid;
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}
        #endregion

        #region Loading
        /// <summary>
        /// Typed entry point for base-class code. Data of any other contract type, or null, is
        /// ignored without error because the as cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea dataCast = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea;
			if(dataCast != null)
			{
				this.LoadData(dataCast);
			}
		}

        /// <summary>
        /// Central load routine for the constructors, Reload and LoadDataFromBase, run entirely
        /// under LockObject. IsLoaded stays false while it runs, so if any step throws, the object
        /// remains marked as not loaded.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea data)
		{
			lock(this.LockObject)
			{
                // A resource object that is already loaded is never loaded again. Reload therefore
                // fetches data for such an object, but this early return discards it.
                if (this.IsLoaded && this.IsResourceObject)
			    {
			        // No need to load twice
			        return;
			    }
				Logger.DoLog("Loading NozzleTipFeatureCheckArea with OID: {0}", data.OID_Long);
                IsLoaded = false;

                // If the OID.  If it is in the map, we need to resolve it and use the 
			    // resolved OID to cache this object properly.
			    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			    {
			        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			    }

                // Set the OID
                SetOid(data.OID_Long);

				// Get the base class information
				base.LoadData(data);
                // Base data is loaded before the object is cached as newly created, and the local
                // fields are copied only after that.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

				// Get the properties
				this._fieldName = data.Name;
				this._fieldSizeX = data.SizeX;
				this._fieldSizeY = data.SizeY;
				this._fieldColor = data.Color;
				// The int is cast straight to the enum. C# accepts values that are not defined
				// members, so such a value is stored without error.
				this._fieldType = (NozzleTipCheckAreaType)data.Type_Int;

                // Add this object to the cache once all data has been set
                if (IsResourceObject)
                {
                    // Resource objects enter the static cache only once every field has been set.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Set the object type AFTER we set the ACF object.
                // This allows the event logic to 'see' that the 
                // object has now been loaded.
                UpdateObjectType(ObjectType.NozzleTipFeatureCheckArea);

                // The hook runs before IsLoaded becomes true, so code in it still sees the object
                // as loading.
                OnLoadDataComplete(data);    // let inheriting class do custom load
				this.IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches fresh data from the service by OID, parent ID and server object ID and passes it
		/// to LoadData. Retry and error handling match the constructors.
		/// </summary>
		public override void Reload()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleTipFeatureCheckArea.Reload()");
			}
			int nRetryCount = 0;
			lock(this.LockObject)
			{
				while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
			    {
			        try
			        {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

				        // Get all the data from the ACF service again
				        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
				        this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex2, this.SessionInstance);
                    }
                    catch(Exception ex)
			        {
				        Logger.DoLog("NozzleTipFeatureCheckArea.Reload(): Got exception!", Logger.LogLevel.Error, ex);
				        throw;
			        }
			    }
			}
		}
#endregion

        #region Properties

        [System.ComponentModel.DefaultValue("")]
        [Model(true)]
        [RangeValue(50)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Name of the feature")]
        public string Name
        {
            get
            {
                return _fieldName;
            }
            set
            {
                // An equal value returns at once, with no service call and no transaction.
                // String.Equals here is ordinal and case-sensitive, so changing "abc" to "ABC"
                // still goes to the service.
                if (this._fieldName.Equals(value))
                {
                    return;
                }
                // The transaction scope wraps the whole retry loop. Commit is reached only when
                // the loop ends without an exception; a rethrown exception leaves the scope
                // through Dispose without a commit.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (this.LockObject)
                    {
                        while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // The order matters. The service is called first; only after it
                                // returns is the old value handed to RollbackManager with its
                                // PropertyId; the local field changes last. A failing call
                                // therefore leaves the field unchanged and records no rollback
                                // entry.
                                GetChannel().set_Name_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                RollbackManager.Set(this._fieldName,
                                                    PropertyId.NozzleTipFeatureCheckArea_Name, this);
                                this._fieldName = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex2, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleTipFeatureCheckArea:string Name: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit also runs when the loop used up its retries without a successful
                    // service call. In that case the local field still holds its old value.
                    transactionScope.Commit();
                }
            }
        }

        [System.ComponentModel.DefaultValue(2D)]
        [Model(true)]
        [RangeValue(0, 1000)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Length of the feature")]
        public double SizeX
        {
            get
            {
                return _fieldSizeX;
            }
            set
            {
                // Same write path as Name. Double.Equals treats NaN as equal to NaN and 0.0 as
                // equal to -0.0, so assigning either of these over its match is skipped.
                if (this._fieldSizeX.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (this.LockObject)
                    {
                        while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                GetChannel().set_SizeX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The previous SizeX goes to RollbackManager under the SizeX
                                // PropertyId. IUndo.Undo later unboxes it as a double.
                                RollbackManager.Set(this._fieldSizeX,
                                                    PropertyId.NozzleTipFeatureCheckArea_SizeX, this);
                                this._fieldSizeX = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex2, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleTipFeatureCheckArea:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        [System.ComponentModel.DefaultValue(0.15D)]
        [Model(true)]
        [RangeValue(0, 1000)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Width of the feature.")]
        public double SizeY
        {
            get
            {
                return _fieldSizeY;
            }
            set
            {
                // Same path as SizeX. The range in the attributes is not checked in this setter,
                // so any double is sent to the service.
                if (this._fieldSizeY.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (this.LockObject)
                    {
                        while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                GetChannel().set_SizeY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                RollbackManager.Set(this._fieldSizeY,
                                                    PropertyId.NozzleTipFeatureCheckArea_SizeY, this);
                                this._fieldSizeY = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex2, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleTipFeatureCheckArea:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        [System.ComponentModel.DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Changes an object's color")]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // Color.Equals compares the name and state as well as the ARGB value. A named
                // color and an unnamed one with the same ARGB are therefore unequal and still
                // trigger a service call.
                if (this._fieldColor.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (this.LockObject)
                    {
                        while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // The color is passed to the service as a System.Drawing.Color
                                // value, unlike Type, which is sent as an int.
                                GetChannel().set_Color_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                RollbackManager.Set(this._fieldColor,
                                                    PropertyId.NozzleTipFeatureCheckArea_Color, this);
                                this._fieldColor = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex2, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleTipFeatureCheckArea:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        [System.ComponentModel.DefaultValue(ProxyBizTypes.NozzleTipCheckAreaType.ContaminationCheck)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Type of the check area.")]
        public NozzleTipCheckAreaType Type
        {
            get
            {
                return _fieldType;
            }
            set
            {
                // Enum values compare by their underlying int, so any two equal values
                // short-circuit here.
                if (this._fieldType.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (this.LockObject)
                    {
                        while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // The enum is cast to int for the service call, while the rollback
                                // entry keeps the enum value itself, which Undo casts back.
                                GetChannel().set_Type_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                RollbackManager.Set(this._fieldType,
                                                    PropertyId.NozzleTipFeatureCheckArea_Type, this);
                                this._fieldType = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex2, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleTipFeatureCheckArea:ProxyBizTypes.NozzleTipCheckAreaType Type: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Each read calls the service again. Nothing is stored locally, and no load step or update
        /// packet touches this value.
        /// </summary>
        [Model(false)]
        public NozzleTipFeatureType FeatureType
        {
            get
            {
                // Undefined is returned when there is no session, and also when the retry loop
                // ends without a successful call.
                NozzleTipFeatureType returnValue = NozzleTipFeatureType.Undefined;
                var nRetryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // The int from the service is cast to the enum without a range
                                // check.
                                returnValue =
                                    (NozzleTipFeatureType)
                                    GetChannel().get_FeatureType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex2, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "NozzleTipFeatureCheckArea:ProxyBizTypes.NozzleTipFeatureType FeatureType: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
            }
        }

        #endregion


        #region Methods
		/// <summary>
		/// Sends the stored _aid, cast to int, to the service under the same retry loop. Whatever
		/// _aid holds at that moment is what the service receives.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleTipFeatureCheckArea.OnUpdatedAssociation()");
			}
			int nRetryCount = 0;
			lock(this.LockObject)
			{
				while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
			    {
			        try
			        {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

				        // Notify the service that the association has changed
						this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex2, this.SessionInstance);
                    }
                    catch (Exception ex)
			        {
				        Logger.DoLog("NozzleTipFeatureCheckArea.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
				        throw;
			        }
			    }
			}
		}
		/// <summary>
		/// The channel is looked up through SessionManager for every operation, keyed by the
		/// interface name and this object's session, rather than kept in a field.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleTipFeatureCheckArea GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleTipFeatureCheckArea>("INozzleTipFeatureCheckArea", this.SessionInstance);
		}
		/// <summary>
		/// Exposes the same typed channel as a plain object for callers that only know IProxy.
		/// </summary>
		Object IProxy.GetProxy() 
		{ 
			return this.GetChannel();
		}

        /// <summary>
        /// All handling of the create notification is passed to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
			AssociationId aid = (AssociationId)(notificationCreate.AID_Int);
			this.OnCustomProcessCreateNotification(notificationCreate);
        }

		/// <summary>
		/// Deleting sub objects is left to the custom hook, and its bool result is returned
		/// unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
			// Packets are applied in the order given. Name, sizes and type go through
			// SetVersionAndUpdate with the packet version and a cast of NewValue. A NewValue of
			// another runtime type therefore throws InvalidCastException, which stops the
			// remaining packets.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
                    case PropertyId.NozzleTipFeatureCheckArea_Name:
                        SetVersionAndUpdate(PropertyId.NozzleTipFeatureCheckArea_Name, version, ref _fieldName, (System.String)packet.NewValue);
                        break;
                    case PropertyId.NozzleTipFeatureCheckArea_SizeX:
                        SetVersionAndUpdate(PropertyId.NozzleTipFeatureCheckArea_SizeX, version, ref _fieldSizeX, (System.Double)packet.NewValue);
                        break;
                    case PropertyId.NozzleTipFeatureCheckArea_SizeY:
                        SetVersionAndUpdate(PropertyId.NozzleTipFeatureCheckArea_SizeY, version, ref _fieldSizeY, (System.Double)packet.NewValue);
                        break;
                    case PropertyId.NozzleTipFeatureCheckArea_Color:
                        // Color is read from the packet's ColorValue rather than NewValue and
                        // written straight to the field, without the version being passed.
                        this._fieldColor = packet.ColorValue;
                        break;
                    case PropertyId.NozzleTipFeatureCheckArea_Type:
                        // Unboxing to the enum accepts either a boxed NozzleTipCheckAreaType or a
                        // boxed int, because the enum's underlying type is int.
                        SetVersionAndUpdate(PropertyId.NozzleTipFeatureCheckArea_Type, version, ref _fieldType, (ProxyBizTypes.NozzleTipCheckAreaType)packet.NewValue);
                        break;

                    default:
						// Any property ID not matched above is passed to the custom hook, one
						// packet at a time.
						this.OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
        }

        #region proxy object hierarchy interface methods
        /// <summary>
        /// Each int overload in this class widens the OID to long and forwards it, so it behaves
        /// exactly like the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block logs the
        /// outcome whether or not debug logging is on. If the internal call throws, foundObject is
        /// still null, so "did not find" is logged before the exception propagates.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleTipFeatureCheckArea[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("NozzleTipFeatureCheckArea[{2}].FindObject({0}) found object type: {1}", nOid,
                                 foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleTipFeatureCheckArea[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleTipFeatureCheckArea[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("NozzleTipFeatureCheckArea[{2}].FindObjectDeep({0}) found object type: {1}", nOid,
                                 foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleTipFeatureCheckArea[{1}].FindObjectDeep({0}) did not find Object", nOid,
                                 OID_Long);
                }
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                   Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes first, so the finally block, which reads
            // dictServerObjects.Count, never sees a null dictionary. The dictionary is filled in
            // place, and the final log counts all its entries, including any present before the
            // call.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleTipFeatureCheckArea[{2}]:GetChildServerObjects({0},{1})",
                             bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error,
                             ex);
                throw;
            }
            finally
            {
                Logger.DoLog("NozzleTipFeatureCheckArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                             bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The caller's list is filled in place. Beyond the null check, only errors are logged
            // here; there is no start or result log.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error,
                             ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Same wrapper pattern as FindObject. The internal call has no self check, so the lookup
        /// rests entirely on the hook.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleTipFeatureCheckArea[{1}]:FindServerObject({0})", nServerObjectId,
                             OID_Long);
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("NozzleTipFeatureCheckArea[{2}].FindServerObject({0}) found object type: {1}",
                                 nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleTipFeatureCheckArea[{1}].FindServerObject({0}) did not find Object",
                                 nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            // The boolean result is logged in finally. If the internal call throws, false is
            // logged before the exception propagates.
            bool blnRetValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleTipFeatureCheckArea[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                blnRetValue = InternalIsReferencedInHierarchy(nOid);
                return blnRetValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,
                             ex);
                throw;
            }
            finally
            {
                Logger.DoLog("NozzleTipFeatureCheckArea[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid,
                             blnRetValue, OID_Long);
            }
        }
        #endregion
        #endregion

        #region IUndo Members
		/// <summary>
		/// Only operation[0] is read, and it must be an UndoProperty. Its stored value is written
		/// straight back to the matching field, with no service call and no new rollback entry.
		/// Each case first logs the current and stored values.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty up = (UndoProperty)operation[0];
			PropertyId ePropertyId = up.Id;
			object objectValue = up.Value;
			switch(ePropertyId)
			{
			case PropertyId.NozzleTipFeatureCheckArea_Name:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + this._fieldName + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].","Undo"); ;
				System.String valueString = (System.String)this._fieldName;
				this._fieldName = (System.String)objectValue;
				objectValue = valueString;
				break;
			case PropertyId.NozzleTipFeatureCheckArea_SizeX:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + this._fieldSizeX.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].", "Undo"); ;
				object valueobject = (object)this._fieldSizeX;
				// Unboxing to double throws if the stored value is null or not a boxed double, so
				// the entry must hold what the SizeX setter recorded.
				this._fieldSizeX = (System.Double)objectValue;
				objectValue = valueobject;
				break;
			case PropertyId.NozzleTipFeatureCheckArea_SizeY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + this._fieldSizeY.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].", "Undo"); ;
				object valuedobject = (object)this._fieldSizeY;
				this._fieldSizeY = (System.Double)objectValue;
				objectValue = valuedobject;
				break;
			case PropertyId.NozzleTipFeatureCheckArea_Color:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + this._fieldColor.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].", "Undo"); ;
				object valuecobject = (object)this._fieldColor;
				// Color and Type casts throw the same way on a null stored value, while for Name a
				// null simply becomes the new name.
				this._fieldColor = (System.Drawing.Color)objectValue;
				objectValue = valuecobject;
				break;
			case PropertyId.NozzleTipFeatureCheckArea_Type:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + this._fieldType.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].", "Undo"); ;
				object valueeobject = (object)this._fieldType;
				this._fieldType = (NozzleTipCheckAreaType)objectValue;
				objectValue = valueeobject;
				break;

			default:
				// Property IDs this class does not handle are passed to OnCustomUndo together with
				// the stored value.
				objectValue = this.OnCustomUndo(ePropertyId,objectValue);
				break;

			}
		}

		#endregion

        #region proxy object hierarchy implementations
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// The object's own OID is checked first, so a match returns this object without consulting
        /// the hook.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Check this level
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObject(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
			return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// The check at this level is identical to InternalFindObject; any difference in depth
        /// comes from the OnInternalFindObjectDeep hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Check this level
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObjectDeep(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the OID lookups, there is no self check here; the result comes wholly
                // from OnInternalFindServerObject.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error,
                             ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                           Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hook runs, so the hook sees one more than the
                // caller passed: called with 0, children are reported at level 1. The parameter is
                // passed by value, so the caller's variable is unchanged.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.InternalGetChildServerObjects(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                // It stays in the list even if the hook then throws.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.InternalGetChildSubObjects(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Check this level
                if (OID_Long == nOid)
                {
                    // An OID equal to this object's own counts as referenced; otherwise the hook
                    // decides.
                    return true;
                }
                else
                {
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleTipFeatureCheckArea.InternalIsReferencedInHierarchy(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
