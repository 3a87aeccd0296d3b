namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using ContractsService = Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyBizInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    /// <summary>
    /// Features of a group of Features are defined with NozzleTipFeatureGroup.
    /// </summary>
    [Serializable()]
    public sealed class NozzleTipFeatureGroup : NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        #region Construction and Initialization

        #region IDeserialize
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            //If this obj is from the static object cache, then make sure it is in cache.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            this.SetParentsAfterDeserialization();
        }
        #endregion IDeserialize

        #region Old Constructor
        /// <summary>
        /// OBSOLETE CONSTRUCTOR. DO NOT USE. Only added for backwards compatibility.
        /// <para>This constructor only works when connecting to one SPI adapter. Please use NozzleTipFeatureGroup(ProxyArch.Session session) if you are connecting to more than one adapter.</para>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTipFeatureGroup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleTipFeatureGroup()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureGroup()");
            }

            int i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            //This will load balance connections if there are multiple servers, in fault tolerant environment.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            //Attempt the operation.
                            LoadData(GetChannel().Create());

                            //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
        #endregion Old Constructor

        #region New Constructor

        /// <summary>
        /// This constructor must be used for normal client operation. Each client instance should connect to exactly one server. Each client instance must be associated with a Session object between the client and the server.
        /// </summary>
        public NozzleTipFeatureGroup(ProxyArch.Objects.Session session)
            : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureGroup()");
            }

            int i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            //This will load balance connections if there are multiple servers, in fault tolerant environment.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            //Attempt the operation.
                            LoadData(GetChannel().Create());

                            //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
        #endregion New Constructor

        #region INTERNAL Construction HELPER

        //Access: INTERNAL. Constructor for use when loading from disk.
        internal NozzleTipFeatureGroup(ContractsData.Business.Objects.NozzleTipFeatureGroup data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            //Building tree.
            SetParent(parent, true, true);

            //Pull data from the data object.
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        //Access: INTERNAL. Constructor for use when loading from disk.
        internal NozzleTipFeatureGroup(ContractsData.Business.Objects.NozzleTipFeatureGroup data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            //Building tree.
            SetParent(parent, false, true);

            //Pull data from the data object.
            LoadData(data);

            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        //Access: INTERNAL. Called when PROXY receives an AbstractEventSubscriber callback, on a newly created object that it does not yet have in its cache.
        internal NozzleTipFeatureGroup(ProxyArch.Interfaces.IObject parent, ContractsData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            //Building tree.
            SetParent(parent, false, true);

            UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeatureGroup);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        //Access: INTERNAL. Called when PROXY receives an AbstractEventSubscriber callback, on a newly created subobject that it does not yet have in its cache.
        internal NozzleTipFeatureGroup(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            //Building tree.
            SetParent(parent, false, true);

            UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeatureGroup);

            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        //Access: INTERNAL. Delegated to from LoadDataAsyncCallback() in base class, to make sure the subclass can set its debugDisplayName and returnObjectType etc.
        internal override void LoadDataFromBase(ContractsData.Architecture.BaseClasses.ObjectBase data)
        {
            ContractsData.Business.Objects.NozzleTipFeatureGroup dataTyped = data as ContractsData.Business.Objects.NozzleTipFeatureGroup;
            if (dataTyped != null)
            {
                LoadData(dataTyped);
            }
        }

        //Access: INTERNAL. Load instance data from the data object.
        internal void LoadData(ContractsData.Business.Objects.NozzleTipFeatureGroup data)
        {
            lock (LockObject)
            {
                //If resource object, no need to reload.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                //Notify begin loading.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading NozzleTipFeatureGroup with OID: {0}", data.OID_Long);
                IsLoaded = false;

                //Replace a temporary oid by its mapped server oid.
                if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);

                //Set base class member in addition.
                base.LoadData(data);

                // Add  to cache.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                //Simple types.
                _fieldGroupType = (ProxyBizTypes.NozzleTipFeatureGroupType)data.GroupType_Int;
                _fieldPitch = data.Pitch;
                _fieldGroupPitch = data.GroupPitch;
                _fieldNumberOfFeatures = data.NumberOfFeatures;
                _fieldNumberOfGroups = data.NumberOfGroups;
                _fieldAngle = data.Angle;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldAlignment = data.Alignment;
                _fieldFeatureType = (ProxyBizTypes.NozzleTipFeatureType)data.FeatureType_Int;

                //Complex types.
                if (data.Feature == null)
                {
                    _fieldFeature = null;
                }

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                //This is done at the end, because accessing the following properties would throw 
                //if the object had not finished loading.
                UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeatureGroup);

                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Retrieves the latest state of the proxy and all downloaded child objects from the adapter.
        /// </summary>
        public override void Reload()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureGroup.Reload()");
            }

            int i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            //This will load balance connections if there are multiple servers, in fault tolerant environment.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            //Attempt the operation.
                            ContractsData.Business.Objects.NozzleTipFeatureGroup data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
        #endregion INTERNAL Construction HELPER
        #endregion Construction and Initialization


        #region Instance Members

        #region Simple Types

        #region GroupType
        //Access: INTERNAL. Holds the value of the property.
        private ProxyBizTypes.NozzleTipFeatureGroupType _fieldGroupType = ProxyBizTypes.NozzleTipFeatureGroupType.Group;

        /// <summary>
        /// GroupType is of type ProxyBizTypes.NozzleTipFeatureGroupType
        /// <para>Type of the group (type of arrangement of the features)</para>
        /// </summary>
        [DefaultValue(ProxyBizTypes.NozzleTipFeatureGroupType.Group)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Type of the group (type of arrangement of the features)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public ProxyBizTypes.NozzleTipFeatureGroupType GroupType
        {
            set
            {
                if(_fieldGroupType.Equals(value)) return;

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    GetChannel().set_GroupType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    
                                    //Do rollback before updating _fieldGroupType... we save a copy if we are in transactionScope record-phase.
                                    RollbackManager.Set(_fieldGroupType, ProxyTypes.PropertyId.NozzleTipFeatureGroup_GroupType, this);
                                    
                                    //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                    _fieldGroupType = value;

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:ProxyBizTypes.NozzleTipFeatureGroupType GroupType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldGroupType;
            }
        }
        #endregion GroupType

        #region Pitch
        //Access: INTERNAL. Holds the value of the property.
        private double _fieldPitch = 0.75;

        /// <summary>
        /// Pitch is of type double
        /// <para>Spacing of the features in a row [mm], based on the center of the feature. In case of a circular Group this is the diameter of the group.</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [DefaultValue(0.75)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Spacing of the features in a row [mm], based on the center of the feature. In case of a circular Group this is the diameter of the group.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double Pitch
        {
            set
            {
                if(_fieldPitch.Equals(value)) return;

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    GetChannel().set_Pitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    
                                    //Do rollback before updating _fieldPitch... we save a copy if we are in transactionScope record-phase.
                                    RollbackManager.Set(_fieldPitch, ProxyTypes.PropertyId.NozzleTipFeatureGroup_Pitch, this);
                                    
                                    //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                    _fieldPitch = value;

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:double Pitch: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldPitch;
            }
        }
        #endregion Pitch

        #region GroupPitch
        //Access: INTERNAL. Holds the value of the property.
        private double _fieldGroupPitch = 0.5;

        /// <summary>
        /// GroupPitch is of type double
        /// <para>Spacing between rows of features in mm's.</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [DefaultValue(0.5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Spacing between rows of features in mm's.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double GroupPitch
        {
            set
            {
                if(_fieldGroupPitch.Equals(value)) return;

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    GetChannel().set_GroupPitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    
                                    //Do rollback before updating _fieldGroupPitch... we save a copy if we are in transactionScope record-phase.
                                    RollbackManager.Set(_fieldGroupPitch, ProxyTypes.PropertyId.NozzleTipFeatureGroup_GroupPitch, this);
                                    
                                    //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                    _fieldGroupPitch = value;

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:double GroupPitch: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldGroupPitch;
            }
        }
        #endregion GroupPitch

        #region NumberOfFeatures
        //Access: INTERNAL. Holds the value of the property.
        private int _fieldNumberOfFeatures = 1;

        /// <summary>
        /// NumberOfFeatures is of type int
        /// <para>Number of feature in a row (columns).</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 1000)]
        [DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Number of feature in a row (columns).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int NumberOfFeatures
        {
            set
            {
                if(_fieldNumberOfFeatures.Equals(value)) return;

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    GetChannel().set_NumberOfFeatures_Long(OID_Long, ParentId_Long, ServerObjectId, (System.Int32)value);
                                    
                                    //Do rollback before updating _fieldNumberOfFeatures... we save a copy if we are in transactionScope record-phase.
                                    RollbackManager.Set(_fieldNumberOfFeatures, ProxyTypes.PropertyId.NozzleTipFeatureGroup_NumberOfFeatures, this);
                                    
                                    //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                    _fieldNumberOfFeatures = value;

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:int NumberOfFeatures: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldNumberOfFeatures;
            }
        }
        #endregion NumberOfFeatures

        #region NumberOfGroups
        //Access: INTERNAL. Holds the value of the property.
        private int _fieldNumberOfGroups = 0;

        /// <summary>
        /// NumberOfGroups is of type int
        /// <para>Number of feature rows in a grid (0 in case type is not a grid)</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Number of feature rows in a grid (0 in case type is not a grid)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int NumberOfGroups
        {
            set
            {
                if(_fieldNumberOfGroups.Equals(value)) return;

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    GetChannel().set_NumberOfGroups_Long(OID_Long, ParentId_Long, ServerObjectId, (System.Int32)value);
                                    
                                    //Do rollback before updating _fieldNumberOfGroups... we save a copy if we are in transactionScope record-phase.
                                    RollbackManager.Set(_fieldNumberOfGroups, ProxyTypes.PropertyId.NozzleTipFeatureGroup_NumberOfGroups, this);
                                    
                                    //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                    _fieldNumberOfGroups = value;

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:int NumberOfGroups: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldNumberOfGroups;
            }
        }
        #endregion NumberOfGroups

        #region Angle
        //Access: INTERNAL. Holds the value of the property.
        private double _fieldAngle = 0;

        /// <summary>
        /// Angle is of type double
        /// <para>Angle as expressed in radians for offset purposes. Default: 0.0</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-3.14159265358979, 3.14159265358979)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double Angle
        {
            set
            {
                if(_fieldAngle.Equals(value)) return;

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    
                                    //Do rollback before updating _fieldAngle... we save a copy if we are in transactionScope record-phase.
                                    RollbackManager.Set(_fieldAngle, ProxyTypes.PropertyId.NozzleTipFeatureGroup_Angle, this);
                                    
                                    //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                    _fieldAngle = value;

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:double Angle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldAngle;
            }
        }
        #endregion Angle

        #region OffsetX
        //Access: INTERNAL. Holds the value of the property.
        private double _fieldOffsetX = 0;

        /// <summary>
        /// OffsetX is of type double
        /// <para>Group Offset X (mm). Offset X vector relative to the parent object in mm's.</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Group Offset X (mm). Offset X vector relative to the parent object in mm's.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetX
        {
            set
            {
                if(_fieldOffsetX.Equals(value)) return;

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    
                                    //Do rollback before updating _fieldOffsetX... we save a copy if we are in transactionScope record-phase.
                                    RollbackManager.Set(_fieldOffsetX, ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetX, this);
                                    
                                    //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                    _fieldOffsetX = value;

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldOffsetX;
            }
        }
        #endregion OffsetX

        #region OffsetY
        //Access: INTERNAL. Holds the value of the property.
        private double _fieldOffsetY = 0;

        /// <summary>
        /// OffsetY is of type double
        /// <para>Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetY
        {
            set
            {
                if(_fieldOffsetY.Equals(value)) return;

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    
                                    //Do rollback before updating _fieldOffsetY... we save a copy if we are in transactionScope record-phase.
                                    RollbackManager.Set(_fieldOffsetY, ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetY, this);
                                    
                                    //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                    _fieldOffsetY = value;

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldOffsetY;
            }
        }
        #endregion OffsetY

        #region OffsetZ
        //Access: INTERNAL. Holds the value of the property.
        private double _fieldOffsetZ = 0;

        /// <summary>
        /// OffsetZ is of type double
        /// <para>Z Offset.</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Z Offset.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetZ
        {
            set
            {
                if(_fieldOffsetZ.Equals(value)) return;

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    
                                    //Do rollback before updating _fieldOffsetZ... we save a copy if we are in transactionScope record-phase.
                                    RollbackManager.Set(_fieldOffsetZ, ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetZ, this);
                                    
                                    //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                    _fieldOffsetZ = value;

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:double OffsetZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldOffsetZ;
            }
        }
        #endregion OffsetZ

        #region Alignment
        //Access: INTERNAL. Holds the value of the property.
        private int _fieldAlignment = 0;

        /// <summary>
        /// Alignment is of type int
        /// <para>Additional information used for Special Position Evaluation</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Additional information used for Special Position Evaluation")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int Alignment
        {
            set
            {
                if(_fieldAlignment.Equals(value)) return;

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    GetChannel().set_Alignment_Long(OID_Long, ParentId_Long, ServerObjectId, (System.Int32)value);
                                    
                                    //Do rollback before updating _fieldAlignment... we save a copy if we are in transactionScope record-phase.
                                    RollbackManager.Set(_fieldAlignment, ProxyTypes.PropertyId.NozzleTipFeatureGroup_Alignment, this);
                                    
                                    //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                    _fieldAlignment = value;

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:int Alignment: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldAlignment;
            }
        }
        #endregion Alignment

        #region FeatureType
        //Access: INTERNAL. Holds the value of the property.
        private ProxyBizTypes.NozzleTipFeatureType _fieldFeatureType = ProxyBizTypes.NozzleTipFeatureType.Ellipse;

        /// <summary>
        /// FeatureType is of type ProxyBizTypes.NozzleTipFeatureType
        /// <para>Specifies the type of the feature.</para>
        /// </summary>
        [DefaultValue(ProxyBizTypes.NozzleTipFeatureType.Ellipse)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies the type of the feature.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public ProxyBizTypes.NozzleTipFeatureType FeatureType
        {
            get
            {
                return _fieldFeatureType;
            }

        }
        #endregion FeatureType

        #region AngleDegrees
        /// <summary>
        /// AngleDegrees is of type double
        /// <para>Assign the angle of rotation (degrees)</para>
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double AngleDegrees
        {
            get
            {
                double retVal = 0;

                //Attempt the operation.
                int iAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call

                                    retVal = GetChannel().get_AngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:double AngleDegrees: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }

            set
            {
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call

                                    GetChannel().set_AngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:double AngleDegrees: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        #endregion AngleDegrees

        #endregion Simple Types


        #region Complex Types

        #region Feature
        //Access: INTERNAL. Holds the value of the property.
        private ProxyBizInterfaces.INozzleTipFeature _fieldFeature = null;

        /// <summary>
        /// Feature is of type ProxyBizInterfaces.INozzleTipFeature
        /// <para>Refers the to NozzleTipFeature of the group.</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Refers the to NozzleTipFeature of the group.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Union)]
        public ProxyBizInterfaces.INozzleTipFeature Feature
        {
            set
            {
                if (_fieldFeature != null && _fieldFeature.Equals(value))
                    return;

                //Validate same session all objects in tree with root objects
                ValidateObjectSessionInstances(value);

                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject) //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call
                                    
                                    if (_fieldFeature != null && !ReferenceEquals(_fieldFeature, value))
                                    {
                                        ((ProxyArch.BaseClasses.ObjectBase)_fieldFeature).RemoveFromSubObjectCacheAndSetParentNull();
                                    }

                                    if (value != null)
                                    {
                                        GetChannel().set_Feature_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);

                                        //Do rollback before updating _fieldFeature... we save a copy if we are in transactionScope record-phase.
                                        RollbackManager.Set(_fieldFeature, ProxyTypes.PropertyId.NozzleTipFeatureGroup_Feature, this);

                                        //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                        _fieldFeature = value;
                                        ((ProxyArch.BaseClasses.ObjectBase)_fieldFeature).SetParent(this, false, true);
                                        ((ProxyArch.BaseClasses.ObjectBase)_fieldFeature).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {

                                        GetChannel().set_Feature_Long(OID_Long, ParentId_Long, ServerObjectId, null);

                                        //Do rollback before updating _fieldFeature... we save a copy if we are in transactionScope record-phase.
                                        RollbackManager.Set(_fieldFeature, ProxyTypes.PropertyId.NozzleTipFeatureGroup_Feature, this);

                                        //Update the rollback object... when in rollback-phase, the RollbackManager will provide a non-null value.
                                        _fieldFeature = null;
                                    }

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:ProxyBizi.INozzleTipFeature Feature: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

            get
            {
                return _fieldFeature;
            }
        }
        #endregion Feature

        #region Name

        /// <summary>
        /// Name is of type string
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string Name
        {
            get
            {
                string retVal = null;

                //Attempt the operation.
                int iAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call

                                    retVal = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }

            set
            {
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    //Attempt the operation.
                    int iAttempts = 0;
                    lock (LockObject)  //Lock down the whole transaction.
                    {
                        while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    //This will load balance connections if there are multiple servers, in fault tolerant environment.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
                                }
                                else
                                {
                                    //IServiceChannel(WCFChannel) call

                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttempts, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        #endregion Name
        #endregion Complex Types

        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureGroup.OnUpdatedAssociation()");
            }

            int i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            //This will load balance connections if there are multiple servers, in fault tolerant environment.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            //Attempt the operation.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                            //boolean 'IsServiceAlive' would be set to false in case of communication error with the server.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        #region WCF Channel retrieval.

        //Access: INTERNAL. Do not edit this member. This member provides the WCF channel to the web service.
        private ContractsService.Business.Objects.INozzleTipFeatureGroup GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<ContractsService.Business.Objects.INozzleTipFeatureGroup>("INozzleTipFeatureGroup", SessionInstance);
        }

        /// <summary>
        /// This method exposes the WCF-Proxy to be used against the Adapter instance of this Proxy Object.
        /// It is most useful in online situations.
        /// In cases where the SPI-Network is in Playback or Recording Mode, the Operation is done on local copies of the WCF-Proxy Functionality.
        /// </summary>
        /// <returns>The ChannelObject, which is an instance of INozzleTipFeatureGroup</returns>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion WCF Channel retrieval.

        //Access: INTERNAL. Called when this object recieves an event callback.
        internal override void ProcessCreateNotification(ContractsData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int != 1222)
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        //Access: INTERNAL. Called when this object recieves an event callback.
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if ((_fieldFeature != null) && (_fieldFeature.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldFeature);
                }

                _fieldFeature = null;

                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        //Access: INTERNAL. IMPORTANT: Make sure all classes implementing this method are updated on property change in data model. Called when this object recieves an event callback.
        internal override void ProcessUpdateNotification(ContractsData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (ContractsData.Architecture.Notifications.NotificationUpdatePacket nup in notificationUpdate.Packets)
            {
                int iversion = nup.Version;
                switch ((ProxyTypes.PropertyId)nup.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_GroupType:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_GroupType, iversion, ref _fieldGroupType, (ProxyBizTypes.NozzleTipFeatureGroupType)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_Pitch:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_Pitch, iversion, ref _fieldPitch, (double)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_GroupPitch:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_GroupPitch, iversion, ref _fieldGroupPitch, (double)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_NumberOfFeatures:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_NumberOfFeatures, iversion, ref _fieldNumberOfFeatures, (int)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_NumberOfGroups:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_NumberOfGroups, iversion, ref _fieldNumberOfGroups, (int)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_Angle:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_Angle, iversion, ref _fieldAngle, (double)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetX:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetX, iversion, ref _fieldOffsetX, (double)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetY:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetY, iversion, ref _fieldOffsetY, (double)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetZ:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetZ, iversion, ref _fieldOffsetZ, (double)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_Alignment:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_Alignment, iversion, ref _fieldAlignment, (int)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_FeatureType:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeatureGroup_FeatureType, iversion, ref _fieldFeatureType, (ProxyBizTypes.NozzleTipFeatureType)nup.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeatureGroup_Feature:
                        SetVersionAndUpdateInterface(ProxyTypes.PropertyId.NozzleTipFeatureGroup_Feature, iversion, ref _fieldFeature, (long)nup.NewValue);
                        break;

                    default:
                        OnCustomProcessUpdateNotification(nup);
                        break;
                }
            }
        }

        #region IObject interface

        /// <summary>
        /// Returns a object with the given OID_Long. Only objects in the root of access can be found.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Returns a object with the given OID_Long. Only objects in the root of access can be found.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject foundObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureGroup[{1}]:FindObject({0})", nOid, OID_Long);
            }
 
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    //Log finding type of object.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    //Log not found.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Returns an object with the given server object id. May only be called on the true root object of Resource Hierarchy and NamedObject hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Returns an object with the given server object id. May only be called on the true root object of Resource Hierarchy and NamedObject hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            ProxyArch.Interfaces.IObject foundObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureGroup[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
 
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    //Log finding type of object.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    //Log not found.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Collect dictionary of all child objects, down to nHierarchyLevel, mapped to their respective nHierarchyLevel.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, only the loaded objects will be collected.</param>
        /// <param name="nHierarchyLevel">The nHierarchyLevel to go to.</param>
        /// <param name="dictServerObjects">The dictionary of object found. (you may pass an empty dictionary) </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureGroup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

 
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                //Log returning dictionary of child objects
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            } 
        }

        /// <summary>
        /// Collect the list of this object and its child sub objects.
        /// </summary>
        /// <param name="childObjects">The list of child objects</param>        
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Returns a object with the given server object id.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Returns a object with the given server object id.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject foundObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureGroup[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
 
            try
            {
                //Use internal helper that circumvents hierarchy/child tests
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    //Log finding type of object.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    //Log not found.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Check if a given object is referenced in hierarchy
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Check if a given object is referenced in hierarchy
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool retVal = false;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureGroup[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                //Use internal helper that circumvents hierarchy/child tests
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                //Log whether it was found in hierarchy or not.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }

            return retVal;
        }
        #endregion IObject interface

        #region IUndo interface
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
            ProxyTypes.PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;

            switch (propertyId)
            {
                #region GroupType
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_GroupType:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldGroupType.ToString() + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        object backupValue = _fieldGroupType;

                        _fieldGroupType = (ProxyBizTypes.NozzleTipFeatureGroupType)value;

                        value = backupValue;
                        break;
                    }
                #endregion GroupType

                #region Pitch
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_Pitch:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPitch.ToString() + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        object backupValue = _fieldPitch;

                        _fieldPitch = (double)value;

                        value = backupValue;
                        break;
                    }
                #endregion Pitch

                #region GroupPitch
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_GroupPitch:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldGroupPitch.ToString() + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        object backupValue = _fieldGroupPitch;

                        _fieldGroupPitch = (double)value;

                        value = backupValue;
                        break;
                    }
                #endregion GroupPitch

                #region NumberOfFeatures
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_NumberOfFeatures:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldNumberOfFeatures.ToString() + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        object backupValue = _fieldNumberOfFeatures;

                        _fieldNumberOfFeatures = (int)value;

                        value = backupValue;
                        break;
                    }
                #endregion NumberOfFeatures

                #region NumberOfGroups
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_NumberOfGroups:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldNumberOfGroups.ToString() + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        object backupValue = _fieldNumberOfGroups;

                        _fieldNumberOfGroups = (int)value;

                        value = backupValue;
                        break;
                    }
                #endregion NumberOfGroups

                #region Angle
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_Angle:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        object backupValue = _fieldAngle;

                        _fieldAngle = (double)value;

                        value = backupValue;
                        break;
                    }
                #endregion Angle

                #region OffsetX
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetX:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        object backupValue = _fieldOffsetX;

                        _fieldOffsetX = (double)value;

                        value = backupValue;
                        break;
                    }
                #endregion OffsetX

                #region OffsetY
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetY:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        object backupValue = _fieldOffsetY;

                        _fieldOffsetY = (double)value;

                        value = backupValue;
                        break;
                    }
                #endregion OffsetY

                #region OffsetZ
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_OffsetZ:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        object backupValue = _fieldOffsetZ;

                        _fieldOffsetZ = (double)value;

                        value = backupValue;
                        break;
                    }
                #endregion OffsetZ

                #region Alignment
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_Alignment:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldAlignment.ToString() + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        object backupValue = _fieldAlignment;

                        _fieldAlignment = (int)value;

                        value = backupValue;
                        break;
                    }
                #endregion Alignment

                #region Feature
                case ProxyTypes.PropertyId.NozzleTipFeatureGroup_Feature:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldFeature == null ? (string)null : _fieldFeature.ToString()) + "] Orig Value = [" + (value == null ? (string)null : value.ToString()) + "].", "Undo");

                        if ((_fieldFeature != null) && (!ReferenceEquals(_fieldFeature, value)))
                        {
                            ((ProxyArch.BaseClasses.ObjectBase)_fieldFeature).RemoveFromSubObjectCacheAndSetParentNull();
                        }

                        ProxyBizInterfaces.INozzleTipFeature backupValue = _fieldFeature;

                        _fieldFeature = (ProxyBizInterfaces.INozzleTipFeature)value;

                        if (_fieldFeature != null)
                        {
                            ((ProxyArch.BaseClasses.ObjectBase)_fieldFeature).SetParent((ProxyArch.Interfaces.IObject)this, false, true);
                            ((ProxyArch.BaseClasses.ObjectBase)_fieldFeature).AddToServerObjectSubObjectCache(this);
                        }

                        value = backupValue;
                        break;
                    }
                #endregion Feature

                default:
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }
        #endregion IUndo interface

        #region Non-Interfaced IObject Members

        #region Internal Access

        //Private helper, takes care of trying this object, before trying children.
        /// <summary>
        /// Returns a object with the given OID_Long.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Returns a object with the given OID_Long.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject foundObject = null;

            try
            {
                if (OID_Long == nOid)
                {
                    foundObject = this;
                }
                else
                {
                    ProxyArch.Interfaces.IObject childFoundObject = null;

                    //Check children.

                    if (_fieldFeature != null)
                    {
                        //Check if child is the one.
                        if (_fieldFeature.OID_Long == nOid)
                        {
                            foundObject = _fieldFeature;

                            return foundObject;
                        }

                        //Search child for grand children.
                        childFoundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldFeature).InternalFindObject(nOid);
                        if (childFoundObject != null)
                        {
                            foundObject = childFoundObject;
                            return foundObject;
                        }
                    }

                    //Not one of the children. Check the user-defined ones.
                    childFoundObject = OnInternalFindObject(nOid);
                    foundObject = childFoundObject;
                }
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            return foundObject;
        }

        //Private helper, takes care of trying this object, before trying children.
        /// <summary>
        /// Returns a object with the given OID_Long.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Returns a object with the given OID_Long.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                //Check for own attributes.
                ProxyArch.Interfaces.IObject foundObject = null;

                // Check for myself.
                if (OID_Long == nOid)
                {
                    return this;
                }



                //Check children.

                if (_fieldFeature != null)
                {
                    //Check if child is the one.
                    if (_fieldFeature.OID_Long == nOid)
                    {
                        return _fieldFeature;
                    }

                    //Search child for grand children.
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldFeature).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                //We did not find the object. Check the user-defined lists.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        //Private helper, takes care of trying this object, before trying children.
        /// <summary>
        /// Returns a object with the given server object id.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Returns a object with the given server object id.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject foundObject = null;

                if (_fieldFeature != null)
                {
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldFeature).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                //Not one of the children. Check the user-defined ones.
                foundObject = OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Collect dictionary of all child objects, down to nHierarchyLevel, mapped to their respective nHierarchyLevel.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, only the loaded objects will be collected.</param>
        /// <param name="nHierarchyLevel">The nHierarchyLevel to go to.</param>
        /// <param name="dictServerObjects">The dictionary of object found. (you may pass an empty dictionary) </param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                //Increment nHierarchyLevel for use by children.
                nHierarchyLevel++;

                if (_fieldFeature != null)
                {
                    if (!_fieldFeature.IsResourceObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldFeature).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                //Let the extra types also collect their selected child objects.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                //Add this object.
                childObjects.Add(this);

                if (_fieldFeature != null)
                {
                    if (   (!_fieldFeature.IsResourceObject)
                        && (!_fieldFeature.IsNamedObject))
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldFeature).InternalGetChildSubObjects(childObjects);
                    }
                }

                //Let the extra types also collect their selected child objects.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Check if a given object is referenced in hierarchy
        /// </summary>
        /// <param name="nOid"></param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Check if a given object is referenced in hierarchy
        /// </summary>
        /// <param name="nOid"></param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                //Check for myself
                if (OID_Long == nOid)
                {
                    return true;
                }

                //Check children
                if (_fieldFeature != null)
                {
                    //Check if child is the one.
                    if (_fieldFeature.OID_Long == nOid)
                    {
                        return true;
                    }

                    //Search child for grand children.
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldFeature).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureGroup.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion Internal Access
        #endregion Non-Interfaced IObject Members

        #endregion Instance Members
    }
}
