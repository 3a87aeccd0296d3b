/*
 * Client-side proxy for one conveyor-system object held by a remote service. It keeps local copies
 * of three enum settings, two speeds and three object references, and mirrors every change through
 * a ServiceModel channel. Each server call runs in the same loop: it waits while the session marks
 * the service down, retries communication and socket failures through ReliableChannelHelper, and
 * logs and rethrows anything else. Setters call the server first, then record the old value for
 * Undo, then update the field, all inside a TransactionScope. References are stored as an OID and
 * resolved lazily. Update notifications and Undo change only local fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Sockets;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ProxyAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a station conveyor system
    /// </summary>
    [Serializable()]
    public sealed class StationConveyorSystem : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        // ---------------------------------- Store local instance for faster performance if possible
        private ProxyBizTypes.FixedConveyorRailOrientation _fieldFixedRailOrientation          = ProxyBizTypes.FixedConveyorRailOrientation.Right;
        /// <summary>
        /// Together with the orientation default above, these initial values match the DefaultValue
        /// attributes on the properties. They stay in effect until LoadData or an update
        /// notification overwrites them. The aid-only internal constructor never calls LoadData, so
        /// such an instance keeps them.
        /// </summary>
        private ProxyBizTypes.ConveyorWideness             _fieldConveyorWideness              = ProxyBizTypes.ConveyorWideness.Position_230_0;
        /// <summary>
        /// Single is the mode an instance reports until a contract or notification says otherwise.
        /// </summary>
        private ProxyBizTypes.ConveyorMode                 _fieldConveyorMode                  = ProxyBizTypes.ConveyorMode.Single;
        /// <summary>
        /// Each reference is kept as a pair: a readonly Coupler holding the target's OID, and a
        /// nullable field caching the resolved instance. LoadData sets the Coupler and clears the
        /// cache, and the getter refills the cache from the object cache or the server on first
        /// access.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler         _fieldInputConveyorExtensionId      = new ProxyArch.Objects.Coupler();
        /// <summary>
        /// Null means either not resolved yet or no target; the getter tells the two apart through
        /// the Coupler and a server call.
        /// </summary>
        private ProxyBiz.ConveyorExtension                 _fieldInputConveyorExtension        = null;
        /// <summary>
        /// Same OID-plus-cache pairing as the input extension, handled by the same getter and
        /// setter pattern.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler         _fieldOutputConveyorExtensionId     = new ProxyArch.Objects.Coupler();
        private ProxyBiz.ConveyorExtension                 _fieldOutputConveyorExtension       = null;
        /// <summary>
        /// Speeds are kept in mm/s. They are replaced by LoadData, by the setter after a successful
        /// server call, by update notifications and by Undo.
        /// </summary>
        private double                                     _fieldInputConveyorSpeed            = 0;
        private double                                     _fieldOutputConveyorSpeed           = 0;
        /// <summary>
        /// The static conveyor system reference uses the same Coupler and cache scheme as the two
        /// extensions.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler         _fieldStaticStationConveyorSystemId = new ProxyArch.Objects.Coupler();
        private ProxyBiz.StaticStationConveyorSystem       _fieldStaticStationConveyorSystem   = null;

        /// <summary>
        /// Constructor.
        /// <param name="objFixedRailOrientation">Determines the orientation of the fixed rail in a station. (normally set equal for the whole line). The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.</param>
        /// <param name="objConveyorWideness">Determines the wideness setting for a conveyor system. (normally set equal for the whole line).The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.</param>
        /// <param name="objConveyorMode">Determines the settings for the conveyor mode, the mode in which the conveyor system is operated.The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.</param>
        /// <param name="objInputConveyorExtension">References the configured InputConveyorExtension (in case it exists)</param>
        /// <param name="objOutputConveyorExtension">References the configured OutputConveyorExtension (in case it exists)</param>
        /// <param name="dInputConveyorSpeed">Speed of the input conveyor in [mm/s]</param>
        /// <param name="dOutputConveyorSpeed">Speed of the output conveyor in [mm/s]</param>
        /// <param name="objStaticStationConveyorSystem">Reference to the configured conveyor system in the station. This has to be changed for dual or single conveyor system types.</param>
        ///</summary>
        /// <remarks>
        /// <para>
        /// This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystem(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </para>
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationConveyorSystem(System.Nullable<ProxyBizTypes.FixedConveyorRailOrientation> objFixedRailOrientation, System.Nullable<ProxyBizTypes.ConveyorWideness> objConveyorWideness, System.Nullable<ProxyBizTypes.ConveyorMode> objConveyorMode, ProxyBiz.ConveyorExtension objInputConveyorExtension, ProxyBiz.ConveyorExtension objOutputConveyorExtension, System.Nullable<double> dInputConveyorSpeed, System.Nullable<double> dOutputConveyorSpeed, ProxyBiz.StaticStationConveyorSystem objStaticStationConveyorSystem)
        {
            // The check avoids building the message when debug logging is off. The text is a fixed
            // string that names the arguments, so their values do not appear in the log.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem((DataContractBizTypes.FixedConveyorRailOrientation)(int)objFixedRailOrientation,(DataContractBizTypes.ConveyorWideness)(int)objConveyorWideness,(DataContractBizTypes.ConveyorMode)(int)objConveyorMode,objInputConveyorExtension==null?0:objInputConveyorExtension.OID,objOutputConveyorExtension==null?0:objOutputConveyorExtension.OID,dInputConveyorSpeed,dOutputConveyorSpeed,objStaticStationConveyorSystem==null?0:objStaticStationConveyorSystem.OID)");
            }

            // Creation belongs to one TransactionScope. Commit is reached only after the retry
            // loop ends, and an exception that escapes the loop leaves the using block without
            // committing.
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // The loop header has no increment. retryCount only advances through the ref
                // parameter of the ReliableChannelHelper calls, so a success breaks out, and a
                // failing connection ends the loop once the helpers raise the count to
                // MaxNumberOfRetryAttempts.
                for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // When the session marks the service as down and is not initializing, no
                        // call is attempted. A liveness check runs instead, and continue repeats
                        // the test, which is how the loop waits for the service to come back.
                        if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }

                        // The contract starts with whatever its type initializes. Only arguments
                        // that carry a value overwrite a field, so passing null for any argument
                        // leaves that field at its contract default.
                        DataContractBiz.StationConveyorSystem dataToLoad = new DataContractBiz.StationConveyorSystem();
                        #region Set Construction Information

                        if (objFixedRailOrientation.HasValue) 
                        {
                            // Enums travel as their integer values. LoadData and
                            // ProcessUpdateNotification cast them back the same way.
                            dataToLoad.FixedRailOrientation_Int = (int)objFixedRailOrientation;
                        }
                        if (objConveyorWideness.HasValue) 
                        {
                            dataToLoad.ConveyorWideness_Int = (int)objConveyorWideness;
                        }
                        if (objConveyorMode.HasValue) 
                        {
                            dataToLoad.ConveyorMode_Int = (int)objConveyorMode;
                        }
                        if (objInputConveyorExtension != null) 
                        {
                            // References are sent only by OID. A null extension leaves the field
                            // unset instead of sending an id.
                            dataToLoad.InputConveyorExtension = objInputConveyorExtension.OID;
                        }
                        if (objOutputConveyorExtension != null) 
                        {
                            dataToLoad.OutputConveyorExtension = objOutputConveyorExtension.OID;
                        }
                        if (dInputConveyorSpeed.HasValue) 
                        {
                            // Speeds are copied as given, with no range check at this point.
                            dataToLoad.InputConveyorSpeed = dInputConveyorSpeed.Value;
                        }
                        if (dOutputConveyorSpeed.HasValue) 
                        {
                            dataToLoad.OutputConveyorSpeed = dOutputConveyorSpeed.Value;
                        }
                        if (objStaticStationConveyorSystem != null) 
                        {
                            dataToLoad.StaticStationConveyorSystem = objStaticStationConveyorSystem.OID;
                        }

                        #endregion

                        // The server creates the object from the initial data and returns a filled
                        // contract, which LoadData turns into this instance's OID and field
                        // values. This call sits inside the try, so a connection lost during
                        // creation leads to a retry.
                        this.LoadData(GetChannel().CreateWithInitialData(dataToLoad));
                        // A successful round trip marks the service as alive, so later calls in
                        // this session skip the liveness branch.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        // Connection failures go to the helper, which can advance retryCount
                        // through its ref parameter; the loop then tries again.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged with the constructor's signature and
                        // rethrown unchanged. It ends the loop at once and bypasses tran.Commit.
                        Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem(ProxyBizTypes.FixedConveyorRailOrientation? objFixedRailOrientation,ProxyBizTypes.ConveyorWideness? objConveyorWideness,ProxyBizTypes.ConveyorMode? objConveyorMode,ProxyBiz.ConveyorExtension objInputConveyorExtension,ProxyBiz.ConveyorExtension objOutputConveyorExtension,double? dInputConveyorSpeed,double? dOutputConveyorSpeed,ProxyBiz.StaticStationConveyorSystem objStaticStationConveyorSystem): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Reached after a successful create, or after the helpers have used up the retry
                // budget.
                tran.Commit();
            }
        }

        /// <summary>
        /// Constructor.
        /// <param name="objFixedRailOrientation">Determines the orientation of the fixed rail in a station. (normally set equal for the whole line). The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.</param>
        /// <param name="objConveyorWideness">Determines the wideness setting for a conveyor system. (normally set equal for the whole line).The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.</param>
        /// <param name="objConveyorMode">Determines the settings for the conveyor mode, the mode in which the conveyor system is operated.The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.</param>
        /// <param name="objInputConveyorExtension">References the configured InputConveyorExtension (in case it exists)</param>
        /// <param name="objOutputConveyorExtension">References the configured OutputConveyorExtension (in case it exists)</param>
        /// <param name="dInputConveyorSpeed">Speed of the input conveyor in [mm/s]</param>
        /// <param name="dOutputConveyorSpeed">Speed of the output conveyor in [mm/s]</param>
        /// <param name="objStaticStationConveyorSystem">Reference to the configured conveyor system in the station. This has to be changed for dual or single conveyor system types.</param>
        /// <param name="session">Session object to use</param>
        ///</summary>
        public StationConveyorSystem(System.Nullable<ProxyBizTypes.FixedConveyorRailOrientation> objFixedRailOrientation, System.Nullable<ProxyBizTypes.ConveyorWideness> objConveyorWideness, System.Nullable<ProxyBizTypes.ConveyorMode> objConveyorMode, ProxyBiz.ConveyorExtension objInputConveyorExtension, ProxyBiz.ConveyorExtension objOutputConveyorExtension, System.Nullable<double> dInputConveyorSpeed, System.Nullable<double> dOutputConveyorSpeed, ProxyBiz.StaticStationConveyorSystem objStaticStationConveyorSystem, ProxyArch.Objects.Session session) : base(session)
        {
            // Same sequence as the session-less overload, but SessionInstance here is the session
            // given to base(session), so each call below goes through that session's channel and
            // liveness state.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem((DataContractBizTypes.FixedConveyorRailOrientation)(int)objFixedRailOrientation,(DataContractBizTypes.ConveyorWideness)(int)objConveyorWideness,(DataContractBizTypes.ConveyorMode)(int)objConveyorMode,objInputConveyorExtension==null?0:objInputConveyorExtension.OID,objOutputConveyorExtension==null?0:objOutputConveyorExtension.OID,dInputConveyorSpeed,dOutputConveyorSpeed,objStaticStationConveyorSystem==null?0:objStaticStationConveyorSystem.OID)");
            }

            // The scope is opened on the given session, tying the creation to that session's
            // transaction.
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }

                        // The contract is rebuilt on every attempt, so a retry after a failed
                        // create sends the same values again from scratch.
                        DataContractBiz.StationConveyorSystem dataToLoad = new DataContractBiz.StationConveyorSystem();
                        #region Set Construction Information

                        if (objFixedRailOrientation.HasValue) 
                        {
                            dataToLoad.FixedRailOrientation_Int = (int)objFixedRailOrientation;
                        }
                        if (objConveyorWideness.HasValue) 
                        {
                            dataToLoad.ConveyorWideness_Int = (int)objConveyorWideness;
                        }
                        if (objConveyorMode.HasValue) 
                        {
                            dataToLoad.ConveyorMode_Int = (int)objConveyorMode;
                        }
                        if (objInputConveyorExtension != null) 
                        {
                            dataToLoad.InputConveyorExtension = objInputConveyorExtension.OID;
                        }
                        if (objOutputConveyorExtension != null) 
                        {
                            dataToLoad.OutputConveyorExtension = objOutputConveyorExtension.OID;
                        }
                        if (dInputConveyorSpeed.HasValue) 
                        {
                            dataToLoad.InputConveyorSpeed = dInputConveyorSpeed.Value;
                        }
                        if (dOutputConveyorSpeed.HasValue) 
                        {
                            dataToLoad.OutputConveyorSpeed = dOutputConveyorSpeed.Value;
                        }
                        if (objStaticStationConveyorSystem != null) 
                        {
                            dataToLoad.StaticStationConveyorSystem = objStaticStationConveyorSystem.OID;
                        }

                        #endregion

                        // LoadData assigns the server's OID and values from the returned contract;
                        // the arguments above only shaped the request.
                        this.LoadData(GetChannel().CreateWithInitialData(dataToLoad));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged with the session-aware signature so failures of the two overloads
                        // can be told apart in the log.
                        Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem(ProxyBizTypes.FixedConveyorRailOrientation? objFixedRailOrientation,ProxyBizTypes.ConveyorWideness? objConveyorWideness,ProxyBizTypes.ConveyorMode? objConveyorMode,ProxyBiz.ConveyorExtension objInputConveyorExtension,ProxyBiz.ConveyorExtension objOutputConveyorExtension,double? dInputConveyorSpeed,double? dOutputConveyorSpeed,ProxyBiz.StaticStationConveyorSystem objStaticStationConveyorSystem, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit runs on the scope of the passed session.
                tran.Commit();
            }
        }

        /// <summary>
        /// Convenience overload that takes the static conveyor system first. It only reorders the
        /// arguments and forwards to the session-aware constructor, so all creation logic lives
        /// there.
        /// </summary>
        public StationConveyorSystem(StaticStationConveyorSystem objStaticStationConveyorSystem, System.Nullable<ProxyBizTypes.FixedConveyorRailOrientation> objFixedRailOrientation, System.Nullable<ProxyBizTypes.ConveyorWideness> objConveyorWideness, System.Nullable<ProxyBizTypes.ConveyorMode> objConveyorMode, ProxyBiz.ConveyorExtension objInputConveyorExtension, ProxyBiz.ConveyorExtension objOutputConveyorExtension, System.Nullable<double> dInputConveyorSpeed, System.Nullable<double> dOutputConveyorSpeed, ProxyArch.Objects.Session session) : this(objFixedRailOrientation, objConveyorWideness, objConveyorMode, objInputConveyorExtension, objOutputConveyorExtension, dInputConveyorSpeed, dOutputConveyorSpeed, objStaticStationConveyorSystem, session) {}

        /// <summary>
        /// Same reordering as above, forwarding to the session-less constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationConveyorSystem(StaticStationConveyorSystem objStaticStationConveyorSystem, System.Nullable<ProxyBizTypes.FixedConveyorRailOrientation> objFixedRailOrientation, System.Nullable<ProxyBizTypes.ConveyorWideness> objConveyorWideness, System.Nullable<ProxyBizTypes.ConveyorMode> objConveyorMode, ProxyBiz.ConveyorExtension objInputConveyorExtension, ProxyBiz.ConveyorExtension objOutputConveyorExtension, System.Nullable<double> dInputConveyorSpeed, System.Nullable<double> dOutputConveyorSpeed) : this(objFixedRailOrientation, objConveyorWideness, objConveyorMode, objInputConveyorExtension, objOutputConveyorExtension, dInputConveyorSpeed, dOutputConveyorSpeed, objStaticStationConveyorSystem) {}

        /// <summary>
        /// This is called after deserialization has finished and initializes the Sessions on all children, sets their parents and
        /// adds them to the ObjectCache.
        /// </summary>
        /// <param name="sender"></param>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is assigned before anything else because the cache registration below
            // reads _session.
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects go back into the static cache here, as LoadData also does for
            // them.
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            // Parent links are restored last, after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationConveyorSystem(): base()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem()");
            }
            // Unlike the overloads with initial values, this creation runs without a
            // TransactionScope and leaves with return, so nothing follows the loop.
            for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        continue;
                    }
                    // Create takes no arguments. The returned contract supplies the OID and all
                    // field values that LoadData copies.
                    this.LoadData(GetChannel().Create());
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                }
                catch (SocketException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Session-aware form of the empty constructor, with the same retry flow bound to the given
        /// session.
        /// </summary>
        public StationConveyorSystem(ProxyArch.Objects.Session session): base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem()");
            }
            for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        continue;
                    }
                    // The new object's data comes entirely from the server's Create result.
                    this.LoadData(GetChannel().Create());
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                }
                catch (SocketException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    // Logged with the session overload's signature, then rethrown.
                    Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor. This constructor is intended to be used when un-serializing data.
        /// </summary>
        /// <param name="data">Data contract to use for this instance.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="session">Session.</param>
        internal StationConveyorSystem(DataContractBiz.StationConveyorSystem data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session): base(session)
        {
            // The parent is linked before LoadData, and the cache registration follows it, so the
            // object already carries the contract's OID when it is added under its parent.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor. This constructor is intended to be used when un-serializing data.
        /// </summary>
        /// <param name="data">Data contract to use for this instance.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="aid">Initial AssociationId</param>
        /// <param name="session">Session.</param>
        internal StationConveyorSystem(DataContractBiz.StationConveyorSystem data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session): base(session)
        {
            // Same as the overload above, but passes false as the first SetParent flag and stores
            // the given AssociationId after loading.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is later sent to the server as an int by OnUpdatedAssociation.
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor. This constructor is intended to be used when creating an instance from CreateSubObject on the server.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="notificationCreate">Notification to create a subobject from.</param>
        /// <param name="session">Session.</param>
        internal StationConveyorSystem(ProxyArch.Interfaces.IObject parent, DataContractArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
        {
            // The base constructor receives the notification. Here the parent is linked and the
            // type set before any update packets are applied.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.StationConveyorSystem);

            // A create notification may carry an update. When present, its packets set the fields
            // through the same path as later update notifications; otherwise the field defaults
            // stay.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even without contract data, so a later LoadData on a resource object
            // returns early.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor. This constructor is intended to be used when creating an instance from CreateSubObject on the server.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="aid">Initial AssociationId</param>
        /// <param name="session">Session.</param>
        internal StationConveyorSystem(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            // Builds an instance with only parent, type and AssociationId. There is no server call
            // and no LoadData, so all fields keep their declared defaults.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.StationConveyorSystem);
            _aid = aid;
            this.IsLoaded = true;

            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This method is called to load data from contract on client side.
        /// </summary>
        /// <param name="data">DataContract to load from.</param>
        internal override void LoadDataFromBase(DataContractArch.BaseClasses.ObjectBase data)
        {
            // The base hands over a generic contract. A contract of any other type is ignored,
            // since the as-cast yields null and nothing is loaded.
            DataContractBiz.StationConveyorSystem dataWithType = data as DataContractBiz.StationConveyorSystem;
            if (dataWithType != null)
            {
                this.LoadData(dataWithType);
            }
        }

        /// <summary>
        /// Load data from contract.
        /// </summary>
        /// <param name="data">DataContract to load from.</param>
        internal void LoadData(DataContractBiz.StationConveyorSystem data)
        {
            // The lock keeps two loads on this instance from interleaving their field assignments.
            lock (this.LockObject)
            {
                // Resource objects are loaded once: a second LoadData, including the one Reload
                // triggers, returns without touching fields. Other objects are overwritten on
                // every call.
                if (this.IsLoaded && (this.IsResourceObject)) return;
                Common.Proxy.Logging.Logger.DoLog("Loading StationConveyorSystem with OID: {0}", data.OID);

                // IsLoaded stays false while fields are replaced and turns true only at the end.
                // An exception in between leaves it false.
                this.IsLoaded = false;
            
                // Check if there is a need to convert dynamic OID to static due to a 
                // collection being stored as a dynamic object but being converted to static.
                if (data.OID < 0) 
                {
                    // A negative OID is replaced when the session has a mapping for it. Example:
                    // data.OID = -7 with MapOids[-7] = 42 loads as 42; -7 without a map entry
                    // stays -7. Zero and positive ids are never looked up.
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID)) 
                    {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before base.LoadData and before the cache insert that keys on it.
                SetOid(data.OID);
                base.LoadData(data);
                // Every load registers the instance as newly created under its OID. Resource
                // objects are also added to the static cache below.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Integers are cast back to enums without a range check, so an unknown value from
                // the server is kept as an undefined enum value.
                _fieldFixedRailOrientation          = (ProxyBizTypes.FixedConveyorRailOrientation)data.FixedRailOrientation_Int;
                _fieldConveyorWideness              = (ProxyBizTypes.ConveyorWideness)data.ConveyorWideness_Int;
                _fieldConveyorMode                  = (ProxyBizTypes.ConveyorMode)data.ConveyorMode_Int;
                _fieldInputConveyorSpeed            = data.InputConveyorSpeed;
                _fieldOutputConveyorSpeed           = data.OutputConveyorSpeed;
                // References arrive as OIDs only. The Coupler gets the new id, and the cached
                // instance is cleared so the next getter call resolves the matching object instead
                // of returning a stale one.
                _fieldInputConveyorExtensionId.SetOID(data.InputConveyorExtension, this.SessionInstance);
                _fieldInputConveyorExtension        = null;
                _fieldOutputConveyorExtensionId.SetOID(data.OutputConveyorExtension, this.SessionInstance);
                _fieldOutputConveyorExtension       = null;
                _fieldStaticStationConveyorSystemId.SetOID(data.StaticStationConveyorSystem, this.SessionInstance);
                _fieldStaticStationConveyorSystem   = null;
                if (IsResourceObject) 
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // The object type is set on every load, as the notification constructors also do.
                UpdateObjectType(ProxyTypes.ObjectType.StationConveyorSystem);

                // The completion hook runs while the lock is still held and before IsLoaded turns
                // true.
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the object from the server.
        /// </summary>
        public override void Reload()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem.Reload()");
            }
            // Reload identifies the object by OID, ParentId and ServerObjectId, the same triple
            // every property call sends.
            for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        continue;
                    }
                    DataContractBiz.StationConveyorSystem data = GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
                    // The fresh contract goes through LoadData, so a resource object that is
                    // already loaded keeps its current values.
                    this.LoadData(data);
                    this.SessionInstance.IsServiceAlive = true;
                    // return ends the retry loop on success; there is no transaction around a
                    // reload.
                    return;
                }
                catch (CommunicationException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                }
                catch (SocketException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Determines the orientation of the fixed rail in a station. (normally set equal for the whole line). The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.
        /// </summary>
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.Documentation("Determines the orientation of the fixed rail in a station. (normally set equal for the whole line). The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.")]
        [DefaultValue(ProxyBizTypes.FixedConveyorRailOrientation.Right)]
        public ProxyBizTypes.FixedConveyorRailOrientation FixedRailOrientation
        {
            get
            {
                return _fieldFixedRailOrientation;
            }
            set
            {
                // Setting the current value is a no-op: no server call, no transaction and no undo
                // record.
                if (_fieldFixedRailOrientation.Equals(value)) return;
                using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            // The server call comes first. If it throws, the undo record and the
                            // local field below are never written, so local state stays as it was.
                            GetChannel().set_FixedRailOrientation_Int(OID, this.ParentId, this.ServerObjectId, (int)value);
                            // RollbackManager receives the old value before the field changes.
                            // Undo swaps it back later under the same PropertyId.
                            RollbackManager.Set(_fieldFixedRailOrientation, ProxyTypes.PropertyId.StationConveyorSystem_FixedRailOrientation, this);
                            _fieldFixedRailOrientation = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:ProxyBizTypes.FixedConveyorRailOrientation FixedRailOrientation: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit closes the scope opened for this change. An exception rethrown from
                    // the loop leaves the scope uncommitted.
                    tran.Commit();
                }
            }
        }
        /// <summary>
        /// Determines the wideness setting for a conveyor system. (normally set equal for the whole line).The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.
        /// </summary>
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.Documentation("Determines the wideness setting for a conveyor system. (normally set equal for the whole line).The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.")]
        [DefaultValue(ProxyBizTypes.ConveyorWideness.Position_230_0)]
        public ProxyBizTypes.ConveyorWideness ConveyorWideness
        {
            get
            {
                return _fieldConveyorWideness;
            }
            set
            {
                // Equals on the enum compares the underlying values, so assigning the same setting
                // again returns at once.
                if (_fieldConveyorWideness.Equals(value)) return;
                using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            // The new setting crosses the channel as its int. Update notifications
                            // and LoadData cast the int back.
                            GetChannel().set_ConveyorWideness_Int(OID, this.ParentId, this.ServerObjectId, (int)value);
                            // The old wideness is recorded only after the server accepted the new
                            // one.
                            RollbackManager.Set(_fieldConveyorWideness, ProxyTypes.PropertyId.StationConveyorSystem_ConveyorWideness, this);
                            _fieldConveyorWideness = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:ProxyBizTypes.ConveyorWideness ConveyorWideness: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tran.Commit();
                }
            }
        }
        /// <summary>
        /// Determines the settings for the conveyor mode, the mode in which the conveyor system is operated.The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.
        /// </summary>
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.Documentation("Determines the settings for the conveyor mode, the mode in which the conveyor system is operated.The valid settings for this attribute are determined by the IStaticStationConveyorSystem in the station type.")]
        [DefaultValue(ProxyBizTypes.ConveyorMode.Single)]
        public ProxyBizTypes.ConveyorMode ConveyorMode
        {
            get
            {
                return _fieldConveyorMode;
            }
            set
            {
                // Same no-op rule as the other enum setters.
                if (_fieldConveyorMode.Equals(value)) return;
                using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            // The mode is sent as an int, like the other two enum settings.
                            GetChannel().set_ConveyorMode_Int(OID, this.ParentId, this.ServerObjectId, (int)value);
                            // The undo entry uses the mode's own PropertyId, which IUndo.Undo
                            // matches to restore this field.
                            RollbackManager.Set(_fieldConveyorMode, ProxyTypes.PropertyId.StationConveyorSystem_ConveyorMode, this);
                            _fieldConveyorMode = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:ProxyBizTypes.ConveyorMode ConveyorMode: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tran.Commit();
                }
            }
        }
        /// <summary>
        /// References the configured InputConveyorExtension (in case it exists)
        /// </summary>
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.Documentation("References the configured InputConveyorExtension (in case it exists)")]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Reference)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyBiz.ConveyorExtension InputConveyorExtension
        {
            get
            {
                // The getter resolves lazily and may call the server. The liveness check comes
                // before the cache test, so even a cached reference waits on ForceCheckAlive while
                // the session marks the service as down.
                for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }
                        // An already resolved instance skips everything below.
                        if (_fieldInputConveyorExtension != null) break;
                        // With a known OID, the session's object cache is tried first, avoiding a
                        // round trip.
                        if (_fieldInputConveyorExtensionId.IsLoaded)
                        {
                            _fieldInputConveyorExtension = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.ConveyorExtension>(_fieldInputConveyorExtensionId.OID, false);
                        }
                        // The server is asked when no OID is known, or when an OID is known but
                        // the cache had no object for it.
                        if ((_fieldInputConveyorExtensionId.IsEmpty) || (_fieldInputConveyorExtension == null))
                        {
                            // A null contract leaves the field and Coupler unchanged. The getter
                            // then returns null, and the next read repeats the server call.
                            DataContractBiz.ConveyorExtension data = GetChannel().get_InputConveyorExtensionNi(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            if (data != null)
                            {
                                // The Coupler is updated before the instance is created, keeping
                                // id and instance in step.
                                _fieldInputConveyorExtensionId.SetOID(data.OID, this.SessionInstance);
                                // The helper returns an existing instance for this contract or
                                // builds one, with this object and ServerParentNamed passed along.
                                _fieldInputConveyorExtension = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBiz.ConveyorExtension, ProxyBiz.ConveyorExtension>(this.SessionInstance, data, this, this.ServerParentNamed);
                            }
                        }
                        break;
                    }
                    catch (CommunicationException ex) 
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (SocketException ex) 
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:ProxyBiz.ConveyorExtension InputConveyorExtension: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // May return null: when the server sent no contract, or when the loop ended
                // without a successful attempt.
                return _fieldInputConveyorExtension;
            }
            set
            {
                // There are two early exits: the cached instance already equals value, or value is
                // null while the Coupler holds no OID. If the cache is null but the Coupler is
                // loaded, assigning the same object still makes a server call.
                if (((_fieldInputConveyorExtension != null) && (_fieldInputConveyorExtension.Equals(value))) || ((!_fieldInputConveyorExtensionId.IsLoaded) && (value == null))) return;
                // Checks value against this object's session before any server traffic. This runs
                // outside the retry loop and the transaction.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            // A non-null value is linked by OID through the Ref variant of the
                            // call.
                            if (value != null)
                            {
                                GetChannel().set_InputConveyorExtensionRef(OID, this.ParentId, this.ServerObjectId, value.OID);
                                _fieldInputConveyorExtensionId.SetOID(value.OID, this.SessionInstance);
                                RollbackManager.Set(_fieldInputConveyorExtension, ProxyTypes.PropertyId.StationConveyorSystem_InputConveyorExtension, this);
                                _fieldInputConveyorExtension = value;
                            }
                            else
                            {
                                // Clearing uses a different channel method with a null contract,
                                // then resets the Coupler to OID 0.
                                GetChannel().set_InputConveyorExtension(OID, this.ParentId, this.ServerObjectId, null);
                                _fieldInputConveyorExtensionId.SetOID(0, this.SessionInstance);
                                // The undo record keeps the old instance, so Undo can attach it
                                // again.
                                RollbackManager.Set(_fieldInputConveyorExtension, ProxyTypes.PropertyId.StationConveyorSystem_InputConveyorExtension, this);
                                // When there is a named server parent, the old instance is removed
                                // from it before the field is cleared.
                                if (ServerParentNamed != null)
                                {
                                    ServerParentNamed.RemoveSubObject(_fieldInputConveyorExtension);
                                }
                                _fieldInputConveyorExtension = null;
                            }
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:ProxyBiz.ConveyorExtension InputConveyorExtension: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit follows either branch once the loop has left.
                    tran.Commit();
                }
            }
        }
        /// <summary>
        /// References the configured OutputConveyorExtension (in case it exists)
        /// </summary>
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.Documentation("References the configured OutputConveyorExtension (in case it exists)")]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Reference)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyBiz.ConveyorExtension OutputConveyorExtension
        {
            get
            {
                for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }
                        // Cached output extension returned directly; the OID and server fallbacks
                        // below mirror the input getter.
                        if (_fieldOutputConveyorExtension != null) break;
                        if (_fieldOutputConveyorExtensionId.IsLoaded)
                        {
                            _fieldOutputConveyorExtension = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.ConveyorExtension>(_fieldOutputConveyorExtensionId.OID, false);
                        }
                        if ((_fieldOutputConveyorExtensionId.IsEmpty) || (_fieldOutputConveyorExtension == null))
                        {
                            // Fetched only when the Coupler is empty or the cache lookup found
                            // nothing.
                            DataContractBiz.ConveyorExtension data = GetChannel().get_OutputConveyorExtensionNi(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            if (data != null)
                            {
                                _fieldOutputConveyorExtensionId.SetOID(data.OID, this.SessionInstance);
                                // The created or reused instance becomes the cache for later
                                // reads.
                                _fieldOutputConveyorExtension = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBiz.ConveyorExtension, ProxyBiz.ConveyorExtension>(this.SessionInstance, data, this, this.ServerParentNamed);
                            }
                        }
                        break;
                    }
                    catch (CommunicationException ex) 
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (SocketException ex) 
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:ProxyBiz.ConveyorExtension OutputConveyorExtension: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return _fieldOutputConveyorExtension;
            }
            set
            {
                // Same early-exit rules as the input extension setter: equal cached instance, or
                // clearing an unset reference.
                if (((_fieldOutputConveyorExtension != null) && (_fieldOutputConveyorExtension.Equals(value))) || ((!_fieldOutputConveyorExtensionId.IsLoaded) && (value == null))) return;
                ValidateObjectSessionInstances(value);
                using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            if (value != null)
                            {
                                // The server link is made first; the local Coupler and field
                                // follow only on success.
                                GetChannel().set_OutputConveyorExtensionRef(OID, this.ParentId, this.ServerObjectId, value.OID);
                                _fieldOutputConveyorExtensionId.SetOID(value.OID, this.SessionInstance);
                                RollbackManager.Set(_fieldOutputConveyorExtension, ProxyTypes.PropertyId.StationConveyorSystem_OutputConveyorExtension, this);
                                _fieldOutputConveyorExtension = value;
                            }
                            else
                            {
                                // The null path mirrors the input extension: a null contract on
                                // the server, Coupler set to 0, and the old instance detached from
                                // the named parent.
                                GetChannel().set_OutputConveyorExtension(OID, this.ParentId, this.ServerObjectId, null);
                                _fieldOutputConveyorExtensionId.SetOID(0, this.SessionInstance);
                                RollbackManager.Set(_fieldOutputConveyorExtension, ProxyTypes.PropertyId.StationConveyorSystem_OutputConveyorExtension, this);
                                if (ServerParentNamed != null)
                                {
                                    ServerParentNamed.RemoveSubObject(_fieldOutputConveyorExtension);
                                }
                                _fieldOutputConveyorExtension = null;
                            }
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:ProxyBiz.ConveyorExtension OutputConveyorExtension: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tran.Commit();
                }
            }
        }
        /// <summary>
        /// Speed of the input conveyor in [mm/s]
        /// </summary>
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.Documentation("Speed of the input conveyor in [mm/s]")]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyAttributes.RangeValue(0, 9999)]
        [DefaultValue(0)]
        public double InputConveyorSpeed
        {
            get
            {
                return _fieldInputConveyorSpeed;
            }
            set
            {
                // double.Equals treats two NaN values as equal, so assigning NaN twice is a no-op;
                // 0.0 and -0.0 also compare equal here.
                if (_fieldInputConveyorSpeed.Equals(value)) return;
                using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            // The setter applies no range check of its own; for example, 12000 is
                            // sent to the server unchanged.
                            GetChannel().set_InputConveyorSpeed(OID, this.ParentId, this.ServerObjectId, (double)value);
                            // The old speed is recorded for Undo after the server accepted the new
                            // one.
                            RollbackManager.Set(_fieldInputConveyorSpeed, ProxyTypes.PropertyId.StationConveyorSystem_InputConveyorSpeed, this);
                            _fieldInputConveyorSpeed = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:double InputConveyorSpeed: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tran.Commit();
                }
            }
        }
        /// <summary>
        /// Speed of the output conveyor in [mm/s]
        /// </summary>
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.Documentation("Speed of the output conveyor in [mm/s]")]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyAttributes.RangeValue(0, 9999)]
        [DefaultValue(0)]
        public double OutputConveyorSpeed
        {
            get
            {
                return _fieldOutputConveyorSpeed;
            }
            set
            {
                // Same equality shortcut as the input speed, including the NaN and signed-zero
                // cases.
                if (_fieldOutputConveyorSpeed.Equals(value)) return;
                using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            // Sent unchanged, like the input speed.
                            GetChannel().set_OutputConveyorSpeed(OID, this.ParentId, this.ServerObjectId, (double)value);
                            RollbackManager.Set(_fieldOutputConveyorSpeed, ProxyTypes.PropertyId.StationConveyorSystem_OutputConveyorSpeed, this);
                            _fieldOutputConveyorSpeed = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:double OutputConveyorSpeed: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tran.Commit();
                }
            }
        }
        /// <summary>
        /// Reference to the configured conveyor system in the station. This has to be changed for dual or single conveyor system types.
        /// </summary>
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.Documentation("Reference to the configured conveyor system in the station. This has to be changed for dual or single conveyor system types.")]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Reference)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyBiz.StaticStationConveyorSystem StaticStationConveyorSystem
        {
            get
            {
                // Same lazy resolution as the extensions, including the liveness wait before the
                // cache test.
                for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }
                        // A cached instance skips the cache and server lookups.
                        if (_fieldStaticStationConveyorSystem != null) break;
                        if (_fieldStaticStationConveyorSystemId.IsLoaded)
                        {
                            _fieldStaticStationConveyorSystem = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.StaticStationConveyorSystem>(_fieldStaticStationConveyorSystemId.OID, false);
                        }
                        if ((_fieldStaticStationConveyorSystemId.IsEmpty) || (_fieldStaticStationConveyorSystem == null))
                        {
                            // A null result leaves the reference unresolved; the next read asks
                            // again.
                            DataContractBiz.StaticStationConveyorSystem data = GetChannel().get_StaticStationConveyorSystemNi(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            if (data != null)
                            {
                                _fieldStaticStationConveyorSystemId.SetOID(data.OID, this.SessionInstance);
                                // Resolved with this object as parent, like the extension
                                // references.
                                _fieldStaticStationConveyorSystem = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBiz.StaticStationConveyorSystem, ProxyBiz.StaticStationConveyorSystem>(this.SessionInstance, data, this, this.ServerParentNamed);
                            }
                        }
                        break;
                    }
                    catch (CommunicationException ex) 
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (SocketException ex) 
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:ProxyBiz.StaticStationConveyorSystem StaticStationConveyorSystem: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return _fieldStaticStationConveyorSystem;
            }
            set
            {
                // The early-exit rules match the other reference setters.
                if (((_fieldStaticStationConveyorSystem != null) && (_fieldStaticStationConveyorSystem.Equals(value))) || ((!_fieldStaticStationConveyorSystemId.IsLoaded) && (value == null))) return;
                ValidateObjectSessionInstances(value);
                using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            if (value != null)
                            {
                                // Linked on the server by OID before the local Coupler and field
                                // change.
                                GetChannel().set_StaticStationConveyorSystemRef(OID, this.ParentId, this.ServerObjectId, value.OID);
                                _fieldStaticStationConveyorSystemId.SetOID(value.OID, this.SessionInstance);
                                RollbackManager.Set(_fieldStaticStationConveyorSystem, ProxyTypes.PropertyId.StationConveyorSystem_StaticStationConveyorSystem, this);
                                _fieldStaticStationConveyorSystem = value;
                            }
                            else
                            {
                                // Clearing sends a null contract and resets the Coupler to OID 0.
                                GetChannel().set_StaticStationConveyorSystem(OID, this.ParentId, this.ServerObjectId, null);
                                _fieldStaticStationConveyorSystemId.SetOID(0, this.SessionInstance);
                                RollbackManager.Set(_fieldStaticStationConveyorSystem, ProxyTypes.PropertyId.StationConveyorSystem_StaticStationConveyorSystem, this);
                                if (ServerParentNamed != null)
                                {
                                    // The old instance leaves the named server parent before the
                                    // field is cleared.
                                    ServerParentNamed.RemoveSubObject(_fieldStaticStationConveyorSystem);
                                }
                                _fieldStaticStationConveyorSystem = null;
                            }
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem:ProxyBiz.StaticStationConveyorSystem StaticStationConveyorSystem: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Check the enable state of a conveyor lane
        /// </summary>
        /// <param name="nLane">the conveyor lane to check</param>
        public bool IsConveyorLaneActive(ProxyBizTypes.ConveyorLaneType nLane)
        {
            // Unlike the other calls, the general catch sits outside the transaction and loop, so
            // its logging also covers failures from TransactionScope and Commit.
            try
            {
                // The lane enum is sent as its int.
                int pnLane = (int)nLane;
                bool pbLaneActive = false;
                // Starts false. If the retry budget is used up without a successful call, this
                // default is what the method returns.
                bool pbLaneActiveResult = false;
                using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            // A read-only query; no local field or undo record changes.
                            pbLaneActiveResult = GetChannel().IsConveyorLaneActive_Int(this.OID, this.ParentId, this.ServerObjectId, pnLane);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex) 
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                        }
                    }

                    // The result is copied only after the loop ends, then the scope is committed
                    // even though the call only reads.
                    pbLaneActive = pbLaneActiveResult;
                    tran.Commit();
                }
                return pbLaneActive;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.IsConveyorLaneActive_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Inform server side that our reference has been updated. Server side can update with the correct valuse. It will not update this instance, value in current instance does not change.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem.OnUpdatedAssociation()");
            }
            // There is no transaction here; the loop ends with return on success.
            for (int retryCount = 0; retryCount < this.SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        continue;
                    }
                    // Sends the stored AssociationId as an int together with ServerObjectId and
                    // ParentId. The local _aid and fields are not changed.
                    GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)_aid);
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                }
                catch (SocketException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Get a channel to IServiceChannel through ChannelFactory
        /// </summary>
        /// <returns>A valid channel to the called interface. Always returns a channel. May throw exception on connection problems.</returns>
        private ContractBiz.IStationConveyorSystem GetChannel()
        {
            // A channel is requested from SessionManager on every call, by contract type and
            // service name. Nothing is cached in this object, so each retry attempt gets whatever
            // channel the session provides at that moment.
            return ProxyArch.Objects.SessionManager.GetChannel<ContractBiz.IStationConveyorSystem>("IStationConveyorSystem", SessionInstance);
        }

        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            // Exposes the same channel lookup to code that only sees IProxy.
            return GetChannel();
        }

        /// <summary>
        /// This is the method to override if you want to do custom process of creatated server subobjects, new NotificationCreateSubObject received.
        /// </summary>
        /// <param name="notificationCreate">different packets that has changed</param>
        internal override sealed void ProcessCreateNotification(DataContractArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
            // Create notifications are passed to the custom hook unchanged.
            this.OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// This is the method that will get called back if a delete notification comes in.
        /// Process delete.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of object deleted.</param>
        /// <return>true if found and removed, otherwise false</return>
        internal override sealed bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Deletion handling is delegated entirely to the hook, and its result is returned as
            // is.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// This is the method that will get called back if an update notification comes in.
        /// </summary>
        /// <param name="notificationUpdate">different packets that has changed</param>
        internal override sealed void ProcessUpdateNotification(DataContractArch.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, each with its own version, so a later packet for the
            // same property is processed after an earlier one.
            foreach (DataContractArch.Notifications.NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
            {
                int nNewVersion = notificationPacket.Version;
                // The int property id selects the field. Ids not owned by this class fall through
                // to the custom hook.
                switch ((ProxyTypes.PropertyId)notificationPacket.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.StationConveyorSystem_FixedRailOrientation:
                        // The field is passed by ref with the packet's version, so the new value
                        // can be written straight into this instance.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.StationConveyorSystem_FixedRailOrientation, nNewVersion, ref _fieldFixedRailOrientation, (ProxyBizTypes.FixedConveyorRailOrientation)notificationPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationConveyorSystem_ConveyorWideness:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.StationConveyorSystem_ConveyorWideness, nNewVersion, ref _fieldConveyorWideness, (ProxyBizTypes.ConveyorWideness)notificationPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationConveyorSystem_ConveyorMode:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.StationConveyorSystem_ConveyorMode, nNewVersion, ref _fieldConveyorMode, (ProxyBizTypes.ConveyorMode)notificationPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationConveyorSystem_InputConveyorExtension:
                        // References use the reference variant, which also receives the Coupler
                        // and the new OID as an int instead of an instance.
                        SetVersionAndUpdateReference(ProxyTypes.PropertyId.StationConveyorSystem_InputConveyorExtension, nNewVersion, ref _fieldInputConveyorExtension, _fieldInputConveyorExtensionId, (int)notificationPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationConveyorSystem_OutputConveyorExtension:
                        SetVersionAndUpdateReference(ProxyTypes.PropertyId.StationConveyorSystem_OutputConveyorExtension, nNewVersion, ref _fieldOutputConveyorExtension, _fieldOutputConveyorExtensionId, (int)notificationPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationConveyorSystem_InputConveyorSpeed:
                        // Speeds are taken from the packet as double.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.StationConveyorSystem_InputConveyorSpeed, nNewVersion, ref _fieldInputConveyorSpeed, (double)notificationPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationConveyorSystem_OutputConveyorSpeed:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.StationConveyorSystem_OutputConveyorSpeed, nNewVersion, ref _fieldOutputConveyorSpeed, (double)notificationPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationConveyorSystem_StaticStationConveyorSystem:
                        SetVersionAndUpdateReference(ProxyTypes.PropertyId.StationConveyorSystem_StaticStationConveyorSystem, nNewVersion, ref _fieldStaticStationConveyorSystem, _fieldStaticStationConveyorSystemId, (int)notificationPacket.NewValue);
                        break;
                    default:
                        // Unrecognised packets go to the hook instead of being dropped here.
                        OnCustomProcessUpdateNotification(notificationPacket);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Find an object with the specified OID
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <return>
        /// The object found, otherwise null.
        /// </return>
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            ProxyArch.Interfaces.IObject objectFound = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                // Wraps InternalFindObject with logging. The finally block logs the outcome for a
                // found object, a miss, or a thrown exception.
                objectFound = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return objectFound;
        }

        /// <summary>
        /// Find an object with the specified OID doing a deep search including collections. Result may include
        /// this object. The object found can be a sub object.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <return>
        /// The object found, otherwise null. Note that this may be a sub object.
        /// </return>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            ProxyArch.Interfaces.IObject objectFound = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                // Deep variant of the same wrapper; the recursion happens in
                // InternalFindObjectDeep.
                objectFound = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return objectFound;
        }

        /// <summary>
        /// Retrieve all server objects that is owned by this object.        
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True to only include loaded objects.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level. (0 is start (and top) of hierarchy, 1 is second level etc).</param>
        /// <param name="dictServerObjects">Dictionary to put ServerObjects in. Object is key in dictionary.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check runs before the try, so the finally block below, which reads
            // dictServerObjects.Count, never sees null.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                // The caller's level is passed on unchanged; the internal method raises it for the
                // children.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the whole dictionary size, including entries that were in it
                // before this call.
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get child subobjects and add them to a list (recursive).
        /// This method is used to unregister subobjects in session.
        /// </summary>
        /// <param name="childObjects">List to put children into.</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Checked before the try, so a null list throws ArgumentNullException without being
            // logged as an error.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find a server object based on its ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">Server object id to search for.</param>
        /// <return>
        /// Server object found, otherwise null.
        /// </return>
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            ProxyArch.Interfaces.IObject objectFound = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                // Delegates the search; only the logging lives here.
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return objectFound;
        }

        /// <summary>
        /// Get a value indicating if the specified object is referenced anywhere in the 
        /// hierarchy of this object.
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <return>
        /// True if object is referenced anywhere (including collections) in this object or it's child objects.
        /// </return>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReferenced = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystem[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                // The internal method does the walk; the finally block logs the boolean result.
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID);
            }
            return bReferenced;
        }

        /// <summary>
        /// This is the undo method for classes. Override to take care of attributes.
        /// </summary>
        /// <param name="operation">The set of properties recorded in this undo-operation. Can be null.</param>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first recorded property is read; each undo operation is handled as one
            // property change.
            ProxyArch.Rollback.UndoProperty prop = operation[0];
            ProxyTypes.PropertyId nProp          = prop.Id;
            // prop.Value is the value saved by RollbackManager.Set before the change, that is, the
            // one to restore.
            object oCurrentValue                 = prop.Value;

            switch (nProp)
            {
                case ProxyTypes.PropertyId.StationConveyorSystem_FixedRailOrientation:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nProp + "] Value ] [" + _fieldFixedRailOrientation + "] Orig Value = [" + oCurrentValue + "].", "Undo");
                    // The current value is backed up and the saved one restored. No server call is
                    // made; only the local field changes.
                    object oBackupOld_FixedRailOrientation = _fieldFixedRailOrientation;
                    _fieldFixedRailOrientation = (ProxyBizTypes.FixedConveyorRailOrientation)oCurrentValue;
                    oCurrentValue = oBackupOld_FixedRailOrientation;
                    break;
                case ProxyTypes.PropertyId.StationConveyorSystem_ConveyorWideness:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nProp + "] Value ] [" + _fieldConveyorWideness + "] Orig Value = [" + oCurrentValue + "].", "Undo");
                    object oBackupOld_ConveyorWideness = _fieldConveyorWideness;
                    _fieldConveyorWideness = (ProxyBizTypes.ConveyorWideness)oCurrentValue;
                    oCurrentValue = oBackupOld_ConveyorWideness;
                    break;
                case ProxyTypes.PropertyId.StationConveyorSystem_ConveyorMode:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nProp + "] Value ] [" + _fieldConveyorMode + "] Orig Value = [" + oCurrentValue + "].", "Undo");
                    object oBackupOld_ConveyorMode = _fieldConveyorMode;
                    _fieldConveyorMode = (ProxyBizTypes.ConveyorMode)oCurrentValue;
                    oCurrentValue = oBackupOld_ConveyorMode;
                    break;
                case ProxyTypes.PropertyId.StationConveyorSystem_InputConveyorExtension:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nProp + "] Value ] [" + _fieldInputConveyorExtension + "] Orig Value = [" + oCurrentValue + "].", "Undo");
                    // For references, the current instance is detached from the sub-object cache
                    // and its parent cleared, unless it is the very instance being restored.
                    if ((_fieldInputConveyorExtension != null) && (!ReferenceEquals(_fieldInputConveyorExtension, (ProxyBiz.ConveyorExtension)oCurrentValue)))
                    {
                        _fieldInputConveyorExtension.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    object oBackupOld_InputConveyorExtension = _fieldInputConveyorExtension;
                    // A restored instance that is not null is reparented to this object and
                    // re-registered in the sub-object cache, so the undone state is linked again.
                    _fieldInputConveyorExtension = (ProxyBiz.ConveyorExtension)oCurrentValue;
                    if (_fieldInputConveyorExtension != null)
                    {
                        _fieldInputConveyorExtension.SetParent(this, false, true);
                        _fieldInputConveyorExtension.AddToServerObjectSubObjectCache(this);
                    }
                    oCurrentValue = oBackupOld_InputConveyorExtension;
                    break;
                case ProxyTypes.PropertyId.StationConveyorSystem_OutputConveyorExtension:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nProp + "] Value ] [" + _fieldOutputConveyorExtension + "] Orig Value = [" + oCurrentValue + "].", "Undo");
                    if ((_fieldOutputConveyorExtension != null) && (!ReferenceEquals(_fieldOutputConveyorExtension, (ProxyBiz.ConveyorExtension)oCurrentValue)))
                    {
                        _fieldOutputConveyorExtension.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    object oBackupOld_OutputConveyorExtension = _fieldOutputConveyorExtension;
                    _fieldOutputConveyorExtension = (ProxyBiz.ConveyorExtension)oCurrentValue;
                    if (_fieldOutputConveyorExtension != null)
                    {
                        _fieldOutputConveyorExtension.SetParent(this, false, true);
                        _fieldOutputConveyorExtension.AddToServerObjectSubObjectCache(this);
                    }
                    oCurrentValue = oBackupOld_OutputConveyorExtension;
                    break;
                case ProxyTypes.PropertyId.StationConveyorSystem_InputConveyorSpeed:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nProp + "] Value ] [" + _fieldInputConveyorSpeed + "] Orig Value = [" + oCurrentValue + "].", "Undo");
                    object oBackupOld_InputConveyorSpeed = _fieldInputConveyorSpeed;
                    // The cast unboxes the saved value, which must be a boxed double.
                    _fieldInputConveyorSpeed = (double)oCurrentValue;
                    oCurrentValue = oBackupOld_InputConveyorSpeed;
                    break;
                case ProxyTypes.PropertyId.StationConveyorSystem_OutputConveyorSpeed:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nProp + "] Value ] [" + _fieldOutputConveyorSpeed + "] Orig Value = [" + oCurrentValue + "].", "Undo");
                    object oBackupOld_OutputConveyorSpeed = _fieldOutputConveyorSpeed;
                    _fieldOutputConveyorSpeed = (double)oCurrentValue;
                    oCurrentValue = oBackupOld_OutputConveyorSpeed;
                    break;
                case ProxyTypes.PropertyId.StationConveyorSystem_StaticStationConveyorSystem:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nProp + "] Value ] [" + _fieldStaticStationConveyorSystem + "] Orig Value = [" + oCurrentValue + "].", "Undo");
                    if ((_fieldStaticStationConveyorSystem != null) && (!ReferenceEquals(_fieldStaticStationConveyorSystem, (ProxyBiz.StaticStationConveyorSystem)oCurrentValue)))
                    {
                        _fieldStaticStationConveyorSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    object oBackupOld_StaticStationConveyorSystem = _fieldStaticStationConveyorSystem;
                    _fieldStaticStationConveyorSystem = (ProxyBiz.StaticStationConveyorSystem)oCurrentValue;
                    if (_fieldStaticStationConveyorSystem != null)
                    {
                        _fieldStaticStationConveyorSystem.SetParent(this, false, true);
                        _fieldStaticStationConveyorSystem.AddToServerObjectSubObjectCache(this);
                    }
                    oCurrentValue = oBackupOld_StaticStationConveyorSystem;
                    break;
                default:
                    // Unknown property ids go to the custom undo hook, whose return value replaces
                    // oCurrentValue.
                    oCurrentValue = OnCustomUndo(nProp, oCurrentValue);
                    break;
            }
        }

        /// <summary>
        /// This method is responsible for finding an object with the specified OID.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <return>
        /// The object found, otherwise null.
        /// </return>
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // This object matches first. Then each cached reference is searched in the order
                // input, output, static, and finally the hook.
                if (OID == nOid)
                {
                    return this;
                }

                ProxyArch.Interfaces.IObject objectFound = null;

                // Only already resolved instances are searched. The fields are read directly
                // rather than through the getters, so a search never triggers a server call.
                if (_fieldInputConveyorExtension != null)
                {
                    // The child's subtree is searched first, then the child's own OID is compared.
                    objectFound = ((ProxyArch.Interfaces.InternalIObject)_fieldInputConveyorExtension).InternalFindObject(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldInputConveyorExtension).OID == nOid)
                    {
                        return _fieldInputConveyorExtension;
                    }
                }
                if (_fieldOutputConveyorExtension != null)
                {
                    objectFound = ((ProxyArch.Interfaces.InternalIObject)_fieldOutputConveyorExtension).InternalFindObject(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldOutputConveyorExtension).OID == nOid)
                    {
                        return _fieldOutputConveyorExtension;
                    }
                }
                if (_fieldStaticStationConveyorSystem != null)
                {
                    objectFound = ((ProxyArch.Interfaces.InternalIObject)_fieldStaticStationConveyorSystem).InternalFindObject(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldStaticStationConveyorSystem).OID == nOid)
                    {
                        return _fieldStaticStationConveyorSystem;
                    }
                }
                // Reached when neither this object nor any cached reference matched.
                objectFound = OnInternalFindObject(nOid);
                return objectFound;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method is responsible for finding an object with the specified OID doing a deep search including collections. 
        /// Result may include this object. The object found can be a sub object.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <return>
        /// The object found, otherwise null. Note that this may be a sub object.
        /// </return>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject objectFound = null;

                // Self check first, as in the shallow search.
                if (OID == nOid)
                {
                    return this;
                }

                if (_fieldInputConveyorExtension != null)
                {
                    // Same order as InternalFindObject, recursing with the deep variant at each
                    // level.
                    objectFound = ((ProxyArch.Interfaces.InternalIObject)_fieldInputConveyorExtension).InternalFindObjectDeep(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldInputConveyorExtension).OID == nOid)
                    {
                        return _fieldInputConveyorExtension;
                    }
                }
                if (_fieldOutputConveyorExtension != null)
                {
                    objectFound = ((ProxyArch.Interfaces.InternalIObject)_fieldOutputConveyorExtension).InternalFindObjectDeep(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldOutputConveyorExtension).OID == nOid)
                    {
                        return _fieldOutputConveyorExtension;
                    }
                }
                if (_fieldStaticStationConveyorSystem != null)
                {
                    objectFound = ((ProxyArch.Interfaces.InternalIObject)_fieldStaticStationConveyorSystem).InternalFindObjectDeep(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldStaticStationConveyorSystem).OID == nOid)
                    {
                        return _fieldStaticStationConveyorSystem;
                    }
                }
                // The hook gets the last chance after all three references.
                objectFound = OnInternalFindObjectDeep(nOid);
                return objectFound;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find a server object based on its ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">Server object id to search for.</param>
        /// <return>
        /// Server object found, otherwise null.
        /// </return>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // Unlike the OID searches, this object is never compared itself; only its
                // references' subtrees and the hook are asked for the server object id.
                ProxyArch.Interfaces.IObject objectFound = null;

                if (_fieldInputConveyorExtension != null)
                {
                    objectFound = ((ProxyArch.Interfaces.InternalIObject)_fieldInputConveyorExtension).InternalFindServerObject(nServerObjectId);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }
                if (_fieldOutputConveyorExtension != null)
                {
                    objectFound = ((ProxyArch.Interfaces.InternalIObject)_fieldOutputConveyorExtension).InternalFindServerObject(nServerObjectId);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }
                if (_fieldStaticStationConveyorSystem != null)
                {
                    objectFound = ((ProxyArch.Interfaces.InternalIObject)_fieldStaticStationConveyorSystem).InternalFindServerObject(nServerObjectId);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }
                // The hook's result, possibly null, is returned directly.
                objectFound = OnInternalFindServerObject(nServerObjectId);
                return objectFound;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Retrieve all server objects that is owned by other server objects.        
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True to only include loaded objects.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level. (0 is start (and top) of hierarchy, 1 is second level etc).</param>
        /// <param name="dictServerObjects">Dictionary to put ServerObjects in. Object is key in dictionary.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before visiting children, so all three references see
                // the same level; called with 0, they receive 1.
                nHierarchyLevel++;
                // Resource objects and their subtrees are skipped; only cached instances are
                // visited.
                if ((_fieldInputConveyorExtension != null) && (!_fieldInputConveyorExtension.IsResourceObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldInputConveyorExtension).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldOutputConveyorExtension != null) && (!_fieldOutputConveyorExtension.IsResourceObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldOutputConveyorExtension).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldStaticStationConveyorSystem != null) && (!_fieldStaticStationConveyorSystem.IsResourceObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldStaticStationConveyorSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the raised level as well.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Get child subobjects (recursive).
        /// This method is used to unregister subobjects in session.
        /// </summary>
        /// <param name="childObjects">List to put children into.</param>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                childObjects.Add(this);
                // Resource and named objects are left out of the recursion; this object does not
                // add them to the list.
                if ((_fieldInputConveyorExtension != null) && (!_fieldInputConveyorExtension.IsResourceObject) && (!_fieldInputConveyorExtension.IsNamedObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldInputConveyorExtension).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldOutputConveyorExtension != null) && (!_fieldOutputConveyorExtension.IsResourceObject) && (!_fieldOutputConveyorExtension.IsNamedObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldOutputConveyorExtension).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldStaticStationConveyorSystem != null) && (!_fieldStaticStationConveyorSystem.IsResourceObject) && (!_fieldStaticStationConveyorSystem.IsNamedObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldStaticStationConveyorSystem).InternalGetChildSubObjects(childObjects);
                }
                // The hook may append further children after the three references.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Get a value indicating if the specified object is referenced anywhere in the 
        /// hierarchy of this object.
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <return>
        /// True if object is referenced anywhere (including collections) in this object or it's child objects.
        /// </return>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced.
                if (OID == nOid)
                {
                    return true;
                }
                // Each cached reference is checked through its subtree first, then by its own OID;
                // unresolved references are not consulted.
                if (_fieldInputConveyorExtension != null)
                {
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldInputConveyorExtension).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldInputConveyorExtension).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldOutputConveyorExtension != null)
                {
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldOutputConveyorExtension).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldOutputConveyorExtension).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldStaticStationConveyorSystem != null)
                {
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldStaticStationConveyorSystem).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldStaticStationConveyorSystem).OID == nOid)
                    {
                        return true;
                    }
                }
                // Reached only when no cached reference matched; the hook decides the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConveyorSystem.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
