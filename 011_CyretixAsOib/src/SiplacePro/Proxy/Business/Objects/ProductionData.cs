using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    public sealed partial class ProductionData : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Automatic Field Initializers
        private DictionaryProxy<Identity, RecipeProductionInfo> _fieldRecipeInformation;
        #endregion


        #region Deserialization handling
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is taken from Session.InitializingSessionForDeserialization. If that
            // yields null, a resource object is not put back into the static cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // add this object to the cache again
            if (_session != null && IsResourceObject)
            {
                // Resource objects are registered in the static cache again, as LoadData does on a
                // first load.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // This line is special, because it uses custom functionallity
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructors
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionData()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProductionData()");
            int nRetries = 0;

            // The retry rules are the same as in Reload. If the attempts run out, the constructor
            // returns without an exception and without data, leaving RecipeInformation null.
            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                    }

                    // The server creates the object, and the returned data goes through LoadData,
                    // which sets the OID and builds the dictionary.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;      // good case, leave loop
                }
                #region CommunicationExveption handling
                catch (System.ServiceModel.CommunicationException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exp, SessionInstance);
                }
                // Since OIB-Proxy version 4.22 the SocketException is thrown directly after a failed connection 
                // try. This occures for example if CameraManager2 is powered off or if it is replaced 
                // by CameraManager. Even after the replacement every request of the proxy throws a
                // SocketException until the proxy is restarted. This especially happens in CHECK 
                // attribution 20690, if the CMT2Stations are reconncecting while CMT2OnlinePanelWork is started. 
                // Since CameraManager2 is a fictive station now, this will be "fixed" only for the HMI's
                // proxy by this change.
                // 
                catch (System.Net.Sockets.SocketException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exp, SessionInstance);
                }
                #endregion
                catch (System.Exception exp)
                {

                    Logger.DoLog("ProductionData(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }

        public ProductionData(
            Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProductionData(ProxyArch.Session session)");
            int nRetries = 0;

            // This is the same loop as the parameterless constructor, but it runs against the
            // session passed in.
            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                    }

                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;      // good case, leave loop
                }
                #region CommunicationExveption handling
                catch (System.ServiceModel.CommunicationException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exp, SessionInstance);
                }
                // Since OIB-Proxy version 4.22 the SocketException is thrown directly after a failed connection 
                // try. This occures for example if CameraManager2 is powered off or if it is replaced 
                // by CameraManager. Even after the replacement every request of the proxy throws a
                // SocketException until the proxy is restarted. This especially happens in CHECK 
                // attribution 20690, if the CMT2Stations are reconncecting while CMT2OnlinePanelWork is started. 
                // Since CameraManager2 is a fictive station now, this will be "fixed" only for the HMI's
                // proxy by this change.
                // 
                catch (System.Net.Sockets.SocketException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exp, SessionInstance);
                }
                #endregion
                catch (System.Exception exp)
                {

                    Logger.DoLog("ProductionData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }

        #endregion

        #region Properties

        [Documentation("Production information of each recipe, which had been optimzed or produced")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Identity)]
        [CollectionType("RecipeProductionInfo", CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.Object)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<Identity, RecipeProductionInfo> RecipeInformation
        {
            // This is null until LoadData or an internal constructor has built the dictionary, for
            // example after a creating constructor ran out of retries.
            get
            {
                return _fieldRecipeInformation;
            }
        }
        #endregion // Properties

        #region IAssociation overrides
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProductionData.OnUpdatedAssociation()");
            int nRetries = 0;

            // This reports _aid to the server with the same retry rules as Reload. When the
            // attempts run out, the method returns without the server having been told.
            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                    }

                    GetChannel().AssociationChanged_Int(
                        ServerObjectId, ParentId, ServerObjectId, (int) _aid);
                    SessionInstance.IsServiceAlive = true;
                    return;      // good case, leave loop
                }
                #region CommunicationExveption handling
                catch (System.ServiceModel.CommunicationException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exp, SessionInstance);
                }
                // Since OIB-Proxy version 4.22 the SocketException is thrown directly after a failed connection 
                // try. This occures for example if CameraManager2 is powered off or if it is replaced 
                // by CameraManager. Even after the replacement every request of the proxy throws a
                // SocketException until the proxy is restarted. This especially happens in CHECK 
                // attribution 20690, if the CMT2Stations are reconncecting while CMT2OnlinePanelWork is started. 
                // Since CameraManager2 is a fictive station now, this will be "fixed" only for the HMI's
                // proxy by this change.
                // 
                catch (System.Net.Sockets.SocketException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exp, SessionInstance);
                }
                #endregion
                catch (System.Exception exp)
                {
                    Logger.DoLog("ProductionData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }
        #endregion // IAssociation

        #region IProxy

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProductionData GetChannel()
        {
            // The channel is looked up from the session on every call; nothing is cached in this
            // object.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProductionData>("IProductionData", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion // IProxy

        #region Notification handling -> step 2 : Process my own properties and varaibles
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            Types.AssociationId aid = (Types.AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                // process own items
                case (Types.AssociationId.ProductionData_m_spRecipeInformation):
                    // _fieldRecipeInformation must already exist; a create notification that
                    // arrives before it is built throws NullReferenceException.
                    _fieldRecipeInformation.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // process own items
            if (_fieldRecipeInformation.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // No property is handled directly; every packet goes to the custom hook in arrival
            // order.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket nup in notificationUpdate.Packets)
            {
                int iVersion = nup.Version;
                Types.PropertyId propertyId = (Types.PropertyId)nup.PropertyId_Int;
                switch (propertyId)
                {
                    // <Process Custom Notifications>
                    default:
                        OnCustomProcessUpdateNotification(nup);
                        break;
                    // </Process Custom Notifications>
                }
            }
        }
        #endregion // Notification step 2
    }
}
