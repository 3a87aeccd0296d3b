using System;
using System.Security.Permissions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    public sealed class TrayFeeder : NonServerObjectBase, Interfaces.IFeeder, IObject, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        private ListProxy<Carrier> _fieldCarriers;
        private Int32 _fieldStartTrack;
        private Boolean _fieldFixed;
        private Double _fieldOffsetX;
        private Double _fieldOffsetY;
        private Double _fieldCarrierOffsetX;
        private Double _fieldOffsetZ;
        private Double _fieldCarrierOffsetY;
        private FeederSpecies _fieldSpecies = FeederSpecies.Tray;
        private TrayFeederType _fieldType;
        private readonly Coupler _fieldTypeId = new Coupler();

        #region Constructors

        /// <summary>
        /// Constructor for TrayFeeder
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please consider to use TrayFeeder(Nullable<Double> dCarrierOffsetX,Nullable<Double> dCarrierOffsetY,Nullable<Int32> nStartTrack,Nullable<Boolean> bFixed,Nullable<Double> dOffsetX,Nullable<Double> dOffsetY,Nullable<Double> dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session) 
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="dCarrierOffsetX">Sets the default value of CarrierOffsetX.</param>
        /// <param name="dCarrierOffsetY">Sets the default value of CarrierOffsetY.</param>
        /// <param name="nStartTrack">Sets the default value of StartTrack.</param>
        /// <param name="bFixed">Sets the default value of Fixed.</param>
        /// <param name="dOffsetX">Sets the default value of OffsetX.</param>
        /// <param name="dOffsetY">Sets the default value of OffsetY.</param>
        /// <param name="dOffsetZ">Sets the default value of OffsetZ.</param>
        /// <param name="objType">Sets the default value of Type.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayFeeder(Nullable<Double> dCarrierOffsetX, Nullable<Double> dCarrierOffsetY, Nullable<Int32> nStartTrack, Nullable<Boolean> bFixed, Nullable<Double> dOffsetX, Nullable<Double> dOffsetY, Nullable<Double> dOffsetZ, TrayFeederType objType)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder(dCarrierOffsetX,dCarrierOffsetY,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            }
            using (var transaction = new TransactionScope(SessionInstance))
            {
                // The loop header never advances i. ForceCheckAlive and HandleCommunicationError
                // advance it through the ref argument. So the loop ends only on break, on a
                // rethrow, or when those helpers push i up to MaxNumberOfRetryAttempts. If it ends
                // that last way, nothing is loaded, yet the transaction below still commits.
                for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // The server is down, we need to wait for it to come online
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // Only arguments that have a value are copied. Omitted ones keep the
                        // contract object's defaults, so a null argument means "server default",
                        // not zero or false.
                        var partialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
                        if (dCarrierOffsetX.HasValue)
                        {
                            partialData.CarrierOffsetX = dCarrierOffsetX.Value;
                        }
                        if (dCarrierOffsetY.HasValue)
                        {
                            partialData.CarrierOffsetY = dCarrierOffsetY.Value;
                        }
                        if (nStartTrack.HasValue)
                        {
                            partialData.StartTrack = nStartTrack.Value;
                        }
                        if (bFixed.HasValue)
                        {
                            partialData.Fixed = bFixed.Value;
                        }
                        if (dOffsetX.HasValue)
                        {
                            partialData.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue)
                        {
                            partialData.OffsetY = dOffsetY.Value;
                        }
                        if (dOffsetZ.HasValue)
                        {
                            partialData.OffsetZ = dOffsetZ.Value;
                        }
                        // A null objType leaves Type_Long unset, and the feeder is created without
                        // a type reference.
                        if (objType != null)
                        {
                            partialData.Type_Long = objType.OID_Long;
                        }

                        // The server fills in every field left unset in partialData. The returned
                        // data, not the arguments, becomes the state of this proxy.
                        LoadData(GetChannel().CreateWithInitialData(partialData));
                        // A successful round trip marks the service alive again, so later calls
                        // skip the alive check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(
                            "TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType): Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Reached both after a successful load and after the retry budget is used up.
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Constructor for TrayFeeder
        /// </summary>
        /// <param name="dCarrierOffsetX">Sets the default value of CarrierOffsetX.</param>
        /// <param name="dCarrierOffsetY">Sets the default value of CarrierOffsetY.</param>
        /// <param name="nStartTrack">Sets the default value of StartTrack.</param>
        /// <param name="bFixed">Sets the default value of Fixed.</param>
        /// <param name="dOffsetX">Sets the default value of OffsetX.</param>
        /// <param name="dOffsetY">Sets the default value of OffsetY.</param>
        /// <param name="dOffsetZ">Sets the default value of OffsetZ.</param>
        /// <param name="objType">Sets the default value of Type.</param>
        /// <param name="session">The session which is used to communicate with the SPI service.</param>
        public TrayFeeder(Nullable<Double> dCarrierOffsetX, Nullable<Double> dCarrierOffsetY, Nullable<Int32> nStartTrack, Nullable<Boolean> bFixed, Nullable<Double> dOffsetX, Nullable<Double> dOffsetY, Nullable<Double> dOffsetZ, TrayFeederType objType, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder(dCarrierOffsetX,dCarrierOffsetY,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            }
            using (var transaction = new TransactionScope(SessionInstance))
            {
                for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // The server is down, we need to wait for it to come online
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        var partialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
                        if (dCarrierOffsetX.HasValue)
                        {
                            partialData.CarrierOffsetX = dCarrierOffsetX.Value;
                        }
                        if (dCarrierOffsetY.HasValue)
                        {
                            partialData.CarrierOffsetY = dCarrierOffsetY.Value;
                        }
                        if (nStartTrack.HasValue)
                        {
                            partialData.StartTrack = nStartTrack.Value;
                        }
                        if (bFixed.HasValue)
                        {
                            partialData.Fixed = bFixed.Value;
                        }
                        if (dOffsetX.HasValue)
                        {
                            partialData.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue)
                        {
                            partialData.OffsetY = dOffsetY.Value;
                        }
                        if (dOffsetZ.HasValue)
                        {
                            partialData.OffsetZ = dOffsetZ.Value;
                        }
                        if (objType != null)
                        {
                            partialData.Type_Long = objType.OID_Long;
                        }

                        LoadData(GetChannel().CreateWithInitialData(partialData));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(
                            "TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Constructor for TrayFeeder
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please consider to use TrayFeeder(Nullable<Int32> nStartTrack,Nullable<Boolean> bFixed,Nullable<Double> dOffsetX,Nullable<Double> dOffsetY,Nullable<Double> dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session) 
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="nStartTrack">Sets the default value of StartTrack.</param>
        /// <param name="bFixed">Sets the default value of Fixed.</param>
        /// <param name="dOffsetX">Sets the default value of OffsetX.</param>
        /// <param name="dOffsetY">Sets the default value of OffsetY.</param>
        /// <param name="dOffsetZ">Sets the default value of OffsetZ.</param>
        /// <param name="objType">Sets the default value of Type.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayFeeder(Nullable<Int32> nStartTrack, Nullable<Boolean> bFixed, Nullable<Double> dOffsetX, Nullable<Double> dOffsetY, Nullable<Double> dOffsetZ, TrayFeederType objType)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            }
            using (var transaction = new TransactionScope(SessionInstance))
            {
                for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // If the server has previously been detected as being down
                        // We won't even bother trying to connect to it.
                        if(!SessionInstance.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        var partialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
                        if (nStartTrack.HasValue)
                        {
                            partialData.StartTrack = nStartTrack.Value;
                        }
                        if (bFixed.HasValue)
                        {
                            partialData.Fixed = bFixed.Value;
                        }
                        if (dOffsetX.HasValue)
                        {
                            partialData.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue)
                        {
                            partialData.OffsetY = dOffsetY.Value;
                        }
                        if (dOffsetZ.HasValue)
                        {
                            partialData.OffsetZ = dOffsetZ.Value;
                        }
                        if (objType != null)
                        {
                            partialData.Type_Long = objType.OID_Long;
                        }

                        LoadData(GetChannel().CreateWithInitialData(partialData));
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(
                            "TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType): Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Constructor for TrayFeeder
        /// </summary>
        /// <param name="nStartTrack">Sets the default value of StartTrack.</param>
        /// <param name="bFixed">Sets the default value of Fixed.</param>
        /// <param name="dOffsetX">Sets the default value of OffsetX.</param>
        /// <param name="dOffsetY">Sets the default value of OffsetY.</param>
        /// <param name="dOffsetZ">Sets the default value of OffsetZ.</param>
        /// <param name="objType">Sets the default value of Type.</param>
        /// <param name="session">The session which is used to communicate with the SPI service.</param>
        public TrayFeeder(Nullable<Int32> nStartTrack, Nullable<Boolean> bFixed, Nullable<Double> dOffsetX, Nullable<Double> dOffsetY, Nullable<Double> dOffsetZ, TrayFeederType objType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            }
            using (var transaction = new TransactionScope(SessionInstance))
            {
                for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // If the server has previously been detected as being down
                        // We won't even bother trying to connect to it.
                        if(!SessionInstance.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        var partialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
                        if (nStartTrack.HasValue)
                        {
                            partialData.StartTrack = nStartTrack.Value;
                        }
                        if (bFixed.HasValue)
                        {
                            partialData.Fixed = bFixed.Value;
                        }
                        if (dOffsetX.HasValue)
                        {
                            partialData.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue)
                        {
                            partialData.OffsetY = dOffsetY.Value;
                        }
                        if (dOffsetZ.HasValue)
                        {
                            partialData.OffsetZ = dOffsetZ.Value;
                        }
                        if (objType != null)
                        {
                            partialData.Type_Long = objType.OID_Long;
                        }

                        LoadData(GetChannel().CreateWithInitialData(partialData));
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(
                            "TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        #endregion  // Constructors

        #region Properties

        /// <summary>
        /// Gets/Sets the IFeederType object
        /// </summary>
        public Interfaces.IFeederType IFeederType
        {
            get
            {
                return GetFeederType();
            }
            set
            {
                PutFeederType(value);
            }
        }

        /// <summary>
        /// Gets the owner of this track feeder.
        /// </summary>
        public Table TableOwner
        {
            get
            {
                // Three levels up from the feeder. The result is null if any ancestor is missing.
                // If the third ancestor exists but is not a Table, the cast throws
                // InvalidCastException.
                return (Table)Parent?.Parent?.Parent;
            }
        }
        #endregion

        #region Object Notifications

        /// <summary>
        /// Called by Model when your implementation should check any business rules for AddTrayReserve
        /// </summary>
        /// <param name="proxyReturn">Return value from AddTrayReserve.</param>
        /// <param name="pReserve">pReserve value.</param>
        /// <param name="lLevel">lLevel value.</param>
        /// <param name="bFitReserve">bFitReserve value.</param>
        private void OnAddTrayReserveBusinessRuleCheck(ref Boolean proxyReturn, TrayReserve pReserve, Int32 lLevel, Boolean bFitReserve)
        {
            // Most post-call hooks reload this object from the server instead of patching local
            // state, because the server operation may have changed carriers, reserves or fixing in
            // ways the proxy cannot predict.
            BusinessRuleReload();
        }

        /// <summary>
        /// Called by Model when your implementation should check any business rules for RemoveTrayReserve
        /// </summary>
        /// <param name="proxyReturn">Return value from RemoveTrayReserve.</param>
        /// <param name="pReserve">pReserve value.</param>
        private void OnRemoveTrayReserveBusinessRuleCheck(ref Boolean proxyReturn, TrayReserve pReserve)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Called by Model when your implementation should check any business rules for RemoveTrayReserveFromLevelIndex
        /// </summary>
        /// <param name="proxyReturn">Return value from RemoveTrayReserveFromLevelIndex.</param>
        /// <param name="lIndex">lIndex value.</param>
        /// <param name="lLevel">lLevel value.</param>
        private void OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(ref Boolean proxyReturn, Int32 lIndex, Int32 lLevel)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Called by Model when your implementation should check any business rules for AssignComponent
        /// </summary>
        /// <param name="proxyReturn">Return value from AssignComponent.</param>
        /// <param name="lLevel">lLevel value.</param>
        /// <param name="pReserve">pReserve value.</param>
        /// <param name="pComponent">pComponent value.</param>
        private void OnAssignComponentBusinessRuleCheck(ref Boolean proxyReturn, Int32 lLevel, TrayReserve pReserve, Component pComponent)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Called by Model when your implementation should check any business rules for SetOffset
        /// </summary>
        /// <param name="dX">dX value</param>
        /// <param name="dY">dY value</param>
        /// <param name="dZ">dZ value</param>
        private void OnSetOffsetBusinessRuleCheck(Double dX, Double dY, Double dZ)
        {
            // SetOffset changes no local state on its own, so the hook copies the three values
            // into the local fields. The session is then asked to reload this object if the
            // transaction is rolled back, because no undo entry is recorded for these fields.
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            _fieldOffsetZ = dZ;
            
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Called by Model when your implementation should check any business rules for SetAllFixed
        /// </summary>
        private void OnSetAllFixedBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Called by Model when your implementation should check any business rules for PutFeederType
        /// </summary>
        /// <param name="pFeederType">pFeederType value.</param>
        private void OnPutFeederTypeBusinessRuleCheck(Interfaces.IFeederType pFeederType)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Called by Model when your implementation should check any business rules for CopyComponents
        /// </summary>
        /// <param name="sourceFeeder">sourceFeeder value.</param>
        private void OnCopyComponentsBusinessRuleCheck(Interfaces.IFeeder sourceFeeder)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Called by Model when your implementation should check any business rules for MoveTrayToLevel
        /// </summary>
        /// <param name="proxyReturn">Return value from MoveTrayToLevel.</param>
        /// <param name="trayReserve">trayReserve value.</param>
        /// <param name="nToLevel">nToLevel value.</param>
        private void OnMoveTrayToLevelBusinessRuleCheck(ref Boolean proxyReturn, TrayReserve trayReserve, Int32 nToLevel)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Called by Model when your implementation should check any business rules for AddTrayReserve2
        /// </summary>
        /// <param name="proxyReturn">Return value from AddTrayReserve2.</param>
        /// <param name="trayReserveType">trayReserveType value.</param>
        /// <param name="nLevel">nLevel value.</param>
        /// <param name="bFitReserve">bFitReserve value.</param>
        private void OnAddTrayReserve2BusinessRuleCheck(ref Boolean proxyReturn, TrayReserveType trayReserveType, Int32 nLevel, Boolean bFitReserve)
        {
            BusinessRuleReload();
        }
        #endregion

        #region Interfaces.IFeeder Members

        /// <summary>
        /// Gets the IFeederType object
        /// </summary>
        public Interfaces.IFeederType GetFeederType()
        {
            return TrayFeederType;
        }

        #endregion

        #region IDeserializationCallback Members

        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be attached before the cache insert and the parent fix-up below,
            // because both go through the session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Add the object to the cache for the session so it can be later retrieved by SessionInstance.ObjectCache.GetStaticNonServer
            // Only static objects need to be added this way because static objects don't have a parent to find them
            // Considering that this is a static object, we just need to give it a unique name and it will be easy to find through the cache
            // In other scenarios, a static object would typically be a child object and could easily be found via a parent
            if(_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for TrayFeeder
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please consider to use TrayFeeder(ProxyArch.Session session) 
        /// if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayFeeder()
        {
            using (var transaction = new TransactionScope(SessionInstance))
            {
                for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // If the server has previously been detected as being down
                        // We won't even bother trying to connect to it.
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(
                            "TrayFeeder(): Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Constructor for TrayFeeder
        /// </summary>
        /// <param name="initObj">Object to initialize from.</param>
        public TrayFeeder(TrayFeederType initObj)
        {
            // This overload takes its session from initObj, so initObj must not be null and its
            // session decides the retry budget and the transaction.
            using (var transaction = new TransactionScope(initObj.SessionInstance))
            {
                for(int i = 0; i < initObj.SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // If the server has previously been detected as being down
                        // We won't even bother trying to connect to it.
                        if(!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref i);
                            continue;
                        }
                        // Creates the feeder on the server from the given type's OID rather than
                        // from individual field values.
                        LoadData(GetChannel().Create_Long(initObj.OID_Long));
                        initObj.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, initObj.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, initObj.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(
                            "TrayFeeder(ProxyBiz.TrayFeederType initObj): Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Constructor for TrayFeeder
        /// </summary>
        /// <param name="session">The session which is used to communicate with the SPI service.</param>
        public TrayFeeder(Session session)
            : base(session)
        {
            using (var transaction = new TransactionScope(SessionInstance))
            {
                for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // If the server has previously been detected as being down
                        // We won't even bother trying to connect to it.
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(
                            "TrayFeeder(ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Constructor for TrayFeeder
        /// </summary>
        /// <param name="initObj">Object to initialize from.</param>
        /// <param name="session">The session which is used to communicate with the SPI service.</param>
        public TrayFeeder(TrayFeederType initObj, Session session)
            : base(session)
        {
            using (var transaction = new TransactionScope(SessionInstance))
            {
                for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // If the server has previously been detected as being down
                        // We won't even bother trying to connect to it.
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        LoadData(GetChannel().Create_Long(initObj.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(
                            "TrayFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Internal only.  Used for creating an instance out of data in a notification.  
        /// No new data is retrieved from the server.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="session">The session which is used to communicate with the SPI service.</param>
        internal TrayFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder data
            , IObject parent
            , Session session)
            : base(session)
        {
            // Parent is set before LoadData so that the load and the cache registration see the
            // final position in the hierarchy.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Internal only.  Used for creating an instance out of data in a notification.  
        /// No new data is retrieved from the server.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="aid">AssociationId.</param>
        /// <param name="session">The session which is used to communicate with the SPI service.</param>
        internal TrayFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder data
            , IObject parent
            , AssociationId aid
            , Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored only after LoadData, so LoadData runs with the default
            // value.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Internal only.  Used for creating an instance from a create subobject notification.  
        /// Additional information may be loaded into the object using the notificationCreate.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="notificationCreate">NotificationCreateSubObject object.</param>
        /// <param name="session">The session which is used to communicate with the SPI service.</param>
        internal TrayFeeder(IObject parent
            , Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate
            , Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.TrayFeeder);
            
            // The update packets are applied before the carrier list exists. A packet for a
            // property this class does not map goes to OnCustomProcessUpdateNotification instead
            // of touching _fieldCarriers.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            

            // Initialize the aggregations with a ListProxy.
            // The data will get copied into the ListProxys (in this case) when LoadData is called.
            
            _fieldCarriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.TrayFeeder_m_spCarriers, false, false);
            // These handlers push every local list change (add, remove, clear, swap, move) to the
            // server. Collections built for resource objects in LoadData get no handlers.
            _fieldCarriers.ListAdding += OnCarriersAdding;
            _fieldCarriers.ListRemoving += OnCarriersRemoving;
            _fieldCarriers.ListClearing += OnCarriersClearing;
            _fieldCarriers.ListSwapping += OnCarriersSwapping;
            _fieldCarriers.ListMoving += OnCarriersMoving;

            // Set IsLoaded = true because this subobject was created with some but
            // possibly not all data loaded up.  This allows for GetDataItem calls to be initiated
            // for individual properties that weren't loaded when created.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }
        
         /// <summary>
        /// Internal only.  Used for creating an instance from a create subobject notification.  
        /// Additional information may be loaded into the object using the notificationCreate.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="aid">AssociationId.</param>
        /// <param name="session">The session which is used to communicate with the SPI service.</param>
        internal TrayFeeder(IObject parent
            , AssociationId aid
            , Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.TrayFeeder);


            // Initialize the aggregations with a ListProxy.
            // The data will get copied into the ListProxys (in this case) when LoadData is called.
            
            _fieldCarriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.TrayFeeder_m_spCarriers, false, false);
            _fieldCarriers.ListAdding += OnCarriersAdding;
            _fieldCarriers.ListRemoving += OnCarriersRemoving;
            _fieldCarriers.ListClearing += OnCarriersClearing;
            _fieldCarriers.ListSwapping += OnCarriersSwapping;
            _fieldCarriers.ListMoving += OnCarriersMoving;

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// This method will reload all of the data in the object.
        /// This will overwrite the current value of all the object's 
        /// attributes as well as the objects it aggregates and/or composes.
        /// </summary>
        public override void Reload()
        {
            for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    // The server is down, we need to wait for it to come online
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder resultData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                    LoadData(resultData);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TrayFeeder.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }



        /// <summary>
        /// Can be used, when initializing the proxy to assign values from a 
        /// Contract.Data.Architecture.BaseClasses.ObjectBase object.
        /// This overload of LoadData handles data of type Contracts.Data.Business.Objects.TrayFeeder only, all other types are ignored.
        /// </summary>
        internal override void LoadDataFromBase(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder dataImpl =
                data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder;

            if (dataImpl != null)
            {
                LoadData(dataImpl);
            }
        }

        /// <summary>
        /// Can be used, when initializing the proxy to assign values from a 
        /// Contract.Data.Business.Objects.TrayFeeder object.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading TrayFeeder with OID: {0}", data.OID_Long);
                // A resource object that is already loaded ignores further loads, so reloading it
                // never overwrites local data.
                if (IsLoaded && IsResourceObject) return;    // No need to load resource objects multiple times
                // IsLoaded stays false while loading, so code that runs during the load sees the
                // object as not ready. It becomes true again only at the end of this method.
                IsLoaded = false;  // data retrieval in progress.  This flag will be changed at the end of the load method
                
                // A negative OID is a temporary id for an object created in this session. If the
                // session has already mapped it to a server OID, the mapped value replaces it
                // before the OID is set. For example, with an entry -5 → 1042 in MapOids, data -5
                // is stored as 1042.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                base.LoadData(data);
                // Registered as newly created under the final OID, so the cache key matches the
                // mapped id and not the temporary one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                
                _fieldStartTrack = data.StartTrack;
                _fieldFixed = data.Fixed;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldCarrierOffsetX = data.CarrierOffsetX;
                _fieldOffsetZ = data.OffsetZ;
                _fieldCarrierOffsetY = data.CarrierOffsetY;
                // Species is loaded from an integer. Values without a named FeederSpecies member
                // are still cast and stored as they are.
                _fieldSpecies = (FeederSpecies)data.Species_Int;
                
                // On the first load the carrier list is created and filled. Later loads reconcile
                // the existing list so that existing Carrier instances are kept where possible.
                if (_fieldCarriers == null)
                {
                    if (IsResourceObject)
                    {
                        // A resource object gets a list with no association id and no change
                        // handlers, so editing it locally sends nothing to the server.
                        _fieldCarriers = new ListProxy<Carrier>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldCarriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.TrayFeeder_m_spCarriers, false, false);
                        _fieldCarriers.ListAdding += OnCarriersAdding;
                        _fieldCarriers.ListRemoving += OnCarriersRemoving;
                        _fieldCarriers.ListClearing += OnCarriersClearing;
                        _fieldCarriers.ListSwapping += OnCarriersSwapping;
                        _fieldCarriers.ListMoving += OnCarriersMoving;
                    }
                    if (data.Carriers != null)
                    {
                        foreach (var dataCarriers in data.Carriers)
                        {
                            Carrier item = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, dataCarriers, _fieldCarriers, AssociationId.TrayFeeder_m_spCarriers, false);
                            // The -1 position appends, so carriers keep the order in which the
                            // server sent them.
                            _fieldCarriers.AddInternal(item, -1);
                        }
                    }
                }
                else if (data.Carriers != null)
                {
                    // Create an index vs object mapping of the existing objects
                    var indexesAndObjects = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldCarriers, data.Carriers);
                    // Create a list of incoming objects and add them in the same order we received them.
                    // If there is an object already in the list use it
                    var newList = new System.Collections.Generic.List<Carrier>(data.Carriers.Count);
                    int nIndex = 0;
                    foreach (var dataCarriers in data.Carriers)
                    {
                        Carrier newObject;
                        if (indexesAndObjects.ContainsKey(nIndex))
                        {
                            newObject = indexesAndObjects[nIndex];
                            newObject.LoadData(dataCarriers);
                        }
                        else
                        {
                            newObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, dataCarriers, _fieldCarriers, AssociationId.TrayFeeder_m_spCarriers, false);
                        }
                        newList.Add(newObject);
                        nIndex++;
                    }
                    // Have the list object move and remove objects to match the new list
                    _fieldCarriers.SyncInternal(newList);
                }
                else
                {
                    // A null carrier list from the server empties the local list. It is not
                    // treated as "no change".
                    _fieldCarriers.ClearInternal();
                }
                
                // Only the type's OID is kept. _fieldType is cleared so that the Type getter
                // resolves the object lazily from the coupler on next access.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;
                
                // Add the object to the cache for the session so it can be later retrieved by SessionInstance.ObjectCache.GetStaticNonServer
                // Only static objects need to be added this way because static objects don't have a parent to find them
                // Considering that this is a static object, we just need to give it a unique name and it will be easy to find through the cache
                // In other scenarios, a static object would typically be a child object and could easily be found via a parent
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }


                UpdateObjectType(ObjectType.TrayFeeder);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        

        #region Aggregations
        #region Long
        /// <summary>
        /// Event handler for when a Carrier is added to Carriers
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments</param>
        /// <returns>Success value</returns>
        private long OnCarriersAdding(object sender, ListChangeArgs args)
        {
            // These handlers always return -1, whatever the server does. Failures surface only as
            // exceptions from the channel call.
            long result = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {
	            // The carrier must belong to the same session as this feeder before its OID is
	            // sent.
	            ValidateObjectSessionInstances((object)args.Item);
	            GetChannel().CarriersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Carrier)args.Item).OID_Long);
                transaction.Commit();
            }
            
            return result;
        }

        /// <summary>
        /// Event handler for when a Carrier is removed from Carriers
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments</param>
        /// <returns>Success value</returns>
        private long OnCarriersRemoving(object sender, ListChangeArgs args)
        {
            long result = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {            
                // The server removes by position, so the index is taken while the item is still in
                // the local list. A carrier not in the list gives -1.
                GetChannel().CarriersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Carriers.IndexOf((Carrier)args.Item));
                transaction.Commit();
            }
            
            return result;
        }

        /// <summary>
        /// Event handler for when Carriers is cleared
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments</param>
        /// <returns>Success value</returns>
        private long OnCarriersClearing(object sender, ListChangeArgs args)
        {
            long result = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {
	            GetChannel().CarriersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                transaction.Commit();
            }

            return result;
        }


        /// <summary>
        /// Event handler for when Carriers is swapped
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments</param>
        /// <returns>Success value</returns>
        private long OnCarriersSwapping(object sender, ListChangeArgs args)
        {
            long result = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {
	            // Value1 and Value2 are the two positions supplied by the list, passed through
	            // unchanged.
	            GetChannel().CarriersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                transaction.Commit();
            }

            return result;
        }
        
        /// <summary>
        /// Event handler for when Carriers is moved
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments</param>
        /// <returns>Success value</returns>
        private long OnCarriersMoving(object sender, ListChangeArgs args)
        {
            long result = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {
	            GetChannel().CarriersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                transaction.Commit();
            }
            
            return result;
        }
        #endregion
        #endregion
        
        #endregion

        #region Public Properties

        
        /// <summary>
        /// Aggregated data object 
        /// containing information for newly created object.
        /// </summary>
        /// <value>
        /// Carriers
        /// </value>
        [Documentation("Link to a list of waffle pack/matrix tray carriers.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Carrier", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CarrierCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<Carrier> Carriers
        {
            get { return _fieldCarriers; }
        }

        /// <summary>
        /// Where first track feeder will begin at (0 for empty).
        /// </summary>
        /// <value>
        /// StartTrack
        /// </value>
        [Documentation("Where first track feeder will begin at (0 for empty).")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Int32 StartTrack
        {
            get { return _fieldStartTrack; }
            set
            {
                // Setting the current value again returns at once, with no server call and no undo
                // entry.
                if (_fieldStartTrack.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            // The value recorded is the one before the change, so undo restores
                            // it.
                            RollbackManager.Set(_fieldStartTrack, PropertyId.TrayFeeder_StartTrack, this);
                            _fieldStartTrack = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
        /// </summary>
        /// <value>
        /// Fixed
        /// </value>
        [Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
        [System.ComponentModel.DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Boolean Fixed
        {
            get { return _fieldFixed; }
            set
            {
                if (_fieldFixed.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldFixed, PropertyId.TrayFeeder_Fixed, this);
                            _fieldFixed = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        /// <value>
        /// OffsetX
        /// </value>
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double OffsetX
        {
            get { return _fieldOffsetX; }
            set
            {
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
                            RollbackManager.Set(_fieldOffsetX, PropertyId.TrayFeeder_OffsetX, this);
                            _fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        /// <value>
        /// OffsetY
        /// </value>
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double OffsetY
        {
            get { return _fieldOffsetY; }
            set
            {
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
                            RollbackManager.Set(_fieldOffsetY, PropertyId.TrayFeeder_OffsetY, this);
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Additional carrier offset in X direction
        /// </summary>
        /// <value>
        /// CarrierOffsetX
        /// </value>
        [Documentation("Additional carrier offset in X direction")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double CarrierOffsetX
        {
            get { return _fieldCarrierOffsetX; }
            set
            {
                if (_fieldCarrierOffsetX.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_CarrierOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
                            RollbackManager.Set(_fieldCarrierOffsetX, PropertyId.TrayFeeder_CarrierOffsetX, this);
                            _fieldCarrierOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayFeeder:double CarrierOffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Offset Z vector relative to the parent object.
        /// </summary>
        /// <value>
        /// OffsetZ
        /// </value>
        [Documentation("Offset Z vector relative to the parent object.")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double OffsetZ
        {
            get { return _fieldOffsetZ; }
            set
            {
                if (_fieldOffsetZ.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
                            RollbackManager.Set(_fieldOffsetZ, PropertyId.TrayFeeder_OffsetZ, this);
                            _fieldOffsetZ = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Additional carrier offset in Y direction
        /// </summary>
        /// <value>
        /// CarrierOffsetY
        /// </value>
        [Documentation("Additional carrier offset in Y direction")]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double CarrierOffsetY
        {
            get { return _fieldCarrierOffsetY; }
            set
            {
                if (_fieldCarrierOffsetY.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_CarrierOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
                            RollbackManager.Set(_fieldCarrierOffsetY, PropertyId.TrayFeeder_CarrierOffsetY, this);
                            _fieldCarrierOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayFeeder:double CarrierOffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </summary>
        /// <value>
        /// Species
        /// </value>
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [System.ComponentModel.DefaultValue(FeederSpecies.Tray)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public FeederSpecies Species
        {
            get { return _fieldSpecies; }
        }

        /// <summary>
        /// Synonym for type.
        /// </summary>
        /// <value>
        /// TrayFeederType
        /// </value>
        [Model(false)]
        public Objects.TrayFeederType TrayFeederType
        {
            get { return Type; }
            set { Type = value; }
        }

        /// <summary>
        /// Reference object containing tray type specific information.  Only has meaning if Species is a kind of TRAY.  Never null.
        /// </summary>
        /// <value>
        /// Type
        /// </value>
        [Model(true)]
        public Objects.TrayFeederType Type
        {
            get
            {
                try
                {
                    if (_fieldType == null && _fieldTypeId.IsLoaded) { _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Objects.TrayFeederType>(SessionInstance, _fieldTypeId); }
                    return _fieldType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TrayFeeder:ProxyBiz.TrayFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Nothing is sent if the value equals the resolved current type, or if there is no
                // type and null is being set. If the type is set but not yet resolved (_fieldType
                // null, coupler loaded), even an equal value goes to the server.
                if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
                {
                    return;
                }
                // The new type must come from this feeder's session. A null value is passed to
                // this check as it is.
                ValidateObjectSessionInstances(value);

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            if (value != null)
                            {
                                // A non-null type is sent by reference OID. Null goes through a
                                // separate call, and the coupler is reset to OID 0.
                                GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                // The previous resolved object, possibly null, is recorded for
                                // undo, not the previous OID.
                                RollbackManager.Set(_fieldType, PropertyId.TrayFeeder_Type, this);
                                _fieldType = value;
                            }
                            else
                            {
                                GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                _fieldTypeId.SetOID(0, SessionInstance);
                                RollbackManager.Set(_fieldType, PropertyId.TrayFeeder_Type, this);
                                _fieldType = null;
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayFeeder:ProxyBiz.TrayFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        #endregion

        #region Interfaces.IFeeder Members

        #region Methods
        public bool AddTrayReserve( TrayReserve pReserve, int lLevel, bool bFitReserve )
        {
            try
            {                                
                // A null reserve is sent as a null OID. The server decides what that means.
                Nullable<Int64> _pReserveOID = pReserve == null ? default(Nullable<Int64>) : new Nullable<Int64>(pReserve.OID_Long);
                Int32 _lLevel = lLevel;
                Boolean _bFitReserve = bFitReserve;
                
                Boolean _result = default(Boolean);
                Boolean _returnValue = default(Boolean);
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            _returnValue = GetChannel().AddTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, _pReserveOID, _lLevel, _bFitReserve);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                    }
                    // If every attempt failed on communication, _returnValue is still false, and
                    // that false is committed and returned.
                    _result = _returnValue;
                    transaction.Commit();
                }
                // The hook runs only after commit, and it reloads this object. A reload failure is
                // logged and rethrown by the outer catch even though the server change is already
                // committed.
                OnAddTrayReserveBusinessRuleCheck(ref _result, pReserve, lLevel, bFitReserve);
                return _result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.AddTrayReserve(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public bool RemoveTrayReserve( TrayReserve pReserve )
        {
            try
            {                                
                Nullable<Int64> _pReserveOID = pReserve == null ? default(Nullable<Int64>) : new Nullable<Int64>(pReserve.OID_Long);
                
                Boolean _result = default(Boolean);
                Boolean _returnValue = default(Boolean);
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            _returnValue = GetChannel().RemoveTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, _pReserveOID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                    }
                    _result = _returnValue;
                    transaction.Commit();
                }
                OnRemoveTrayReserveBusinessRuleCheck(ref _result, pReserve);
                return _result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.RemoveTrayReserve(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public bool RemoveTrayReserveFromLevelIndex( int lIndex, int lLevel )
        {
            try
            {                                
                Int32 _lIndex = lIndex;
                Int32 _lLevel = lLevel;
                
                Boolean _result = default(Boolean);
                Boolean _returnValue = default(Boolean);
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            _returnValue = GetChannel().RemoveTrayReserveFromLevelIndex_Long(OID_Long, ParentId_Long, ServerObjectId, _lIndex, _lLevel);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                    }
                    _result = _returnValue;
                    transaction.Commit();
                }
                OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(ref _result, lIndex, lLevel);
                return _result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.RemoveTrayReserveFromLevelIndex(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public bool AssignComponent( int lLevel, TrayReserve pReserve, Component pComponent )
        {
            try
            {                                
                Int32 _lLevel = lLevel;
                Nullable<Int64> _pReserveOID = pReserve == null ? default(Nullable<Int64>) : new Nullable<Int64>(pReserve.OID_Long);
                Nullable<Int64> _pComponentOID = pComponent == null ? default(Nullable<Int64>) : new Nullable<Int64>(pComponent.OID_Long);
                
                Boolean _result = default(Boolean);
                Boolean _returnValue = default(Boolean);
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            _returnValue = GetChannel().AssignComponent_Long(OID_Long, ParentId_Long, ServerObjectId, _lLevel, _pReserveOID, _pComponentOID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                    }
                    _result = _returnValue;
                    transaction.Commit();
                }
                OnAssignComponentBusinessRuleCheck(ref _result, lLevel, pReserve, pComponent);
                return _result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.AssignComponent(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public void GetOffset( out double pdX, out double pdY, out double pdZ )
        {
            try
            {
                Double _pdX = default(Double);
                Double _pdY = default(Double);
                Double _pdZ = default(Double);
                // The out parameters are set first so the method can compile and still return
                // zeros if all retries fail.
                pdX = default(Double);
                pdY = default(Double);
                pdZ = default(Double);
                for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // The server is down, we need to wait for it to come online
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out _pdX, out _pdY, out _pdZ);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                }
                // If no attempt succeeded, the caller gets (0, 0, 0) rather than an exception.
                pdX = (Double)_pdX;
                pdY = (Double)_pdY;
                pdZ = (Double)_pdZ;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public void SetOffset( double dX, double dY, double dZ )
        {
            try
            {                                
                Double _dX = dX;
                Double _dY = dY;
                Double _dZ = dZ;
                
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, _dX, _dY, _dZ);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                    }
                    transaction.Commit();
                }
                // The local offset fields are updated only here, after commit, and not from the
                // server's answer.
                OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public void SetAllFixed(  )
        {
            try
            {
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().SetAllFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                    }
                    transaction.Commit();
                }
                OnSetAllFixedBusinessRuleCheck();
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public void PutFeederType( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType )
        {
            try
            {                                
                // Input that is null, or that is not an ObjectBase, throws NullReferenceException
                // here, before any server call.
                Int64 _pFeederTypeOID = (pFeederType as Architecture.BaseClasses.ObjectBase).OID_Long;
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().PutFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, _pFeederTypeOID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                    }
                    transaction.Commit();
                }
                OnPutFeederTypeBusinessRuleCheck(pFeederType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public void CopyComponents( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder )
        {
            try
            {                                
                // Same rule as PutFeederType: the source feeder must be a non-null ObjectBase.
                Int64 _sourceFeederOID = (sourceFeeder as Architecture.BaseClasses.ObjectBase).OID_Long;
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().CopyComponents_Long(OID_Long, ParentId_Long, ServerObjectId, _sourceFeederOID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                    }
                    transaction.Commit();
                }
                OnCopyComponentsBusinessRuleCheck(sourceFeeder);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public int GetLevel( CarrierType carrierType )
        {
            try
            {                                
                Nullable<Int64> _carrierTypeOID = carrierType == null ? default(Nullable<Int64>) : new Nullable<Int64>(carrierType.OID_Long);
                
                Int32 _returnValue = default(Int32);
                for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // The server is down, we need to wait for it to come online
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // This query runs without a transaction because it changes nothing. If all
                        // retries fail it returns 0.
                        _returnValue = GetChannel().GetLevel_Long(OID_Long, ParentId_Long, ServerObjectId, _carrierTypeOID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                }
                return _returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.GetLevel(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public int GetLevel( Carrier carrier )
        {
            try
            {                                
                Nullable<Int64> _carrierOID = carrier == null ? default(Nullable<Int64>) : new Nullable<Int64>(carrier.OID_Long);
                
                Int32 _returnValue = default(Int32);
                for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // The server is down, we need to wait for it to come online
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // The overload that takes a carrier maps to the server's GetLevel2
                        // operation.
                        _returnValue = GetChannel().GetLevel2_Long(OID_Long, ParentId_Long, ServerObjectId, _carrierOID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                }
                return _returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.GetLevel2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public bool MoveTrayToLevel( TrayReserve trayReserve, int nToLevel )
        {
            try
            {                                
                Nullable<Int64> _trayReserveOID = trayReserve == null ? default(Nullable<Int64>) : new Nullable<Int64>(trayReserve.OID_Long);
                Int32 _nToLevel = nToLevel;
                
                Boolean _result = default(Boolean);
                Boolean _returnValue = default(Boolean);
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            _returnValue = GetChannel().MoveTrayToLevel_Long(OID_Long, ParentId_Long, ServerObjectId, _trayReserveOID, _nToLevel);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                    }
                    _result = _returnValue;
                    transaction.Commit();
                }
                OnMoveTrayToLevelBusinessRuleCheck(ref _result, trayReserve, nToLevel);
                return _result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.MoveTrayToLevel(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public bool AddTrayReserve( TrayReserveType trayReserveType, int nLevel, bool bFitReserve )
        {
            try
            {                                
                Nullable<Int64> _trayReserveTypeOID = trayReserveType == null ? default(Nullable<Int64>) : new Nullable<Int64>(trayReserveType.OID_Long);
                Int32 _nLevel = nLevel;
                Boolean _bFitReserve = bFitReserve;
                
                Boolean _result = default(Boolean);
                Boolean _returnValue = default(Boolean);
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // The server is down, we need to wait for it to come online
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            _returnValue = GetChannel().AddTrayReserve2_Long(OID_Long, ParentId_Long, ServerObjectId, _trayReserveTypeOID, _nLevel, _bFitReserve);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                    }
                    _result = _returnValue;
                    transaction.Commit();
                }
                OnAddTrayReserve2BusinessRuleCheck(ref _result, trayReserveType, nLevel, bFitReserve);
                return _result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.AddTrayReserve2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
        #endregion
        #region Interfaces.IProxy Members

        protected override void OnUpdatedAssociation()
        {
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    // The server is down, we need to wait for it to come online
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                    // The association id is sent as its integer value.
                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TrayFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        private Contracts.Service.Business.Objects.ITrayFeeder GetChannel()
        {
            return
               SessionManager.GetChannel<Contracts.Service.Business.Objects.ITrayFeeder>("ITrayFeeder", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Exposes the typed channel for code that works with IProxy in general.
            return GetChannel();
        }
        #endregion

        #region Notifications

        /// <summary>
        /// Process a create notification for this object.
        /// </summary>
        /// <param name="notificationCreate">NotificationCreateSubObject.</param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            // Only the carrier association is handled here. Creates for any other association go
            // to the custom hook.
            switch (aid)
            {
                case AssociationId.TrayFeeder_m_spCarriers:
                    _fieldCarriers.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Process a delete notification for this object.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Oid of the object to be deleted.</param>
        /// <returns>Returns true if the object was found and processing should stop.</returns>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // True means the carrier list owned the deleted object, and the search stops here.
            if (_fieldCarriers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process an update notification for this object.
        /// </summary>
        /// <param name="notificationUpdate">Notification object.</param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {

            foreach (var m_PacketData in notificationUpdate.Packets)
            {
                int nVersion = m_PacketData.Version;
                // Each packet names one property. Versioned setters decide whether a packet is
                // newer than the current value, so out-of-order notifications do not overwrite
                // newer data.
                switch ((PropertyId)m_PacketData.PropertyId_Int)
                {
                    case PropertyId.TrayFeeder_StartTrack:
                        {
                            SetVersionAndUpdate(PropertyId.TrayFeeder_StartTrack, nVersion, ref _fieldStartTrack, (Int32)m_PacketData.NewValue); 
                            break;
                        }
                    case PropertyId.TrayFeeder_Fixed:
                        {
                            SetVersionAndUpdate(PropertyId.TrayFeeder_Fixed, nVersion, ref _fieldFixed, (Boolean)m_PacketData.NewValue); 
                            break;
                        }
                    case PropertyId.TrayFeeder_OffsetX:
                        {
                            SetVersionAndUpdate(PropertyId.TrayFeeder_OffsetX, nVersion, ref _fieldOffsetX, (Double)m_PacketData.NewValue); 
                            break;
                        }
                    case PropertyId.TrayFeeder_OffsetY:
                        {
                            SetVersionAndUpdate(PropertyId.TrayFeeder_OffsetY, nVersion, ref _fieldOffsetY, (Double)m_PacketData.NewValue); 
                            break;
                        }
                    case PropertyId.TrayFeeder_CarrierOffsetX:
                        {
                            SetVersionAndUpdate(PropertyId.TrayFeeder_CarrierOffsetX, nVersion, ref _fieldCarrierOffsetX, (Double)m_PacketData.NewValue); 
                            break;
                        }
                    case PropertyId.TrayFeeder_OffsetZ:
                        {
                            SetVersionAndUpdate(PropertyId.TrayFeeder_OffsetZ, nVersion, ref _fieldOffsetZ, (Double)m_PacketData.NewValue); 
                            break;
                        }
                    case PropertyId.TrayFeeder_CarrierOffsetY:
                        {
                            SetVersionAndUpdate(PropertyId.TrayFeeder_CarrierOffsetY, nVersion, ref _fieldCarrierOffsetY, (Double)m_PacketData.NewValue); 
                            break;
                        }
                    case PropertyId.TrayFeeder_Species:
                        {
                            SetVersionAndUpdate(PropertyId.TrayFeeder_Species, nVersion, ref _fieldSpecies, (FeederSpecies)m_PacketData.NewValue); 
                            break;
                        }
                    case PropertyId.TrayFeeder_Type:
                        {
                            // A type change carries only an OID. Both the coupler and the cached
                            // object are updated through the reference variant.
                            SetVersionAndUpdateReference(PropertyId.TrayFeeder_Type, nVersion, ref _fieldType, _fieldTypeId, (Int64)m_PacketData.NewValue);
                            break;
                        }
                    default:
                        OnCustomProcessUpdateNotification(m_PacketData);
                        break;
                }
            }
        }

        #endregion

        #region Parent/Child retrieval methods

        /// <summary>
        /// FindObject is a method used by the Composite pattern to find
        /// an Object by Oid.
        /// </summary>
        /// <param name="nOid">int</param>
        /// <returns>An Object instance.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The int overload widens to long, so results are the same for every int OID.
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// FindObject is a method used by the Composite pattern to find
        /// an Object by Oid.
        /// </summary>
        /// <param name="nOid">long</param>
        /// <returns>An Object instance.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("TrayFeeder[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TrayFeeder[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return result;
        }

        /// <summary>
        /// FindObjectDeep is a method used by the Composite pattern to walk the 
        /// Object hierarchy looking for the Object that matches a particular Oid.
        /// </summary>
        /// <param name="nOid">int</param>
        /// <returns>An Object instance.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// FindObjectDeep is a method used by the Composite pattern to walk the 
        /// Object hierarchy looking for the Object that matches a particular Oid.
        /// </summary>
        /// <param name="nOid">long</param>
        /// <returns>An Object instance.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("TrayFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TrayFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return result;
        }

        /// <summary>
        /// GetChildServerObjects is a method used by the Composite pattern to build a list of all
        /// ServerObjects that are children (directly and indirectly) of this collection.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">bool If True, then unloaded static objects will be skipped.</param>
        /// <param name="nHierarchyLevel">int The hierarchy level, used for development purposes.</param>
        /// <param name="dictServerObjects">Dictionary The map of child ServerObjects that have been
        /// found so far.  When done processing should include all children ServerObjects in addition
        /// to object itself if applicable.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before logging because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("TrayFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// GetAllChildSubObjects is a method used by the Composite pattern to build a list of all
        /// SubObjects that are children (directly and indirectly) of this collection.
        /// </summary>
        /// <param name="childObjects">List The map of child SubObjects that have been
        /// found so far.  When done processing should include all children SubObjects in addition
        /// to object itself if applicable.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// FindServerObject is an overloaded method used by the Composite pattern to find
        /// ServerObject by its OID
        /// </summary>
        /// <param name="nServerObjectId">int.</param>
        /// <returns>An Object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// FindServerObject is an overloaded method used by the Composite pattern to find
        /// ServerObject by its OID
        /// </summary>
        /// <param name="nServerObjectId">long.</param>
        /// <returns>An Object or null.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("TrayFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TrayFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return result;

        }
        #endregion

        #region Interfaces.IReferences Members

        /// <summary>
        /// This method helps determine reference object/collection cascade
        /// delete possibilities.
        /// </summary>
        /// <returns>bool If true, then the object, which would be
        /// deleted from a collection, is currently being referenced in 
        /// the current objects hierarchy (the hierarchy of which it is a part)
        /// and the delete is terminated.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// This method helps determine reference object/collection cascade
        /// delete possibilities.
        /// </summary>
        /// <returns>bool If true, then the object, which would be
        /// deleted from a collection, is currently being referenced in 
        /// the current objects hierarchy (the hierarchy of which it is a part)
        /// and the delete is terminated.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("TrayFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
            return result;
        }
        #endregion

        #region Interfaces.IUndo Members

        void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is handled.
            UndoProperty undoProperty = operation[0];
            PropertyId pid = undoProperty.Id;
            object value = undoProperty.Value;

            switch (pid)
            {
                case PropertyId.TrayFeeder_StartTrack:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "" +
                                 "] Value ] [" + _fieldStartTrack + "] Orig Value = [" + value + "].", "Undo");
                    // Current and stored values are swapped, and the current value is written back
                    // at the end. Running the same operation again therefore redoes the change.
                    var undoValue = _fieldStartTrack;
                    _fieldStartTrack = (Int32)value;
                    value = undoValue;
                    break;
                }
                case PropertyId.TrayFeeder_Fixed:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "" +
                                 "] Value ] [" + _fieldFixed + "] Orig Value = [" + value + "].", "Undo");
                    var undoValue = _fieldFixed;
                    _fieldFixed = (Boolean)value;
                    value = undoValue;
                    break;
                }
                case PropertyId.TrayFeeder_OffsetX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "" +
                                 "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
                    var undoValue = _fieldOffsetX;
                    _fieldOffsetX = (Double)value;
                    value = undoValue;
                    break;
                }
                case PropertyId.TrayFeeder_OffsetY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "" +
                                 "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
                    var undoValue = _fieldOffsetY;
                    _fieldOffsetY = (Double)value;
                    value = undoValue;
                    break;
                }
                case PropertyId.TrayFeeder_CarrierOffsetX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "" +
                                 "] Value ] [" + _fieldCarrierOffsetX + "] Orig Value = [" + value + "].", "Undo");
                    var undoValue = _fieldCarrierOffsetX;
                    _fieldCarrierOffsetX = (Double)value;
                    value = undoValue;
                    break;
                }
                case PropertyId.TrayFeeder_OffsetZ:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "" +
                                 "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + value + "].", "Undo");
                    var undoValue = _fieldOffsetZ;
                    _fieldOffsetZ = (Double)value;
                    value = undoValue;
                    break;
                }
                case PropertyId.TrayFeeder_CarrierOffsetY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "" +
                                 "] Value ] [" + _fieldCarrierOffsetY + "] Orig Value = [" + value + "].", "Undo");
                    var undoValue = _fieldCarrierOffsetY;
                    _fieldCarrierOffsetY = (Double)value;
                    value = undoValue;
                    break;
                }
                case PropertyId.TrayFeeder_Type:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "" +
                                 "] Value ] [" + _fieldType + "] Orig Value = [" + value + "].", "Undo");
                    var undoValue = _fieldType;
                    _fieldType = (TrayFeederType)value;
                    // The coupler follows the restored object. Undoing to null resets the type OID
                    // to 0.
                    if (_fieldType != null)
                    {
                        _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldTypeId.SetOID(0, SessionInstance); 
                    }
                    value = undoValue;
                    break;
                }
                default:
                    value = OnCustomUndo(pid, value);
                    break;
            }
            // Writes back the value replaced by this undo, so the operation can be applied again
            // in reverse.
            undoProperty.Value = value;
        }
        #endregion

        #region Interfaces.InternalIObject Members

        /// <summary>
        /// InternalFindObject is a method used by the Composite pattern to find
        /// an Object by Oid.
        /// </summary>
        /// <param name="nOid">int The Oid.</param>
        /// <returns>An Object instance.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// InternalFindObject is a method used by the Composite pattern to find
        /// an Object by Oid.
        /// </summary>
        /// <param name="nOid">long The Oid.</param>
        /// <returns>An Object instance.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                IObject result;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldCarriers != null)
                {
                    // The carrier list has its own OID and can be the match itself, before its
                    // items are searched.
                    if (_fieldCarriers.OID_Long == nOid) return _fieldCarriers;
                    
                    result = ((InternalIObject)_fieldCarriers).InternalFindObject(nOid);
                    if (result != null) return result;
                }
                
                result = OnInternalFindObject(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// InternalFindObjectDeep is a method used by the Composite pattern to walk the 
        /// Object hierarchy looking for the Object that matches a particular Oid.
        /// </summary>
        /// <param name="nOid">int The Oid.</param>
        /// <returns>An Object instance.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// InternalFindObjectDeep is a method used by the Composite pattern to walk the 
        /// Object hierarchy looking for the Object that matches a particular Oid.
        /// </summary>
        /// <param name="nOid">long The Oid.</param>
        /// <returns>An Object instance.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject result;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldCarriers != null)
                {
                    if (_fieldCarriers.OID_Long == nOid) return _fieldCarriers;
                    result = ((InternalIObject)_fieldCarriers).InternalFindObjectDeep(nOid);
                    if (result != null) return result;
                }
                // A deep search resolves the type from its OID if needed, so calling it can create
                // or fetch the type object.
                if (_fieldType == null && _fieldTypeId.IsLoaded) { _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Objects.TrayFeederType>(SessionInstance, _fieldTypeId); }
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid) return _fieldType;
                    result = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (result != null) return result;
                }
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// InternalGetChildServerObjects is a method used by the Composite pattern 
        /// to build a list of all ServerObjects that are children (both directly 
        /// and indirectly) in this hierarchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">bool If True, then unloaded static objects will be skipped.</param>
        /// <param name="nHierarchyLevel">int The hierarchy level, used for development purposes.</param>
        /// <param name="dictServerObjects">Dictionary The map of child ServerObjects that have been
        /// found so far.  When done processing, this parameter should include all child ServerObjects</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Raised before descending, so children report one level deeper than this feeder.
                nHierarchyLevel++;
                
                // Resource collections and types are skipped, so shared resource objects are not
                // listed as children of this feeder.
                if (_fieldCarriers != null && !_fieldCarriers.IsResourceObject)
                {
                    ((InternalIObject)_fieldCarriers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldType != null && !_fieldType.IsResourceObject)
                {
                    ((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// InternalGetChildSubObjects is a method used by the Composite pattern 
        /// to build a list of all SubObjects that are children (both directly 
        /// and indirectly) in this hierarchy.
        /// </summary>
        /// <param name="childObjects">List The map of child SubObjects that have been
        /// found so far.  When done processing, this parameter should include all child SubObjects</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This feeder is added before its children, so the list is in parent-first order.
                childObjects.Add(this);
                if (_fieldCarriers != null && !_fieldCarriers.IsResourceObject && !_fieldCarriers.IsNamedObject)
                {
                    ((InternalIObject)_fieldCarriers).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldType != null && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject)
                {
                    ((InternalIObject)_fieldType).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// InternalFindServerObject is an overloaded method used by the Composite pattern to find
        /// ServerObject by its OID
        /// </summary>
        /// <param name="nServerObjectId">int.</param>
        /// <returns>An Object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// InternalFindServerObject is an overloaded method used by the Composite pattern to find
        /// ServerObject by its OID
        /// </summary>
        /// <param name="nServerObjectId">long.</param>
        /// <returns>An Object or null.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject result = null;
                if (_fieldCarriers != null)
                {
                    result = ((InternalIObject)_fieldCarriers).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                // The type is matched by the coupler's OID without needing it resolved. It is
                // created on demand only when it matches.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Objects.TrayFeederType>(SessionInstance, _fieldTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// InternalIsReferencedInHierarchy is a method used by the Composite pattern 
        /// to find out if an Object has already been referenced in this hierarchy of
        /// logical Objects.
        /// </summary>
        /// <returns>bool If true, then the object, which would be
        /// deleted from a collection, is currently being referenced in 
        /// the current objects hierarchy (the hierarchy of which it is a part)
        /// and the delete is terminated.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// InternalIsReferencedInHierarchy is a method used by the Composite pattern 
        /// to find out if an Object has already been referenced in this hierarchy of
        /// logical Objects.
        /// </summary>
        /// <returns>bool If true, then the object, which would be
        /// deleted from a collection, is currently being referenced in 
        /// the current objects hierarchy (the hierarchy of which it is a part)
        /// and the delete is terminated.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldCarriers != null)
                {
                    if(_fieldCarriers.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldCarriers).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                // Only an already resolved type is checked. A type known only by its coupler OID
                // is not resolved here.
                if (_fieldType != null)
                {
                    if(_fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
