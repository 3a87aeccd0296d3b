using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// <rw:ObjectDocumentation>
    /// Can be configured to change the nozzle, the nozzle CW and the nozzle type before placement.
    /// <para>
    /// <hr />
    /// </para>
    /// </rw:ObjectDocumentation>
    /// </summary>
    [Serializable()]
    public sealed class NozzleChanger : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        private StaticNozzleChanger _fieldStaticNozzleChanger;
        private ListProxy<AdjustableNozzleMagazine> _fieldAdjustableNozzleMagazines;
        private bool _fieldNozzlePerReceptacle;
        private bool _fieldFrozen;

        #endregion Fields

        #region ContainedObjectMembers

        readonly Coupler _fieldStaticNozzleChangerId = new Coupler();

        #endregion ContainedObjectMembers

        #region Constructors


        #region INTERNAL Constructor
        /// <summary>
        /// INTERNAL ONLY CONSTRUCTOR
        /// </summary>
        /// <param name="bNozzlePerReceptacle">This parameter determines if the
        /// magazines being configured have the capability of holding one type of nozzle
        /// per receptacle.</param>
        /// <param name="bFrozen">This parameter determines if the configuration being set
        /// can be changed by the optimizer.</param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>No license for object or property being called.</description></item>
        /// <item><description>Unknown network exception.</description></item>
        /// <item><description>Unknown serialization exception.</description></item>
        /// <item><description>Unknown internal exception.</description></item>
        /// </list>
        /// </exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleChanger(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleChanger(bool? bNozzlePerReceptacle,
            bool? bFrozen)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger(bNozzlePerReceptacle,bFrozen)");
            }

            // The transaction scope is opened outside the lock, and the lock covers the whole
            // retry loop, so the creation call and its retries do not interleave with other calls
            // on this object.
            using (TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
            {
                // Retry pattern used throughout: communication and socket faults go to
                // HandleCommunicationError, which takes the attempt counter by reference. Any
                // other exception is logged and rethrown, and the loop ends at
                // MaxNumberOfRetryAttempts.
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is known to be down and the session is not still
                            // initializing, an alive check is forced instead of a call. The
                            // counter is passed by reference so the check can advance it, and
                            // continue retries from the top.
                            if (!SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                continue;
                            }

                            ProxyData.Business.Objects.NozzleChanger data = new ProxyData.Business.Objects.NozzleChanger();
                            // A null argument leaves the field at the data object's default, so
                            // the server gets only the values the caller actually gave.
                            if (bNozzlePerReceptacle.HasValue)
                            {
                                data.NozzlePerReceptacle = bNozzlePerReceptacle.Value;
                            }
                            if (bFrozen.HasValue)
                            {
                                data.Frozen = bFrozen.Value;
                            }
                            //This initializes a new Server object and loads the object from the server that
                            //this proxy object represents into this proxy object instance in one server hit.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // A successful round trip marks the service alive again, so later
                            // calls skip the forced alive check.
                            SessionInstance.IsServiceAlive = true;
                            break; // The transaction is complete
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleChanger(bool? bNozzlePerReceptacle,bool? bFrozen): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // The commit comes after the loop has ended, whether by break or because the
                // attempts ran out.
                transaction.Commit();
            }
        }
        #endregion INTERNAL Constructor

        #region INTERNAL Constructor

        /// <summary>
        /// INTERNAL ONLY CONSTRUCTOR
        /// </summary>
        /// <param name="bNozzlePerReceptacle">This parameter determines if the
        /// magazines being configured have the capability of holding one type of nozzle
        /// per receptacle.</param>
        /// <param name="bFrozen">This parameter determines if the configuration being set
        /// can be changed by the optimizer.</param>
        /// <param name="session">A session object.</param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>No license for object or property being called.</description></item>
        /// <item><description>Unknown network exception.</description></item>
        /// <item><description>Unknown serialization exception.</description></item>
        /// <item><description>Unknown internal exception.</description></item>
        /// </list>
        /// </exception>
        public NozzleChanger(bool? bNozzlePerReceptacle,
            bool? bFrozen,
            ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger(bNozzlePerReceptacle,bFrozen)");
            }

            // Same create flow as the constructor without a session, but it uses the session
            // passed to the base class.
            using (TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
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
                                continue;
                            }

                            ProxyData.Business.Objects.NozzleChanger data = new ProxyData.Business.Objects.NozzleChanger();
                            if (bNozzlePerReceptacle.HasValue)
                            {
                                data.NozzlePerReceptacle = bNozzlePerReceptacle.Value;
                            }
                            if (bFrozen.HasValue)
                            {
                                data.Frozen = bFrozen.Value;
                            }
                            //This initializes a new Server object and loads the object from the server that
                            //this proxy object represents into this proxy object instance in one server hit.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break; // The transaction is complete
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleChanger(bool? bNozzlePerReceptacle,bool? bFrozen, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }
        #endregion INTERNAL Constructor

        #endregion Constructors

        #region Properties

        #region StaticNonServerObjects


        /// <rw:PropertyDocumentation>
        /// Assign a reference.
        /// </rw:PropertyDocumentation>
        [Documentation("Assign a reference.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        // Static Property
        public StaticNozzleChanger StaticNozzleChanger
        {
            get
            {
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The static link is fetched lazily and then kept, so later reads make
                            // no server call until the field is cleared.
                            if (_fieldStaticNozzleChanger == null)
                            {
                                // When only the link id is known, the session cache is tried
                                // first, so an object that is already loaded is shared instead of
                                // being fetched again.
                                if (_fieldStaticNozzleChangerId.IsLoaded)
                                {
                                    _fieldStaticNozzleChanger = SessionInstance.ObjectCache.GetStaticNonServerReference<StaticNozzleChanger>(_fieldStaticNozzleChangerId.OID);
                                }
                                // The server is asked when there is no id, or when the id is not
                                // found in the cache. If the server returns null, the property
                                // also returns null.
                                if (_fieldStaticNozzleChangerId.IsEmpty || _fieldStaticNozzleChanger == null)
                                {
                                    ProxyData.Business.Objects.StaticNozzleChanger data = GetChannel().get_StaticNozzleChangerNi_Long(OID_Long,
                                        ParentId_Long,
                                        ServerObjectId);
                                    if(data != null) _fieldStaticNozzleChanger = ObjectInstanceHelper.GetOrCreateStaticNonserver<ProxyData.Business.Objects.StaticNozzleChanger, StaticNozzleChanger>(SessionInstance, data, this);
                                }
                            }
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleChanger:ProxyBiz.StaticNozzleChanger StaticNozzleChanger: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                return _fieldStaticNozzleChanger;
            }
            // Static Property
            set
            {
                // Assigning the same reference, or null when already null, does nothing. This
                // check uses Equals on the current object, so it is only done when that object is
                // not null.
                if ((_fieldStaticNozzleChanger != null && _fieldStaticNozzleChanger.Equals(value))
                    || (_fieldStaticNozzleChanger == null && value == null))
                {
                    return;
                }
                else
                {
                    // The new value must belong to this object's session. This is checked once,
                    // before any transaction or server call.
                    ValidateObjectSessionInstances((object)value);
                }

                using (TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A non-null value is sent as a reference by OID. Null goes
                                // through a separate channel call with a null argument.
                                if(value != null)
                                {
                                    GetChannel().set_StaticNozzleChangerRef_Long(OID_Long,
                                        ParentId_Long,
                                        ServerObjectId,
                                        value.OID_Long);
                                    // The id and the cached object are updated together and only
                                    // after the server call succeeds, so the getter's cache lookup
                                    // by id and the held object stay in agreement.
                                    _fieldStaticNozzleChangerId.SetOID(value.OID_Long, SessionInstance);
                                    _fieldStaticNozzleChanger = value;
                                }
                                else
                                {
                                    // This means the server gets a "null" reference
                                    GetChannel().set_StaticNozzleChanger_Long(OID_Long,
                                        ParentId_Long,
                                        ServerObjectId,
                                        null);
                                    // An OID of 0 is stored for "no link", so the getter falls
                                    // back to asking the server when it is next read.
                                    _fieldStaticNozzleChangerId.SetOID(0, SessionInstance);
                                    _fieldStaticNozzleChanger = null;
                                }
                                break; // The transaction is complete
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleChanger:ProxyBiz.StaticNozzleChanger StaticNozzleChanger: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        #endregion


        #region ==== Business Rules (methods only) ====

        /// <summary>
        /// Business rule check in the SetOffset().
        /// </summary>
        static void OnSetOffsetBusinessRuleCheck(double dX,
    double dY)
        {
        }
        /// <summary>
        /// Business rule check in the SetStaticNozzleChanger().
        /// </summary>
        void OnSetStaticNozzleChangerBusinessRuleCheck(StaticNozzleChanger staticNozzleChanger)
        {
            // A reload is used because this method sends the change straight to the server without
            // updating the local link fields.
            BusinessRuleReload();
        }
        #endregion ==== Business Rules (methods only) ====

        #endregion Properties

        #region Non-Property Methods
        /// <summary>
        /// Business rule check in the LoadData(). Loads the Server Reference properties.
        /// NOTE: These resource references are not persisted,but also not reset when an object is Reloaded.
        /// </summary>
        protected override void OnLoadData(ProxyData.Architecture.BaseClasses.ObjectBase data)
        {
            ProxyData.Business.Objects.NozzleChanger concreteData = (ProxyData.Business.Objects.NozzleChanger)data;
            // Only the link id is taken from the data here. The StaticNozzleChanger object itself
            // is resolved lazily by the property getter, and an object already held in the field
            // is not reset by a reload.
            _fieldStaticNozzleChangerId.SetOID(concreteData.StaticNozzleChanger, SessionInstance);
        }


        /// <rw:MethodDocumentation>
        /// Offset of the rotated basis part setup coordinate system from the currently active part feeder configuration.
        /// NOTE: This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB.
        /// </rw:MethodDocumentation>
        /// <param name="dX">
        /// Offset of the rotated basis part setup coordinate system in the X axis of the coordinate system of the currently active part feeder configuration.
        /// </param>
        /// <param name="dY">
        /// Offset of the rotated basis part setup coordinate system in the Y axis of the coordinate system of the currently active part feeder configuration.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>No license for object or property being called.</description></item>
        /// <item><description>Unknown network exception.</description></item>
        /// <item><description>Unknown serialization exception.</description></item>
        /// <item><description>Unknown internal exception.</description></item>
        /// </list>
        /// </exception>
        [Obsolete("This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        public void SetOffset(double dX,
            double dY)
        {
            try
            {
                // The arguments are copied to locals before the retry loop so every attempt sends
                // the same pair.
                double retX = dX;
                double retY = dY;
                using (TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // This call takes int ids, so the long OID, parent id and server
                                // id are cast down here.
                                GetChannel().SetOffset((int)OID_Long,
                                    (int)ParentId_Long,
                                    (int)ServerObjectId,
                                    retX,
                                    retY);
                                break; // The transaction is complete
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                        }
                    }
                    transaction.Commit();
                }
                // The rule check runs only after the transaction is committed. It is not reached
                // if the call throws.
                OnSetOffsetBusinessRuleCheck(dX,
                    dY);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger:SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <rw:MethodDocumentation>
        /// Updates the StaticNozzleChanger property and does any needed processing.
        /// Assign a reference.
        /// NOTE: This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB.
        /// </rw:MethodDocumentation>
        /// <param name="staticNozzleChanger">
        /// Static nozzle changer object.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>No license for object or property being called.</description></item>
        /// <item><description>Unknown network exception.</description></item>
        /// <item><description>Unknown serialization exception.</description></item>
        /// <item><description>Unknown internal exception.</description></item>
        /// </list>
        /// </exception>
        [Obsolete("This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        public void SetStaticNozzleChanger(StaticNozzleChanger staticNozzleChanger)
        {
            try
            {
                using (TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A null changer is sent as a null id, by way of the
                                // null-conditional operator and the nullable int cast.
                                GetChannel().SetStaticNozzleChanger((int)OID_Long,
                                    (int)ParentId_Long,
                                    (int)ServerObjectId,
                                    (int?)staticNozzleChanger?.OID_Long);
                                break; // The transaction is complete
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                        }
                    }
                    transaction.Commit();
                }
                // This runs BusinessRuleReload after the server change, so local state is
                // refreshed from the server instead of being patched here.
                OnSetStaticNozzleChangerBusinessRuleCheck(staticNozzleChanger);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger:SetStaticNozzleChanger(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Non-Property Methods

        #region IDeserializationCallback Members

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            //First set the session
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            //Add the object to the static cache, if needed
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            //Set the parents for this object and all child objects
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Obsolete & Internal  Constructors
        /// <summary>
        /// This constructor is intended for internal use only. It should not be used in simulation
        /// models.
        /// </summary>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>Unknown network exception.</description></item>
        /// <item><description>Unknown internal exception.</description></item>
        /// <item><description>No license for object or property being called.</description></item>
        /// </list>
        /// </exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleChanger(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleChanger()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger()");
            }

            // These creating constructors run without a transaction scope. A failed creation
            // therefore has nothing to commit or roll back here.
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
                            continue;
                        }
                        //This initializes a new Server object and loads the object from the server that
                        //this proxy object represents into this proxy object instance in one server hit.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NozzleChanger(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This constructor is intended for internal use only. It should not be used in simulation
        /// models.
        /// </summary>
        /// <param name="session">
        /// The session that this object will use to communicate with the backend SPI adapter.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>Unknown network exception.</description></item>
        /// <item><description>Unknown internal exception.</description></item>
        /// <item><description>No license for object or property being called.</description></item>
        /// </list>
        /// </exception>
        public NozzleChanger(ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger()");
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
                            continue;
                        }
                        //This initializes a new Server object and loads the object from the server that
                        //this proxy object represents into this proxy object instance in one server hit.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NozzleChanger(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This constructor is intended for internal use only. It should not be used in simulation
        /// models.
        /// </summary>
        /// <param name="data">
        /// Used to populate the internal fields in the constructed object.
        /// </param>
        /// <param name="session">
        /// The session that this object will use to communicate with the backend SPI adapter.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>Unknown network exception.</description></item>
        /// <item><description>Unknown internal exception.</description></item>
        /// <item><description>No license for object or property being called.</description></item>
        /// </list>
        /// </exception>
        /// 
        internal NozzleChanger(ProxyData.Business.Objects.NozzleChanger data,
            IObject parent,
            ProxyArch.Session session)
            : base(session)
        {
            //Assign the parent first
            SetParent(parent, true, true);
            // Loaded as a resource sub-object, as the two true flags in SetParent show.
            LoadData(data);
            // Registration in the parent's sub-object cache comes last, after the OID is known
            // from LoadData.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is intended for internal use only. It should not be used in simulation
        /// models.
        /// </summary>
        /// <param name="data">
        /// Used to populate the internal fields in the constructed object.
        /// </param>
        /// <param name="parent">
        /// Used to explicitly set the parent of this object.
        /// </param>
        /// <param name="aid">
        /// This is the assocation id that was used to generate a hierarchy with.
        /// </param>
        /// <param name="session">
        /// The session that this object will use to communicate with the backend SPI adapter.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>Unknown network exception.</description></item>
        /// <item><description>Unknown internal exception.</description></item>
        /// <item><description>No license for object or property being called.</description></item>
        /// </list>
        /// </exception>
        /// 
#pragma warning disable 1574
        /// <seealso cref="Types.AssociationId"/>
#pragma warning restore 1574
        internal NozzleChanger(ProxyData.Business.Objects.NozzleChanger data,
            IObject parent,
            AssociationId aid,
            ProxyArch.Session session)
            : base(session)
        {
            //Assign the parent first
            SetParent(parent,
            false, // Not a resource
            true); // A subObject
            LoadData(data);
            // The association id is set after loading but before cache registration, and
            // OnUpdatedAssociation sends it to the server.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// INTERNAL CONSTRUCTOR INTENDED FOR INSTANITATION ON CLIENT (PROXY) SIDE.
        /// </summary>
        /// <param name="parent">
        /// Parent that this object belongs to. Every subobject has a single parent.
        /// </param>
        /// <param name="notificationCreate">
        /// The notification sent from the server to the client regarding this object.
        /// </param>
        /// <param name="session">
        /// The session object.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>Unknown network exception.</description></item>
        /// </list>
        /// </exception>
        internal NozzleChanger(IObject parent,
            ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
            ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            // Assign the parent first
            SetParent(parent,
            false, // It is never a resource
            true); // Yes, it is a subObject
            // Update the type from direct
            UpdateObjectType(ObjectType.NozzleChanger);

            #region Properties
            // Fields
            // Fields: Direct
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }



            // AssociationEnds
            _fieldAdjustableNozzleMagazines = new ListProxy<AdjustableNozzleMagazine>(SessionInstance,
                        this,
                        AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines,
                        false, // Not from Worker.  Only set to true if the association was directly configured via the Worker this application instance belongs to.
                        false);  // Not a resource

            _fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
            _fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
            _fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
            _fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
            _fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;

            #endregion Properties

            //Now the object is fully initialized so mark it as loaded
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// INTERNAL CONSTRUCTOR INTENDED FOR INSTANITATION ON CLIENT (PROXY) SIDE.
        /// </summary>
        /// <param name="parent">
        /// Parent that this object belongs to. Every subobject has a single parent.
        /// </param>
        /// <param name="aid">
        /// An AssociationId to use.
        /// </param>
        /// <param name="session">
        /// Session object.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// List of possible available exception reasons:
        /// <item><description>Unknown network exception.</description></item>
        /// </list>
        /// </exception>
        internal NozzleChanger(IObject parent,
            AssociationId aid,
            ProxyArch.Session session)
            : base(session)
        {
            // Assign the parent first
            SetParent(parent,
            false, // Not a resource
            true); // Yes a subobject
            // Update the type from direct
            UpdateObjectType(ObjectType.NozzleChanger);

            #region Properties
            // Fields
            // AssociationEnds
            _fieldAdjustableNozzleMagazines = new ListProxy<AdjustableNozzleMagazine>(SessionInstance,
                        this,
                        AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines,
                        false, // Not from Worker.  Only set to true if the association was directly configured via the Worker this application instance belongs to.
                        false);  // Not a resource

            _fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
            _fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
            _fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
            _fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
            _fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;

            #endregion

            // The association is stored after the collection is wired, then the object is marked
            // loaded and registered with its parent.
            _aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Obsolete & Internal  Constructors

        #region Internal Methods

        /// <summary>
        /// Loads the data represented by an underlying IDL .NET Data object into this
        /// ProxyBiz object instance.
        /// </summary>
        /// <param name="data">
        /// .NET Data Object loaded from the IDL.
        /// </param>
        internal override void LoadDataFromBase(ProxyData.Architecture.BaseClasses.ObjectBase data)
        {
            // A data object of another type is ignored without an error.
            ProxyData.Business.Objects.NozzleChanger concreteData = data as ProxyData.Business.Objects.NozzleChanger;
            if (concreteData != null)
            {
                LoadData(concreteData);
            }
        }

        /// <summary>
        /// INTERNAL FUNCTION. Loads the data represented by an underlying .NET Data object into this
        /// ProxyBiz object instance.
        /// </summary>
        /// <param name="data">
        /// .NET Data Object loaded from the IDL.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>Unknown network exception.</description></item>
        /// </list>
        /// </exception>
        internal void LoadData(ProxyData.Business.Objects.NozzleChanger data)
        {
            lock (LockObject)
            {
                // Check if the object has already been loaded.
                // Currently this can only happen if the object is marked as Not Dirty, but already loaded.
                // This is a direct result of loading in the hierarchy from a different top level object.
                if (IsLoaded && IsResourceObject)
                {
                    // Since this is a resource, we can be sure that any contained objects are as good as the parent since they
                    // come from the exact same constructor.
                    return;
                }

                Logger.DoLog("Loading NozzleChanger with OID: {0}", data.OID_Long);

                // IsLoaded stays false for the rest of the load and becomes true again only at the
                // end. If anything in between throws, the object is left marked as not loaded.
                IsLoaded = false;

                #region Check for oid transform
                //The object may be new at the point we load the data
                //In the IDL callback to create the object, we may set a new oid and ask to create it
                //In that case, we need to check if any sub sobjects in the child collection were 
                //created and then loaded first
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    //the newly created object actually has a different oid, so .. setting this member from the base class just to make sure
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                #endregion

                #region Fields
                // Fields
                // Fields: Direct
                SetOid(data.OID_Long);
                //Load the base nonserver object
                base.LoadData(data);

                // The object is registered in the cache under its final OID, which is why the OID
                // is mapped and set before this line.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this); 
                _fieldNozzlePerReceptacle = data.NozzlePerReceptacle;
                _fieldFrozen = data.Frozen;




                // AssociationEnds
                if (_fieldAdjustableNozzleMagazines == null)
                {
                    // Build a RO collection if it is not already present.
                    if (IsResourceObject)
                    {
                        _fieldAdjustableNozzleMagazines = new ListProxy<AdjustableNozzleMagazine>(SessionInstance,
                            this,
                            false,  // Not a read only collection
                            false); // Not a resource

                    }
                    else
                    {
                        _fieldAdjustableNozzleMagazines = new ListProxy<AdjustableNozzleMagazine>(SessionInstance,
                        this,
                        AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines,
                        false, // Not from Worker.  Only set to true if the association was directly configured via the Worker this application instance belongs to.
                        false);  // Not a resource

                        // These handlers are attached to the newly built collection only, so the
                        // population below goes through AddInternal, and the handlers are attached
                        // exactly once per collection.
                        _fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
                        _fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
                        _fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
                        _fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
                        _fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;
                    }

                    if (data.AdjustableNozzleMagazines != null)
                    {
                        foreach (ProxyData.Business.Objects.AdjustableNozzleMagazine objData in data.AdjustableNozzleMagazines)
                        {
                            AdjustableNozzleMagazine obj = ObjectInstanceHelper.GetOrCreateNonserver
                                <ProxyData.Business.Objects.AdjustableNozzleMagazine, AdjustableNozzleMagazine>
                                    (SessionInstance, objData, (IObject)_fieldAdjustableNozzleMagazines, AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false);

                            // AddInternal with -1 appends to the end, keeping the server's order.
                            // It is used here so the initial fill does not fire ListAdding and
                            // echo each magazine back to the server.
                            _fieldAdjustableNozzleMagazines.AddInternal(obj, -1); // Negative one means add to the end.
                        }
                    }

                }
                else
                {
                    // Reuse the collection and try to avoid more hits to NonServerManager.
                    if (data.AdjustableNozzleMagazines != null)
                    {
                        // Setup a diccionary with the current index location and existing object.
                        Dictionary<long, AdjustableNozzleMagazine> dictNewIdxRef = CollectionHelper.GetNewIndexesAndObjects
                            <ProxyData.Business.Objects.AdjustableNozzleMagazine, AdjustableNozzleMagazine>(_fieldAdjustableNozzleMagazines,
                            data.AdjustableNozzleMagazines);

                        // Create a new list for the sync.
                        List<AdjustableNozzleMagazine> newSyncList = new List<AdjustableNozzleMagazine>(data.AdjustableNozzleMagazines.Count);
                        int i = 0;
                        foreach (ProxyData.Business.Objects.AdjustableNozzleMagazine objData in data.AdjustableNozzleMagazines)
                        {
                            AdjustableNozzleMagazine obj = null;
                            // Index i counts positions in the server list, matching the keys of
                            // dictNewIdxRef. For example, if the magazine at new position 2 is
                            // already held, it is reused and reloaded. Other positions are looked
                            // up in the session cache or created.
                            if (dictNewIdxRef.ContainsKey(i))
                            {
                                //Use the one that was found.
                                obj = dictNewIdxRef[i];
                                // A reused proxy is refreshed from the new data so it does not
                                // keep values from the previous load.
                                obj.LoadData(objData);
                            }
                            else
                            {
                                //See if the object exists in session cache
                                obj = ObjectInstanceHelper.GetOrCreateNonserver
                                    <ProxyData.Business.Objects.AdjustableNozzleMagazine, AdjustableNozzleMagazine>
                                        (SessionInstance, objData, (IObject)_fieldAdjustableNozzleMagazines, AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false);
                            }

                            newSyncList.Add(obj);
                            i++;
                        }
                        // The whole new order is applied in one internal sync, so local membership
                        // and order match the server afterwards without firing the add, remove or
                        // move handlers.
                        _fieldAdjustableNozzleMagazines.SyncInternal(newSyncList);
                    }
                    else
                    {
                        // A null list from the server means no magazines, so the local collection
                        // is emptied without a server call.
                        _fieldAdjustableNozzleMagazines.ClearInternal();
                    }
                }



                #endregion Fields
                //Add the object to the static cache, if needed, or update - stinks a bit, but needed in the case
                //Of the zero-hit stuff for things such as WorkerSessions & HAS nodes, etc..
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                //Update the object type based on the object version
                UpdateObjectType(ObjectType.NozzleChanger);



                // OnLoadDataComplete runs before IsLoaded is set back to true, so code it calls
                // still sees the object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion Internal Methods

        #region Non-Property Methods

        #region Reload Methods

        /// <summary>
        /// <rw:MethodDocumentation/>
        /// </summary>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>No license for object or property being called.</description></item>
        /// <item><description>Unknown network exception.</description></item>
        /// <item><description>Unknown serialization exception.</description></item>
        /// <item><description>Unknown internal exception.</description></item>
        /// </list>
        /// </exception>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger.Reload()");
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
                            continue;
                        }
                        // A reload fetches fresh data and runs the full LoadData, including the
                        // OID mapping and the magazine sync. For an already loaded resource
                        // object, LoadData returns early.
                        ProxyData.Business.Objects.NozzleChanger data = GetChannel().Reload_Long(OID_Long,
                                ParentId_Long,
                                ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break; // The transaction is complete
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NozzleChanger.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion Reload Methods


        #endregion Non-Property Methods

        #region Event Methods

        #region Events

        /// <summary>
        /// Called when an object is added to the AdjustableNozzleMagazines property
        /// </summary>
        /// <param name="sender"><see cref="ListProxy&lt;T&gt;"/></param>
        /// <param name="args"><see cref="ListChangeArgs"/></param>
        /// <returns>Position of the object in the list</returns>
        private long OnAdjustableNozzleMagazinesAdding(object sender, ListChangeArgs args)
        {
            // The handlers do not retry. A communication error leaves the transaction uncommitted
            // and reaches the caller of the list operation.
            long ret = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // The magazine must belong to this session before its OID is sent to the server.
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // The server is told about the add by the magazine's OID. The return value of
                    // -1 is what the handler passes back to the list, as in the other list
                    // handlers.
                    GetChannel().AdjustableNozzleMagazinesAdd_Long(OID_Long,
                        ParentId_Long,
                        ServerObjectId,
                        ((AdjustableNozzleMagazine)args.Item).OID_Long);
                }
                transaction.Commit(); // Tell the transaction handler that this transaction is ready to be completed
            }
            return ret;
        }

        /// <summary>
        /// Called when an object is remove from the AdjustableNozzleMagazines property
        /// </summary>
        /// <param name="sender"><see cref="ListProxy&lt;T&gt;"/></param>
        /// <param name="args"><see cref="ListChangeArgs"/></param>
        /// <returns>Position of the object in the list</returns>
        private long OnAdjustableNozzleMagazinesRemoving(object sender, ListChangeArgs args)
        {
            long ret = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The index is read from the local list while it still holds the item, since
                    // the removing event fires before the local removal. The server is told the
                    // position, not the OID.
                    GetChannel().AdjustableNozzleMagazinesRemove_Long(OID_Long,
                        ParentId_Long,
                        ServerObjectId,
                        AdjustableNozzleMagazines.IndexOf((AdjustableNozzleMagazine)args.Item));
                }
                transaction.Commit(); // Tell the transaction handler that this transaction is ready to be completed
            }
            return ret;
        }

        /// <summary>
        /// Called when this proxies AdjustableNozzleMagazines is being cleared
        /// </summary>
        /// <param name="sender"><see cref="ListProxy&lt;T&gt;"/></param>
        /// <param name="args"><see cref="ListChangeArgs"/></param>
        /// <returns>Always -1 since in Clear mode</returns>
        private long OnAdjustableNozzleMagazinesClearing(object sender, ListChangeArgs args)
        {
            long ret = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // A clear is sent as a single server call, not as one removal per magazine.
                    GetChannel().AdjustableNozzleMagazinesClear_Long(OID_Long,
                        ParentId_Long,
                        ServerObjectId);
                }
                transaction.Commit(); // Tell the transaction handler that this transaction is ready to be completed
            }
            return ret;
        }

        /// <summary>
        /// Called when an object is swapped in the AdjustableNozzleMagazines proxy
        /// </summary>
        /// <param name="sender"><see cref="ListProxy&lt;T&gt;"/></param>
        /// <param name="args"><see cref="ListChangeArgs"/></param>
        /// <returns>Always -1 since in Swap mode</returns>
        private long OnAdjustableNozzleMagazinesSwapping(object sender, ListChangeArgs args)
        {
            long ret = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are passed through unchanged as the two positions. Their
                    // meaning is set by ListProxy's swap call.
                    GetChannel().AdjustableNozzleMagazinesSwap_Long(OID_Long,
                        ParentId_Long,
                        ServerObjectId,
                        args.Value1,
                        args.Value2);
                }
                transaction.Commit(); // Tell the transaction handler that this transaction is ready to be completed
            }
            return ret;
        }


        /// <summary>
        /// Called when an object is moved in the AdjustableNozzleMagazines proxy
        /// </summary>
        /// <param name="sender"><see cref="ListProxy&lt;T&gt;"/></param>
        /// <param name="args"><see cref="ListChangeArgs"/></param>
        /// <returns>Always -1 since in Move mode</returns>
        private long OnAdjustableNozzleMagazinesMoving(object sender, ListChangeArgs args)
        {
            long ret = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // As with swap, the two values from the list event are sent as given for the
                    // move.
                    GetChannel().AdjustableNozzleMagazinesMove_Long(OID_Long,
                        ParentId_Long,
                        ServerObjectId,
                        args.Value1,
                        args.Value2);
                }
                transaction.Commit(); // Tell the transaction handler that this transaction is ready to be completed
            }
            return ret;
        }

        #endregion Events

        #region Properties

        /// <rw:PropertyDocumentation>
        /// List of existing magazines in a nozzle changer that can be configured.
        /// </rw:PropertyDocumentation>
        [Documentation("List of existing magazines in a nozzle changer that can be configured.")]
        [CollectionType("AdjustableNozzleMagazine",
            CollectionTypeAttribute.PartType.Key, 
            1,
            ObjectStereotype.Object,
            PropertyId.AdjustableNozzleMagazineCollection_Token1)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        // Collection Property
        public ListProxy<AdjustableNozzleMagazine> AdjustableNozzleMagazines
        {
            get
            {
                // The collection instance is returned directly. Changes made through it reach the
                // server via the handlers wired when it was built.
                return _fieldAdjustableNozzleMagazines;
            }
        }

        /// <rw:PropertyDocumentation>
        /// Certain stations, such as the S23, allow you to configure different nozzle
        /// types per nozzle magazine receptacle while others, such as the F4, allow only
        /// one.  A return value of 'True' indicates you may configure different nozzle
        /// types per nozzle magazine receptacle while a return value of 'False' indicates
        /// you may configure only one.
        /// </rw:PropertyDocumentation>
        [DefaultValue(false)]
        [Documentation("Certain stations, such as the S23, allow you to configure different nozzle types per nozzle magazine receptacle while others, such as the F4, allow only one.  A return value of 'True' indicates you may configure different nozzle types per nozzle magazine receptacle while a return value of 'False' indicates you may configure only one.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        // Field Property 
        public bool NozzlePerReceptacle
        {
            get
            {
                return _fieldNozzlePerReceptacle;
            }
            set
            {
                // Setting the value it already has returns at once, with no server call, no
                // transaction and no rollback entry.
                if (_fieldNozzlePerReceptacle.Equals(value))
                {
                    return;
                }

                using (TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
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
                                    continue;
                                }

                                GetChannel().set_NozzlePerReceptacle_Long(OID_Long,
                                    ParentId_Long,
                                    ServerObjectId,
                                    value); // value is the new value that we are attempting to set
                                // The old value is recorded only after the server call has
                                // returned without an exception, so a call that fails and is
                                // retried never leaves a rollback entry for a change that was not
                                // made.
                                RollbackManager.Set(_fieldNozzlePerReceptacle, // Current value
                                    PropertyId.NozzleChanger_NozzlePerReceptacle,
                                    this);
                                // The local field changes only after both the server call and the
                                // rollback entry succeed. If the loop runs out of attempts, the
                                // field keeps its old value.
                                _fieldNozzlePerReceptacle = value; // Assign the new value
                                SessionInstance.IsServiceAlive = true;
                                break; // The transaction is complete
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleChanger:bool NozzlePerReceptacle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <rw:PropertyDocumentation>
        /// Determines if a nozzle setup can be changed by the optimizer.
        /// </rw:PropertyDocumentation>
        [DefaultValue(false)]
        [Documentation("Determines if a nozzle setup can be changed by the optimizer.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        // Field Property 
        public bool Frozen
        {
            get
            {
                return _fieldFrozen;
            }
            set
            {
                // An unchanged value is a no-op: no server round trip and no undo entry.
                if (_fieldFrozen.Equals(value))
                {
                    return;
                }

                using (TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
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
                                    continue;
                                }

                                GetChannel().set_Frozen_Long(OID_Long,
                                    ParentId_Long,
                                    ServerObjectId,
                                    value); // value is the new value that we are attempting to set
                                // As in NozzlePerReceptacle, the rollback entry is written after
                                // the server accepted the value and before the local field
                                // changes, so an undo restores exactly this previous value.
                                RollbackManager.Set(_fieldFrozen, // Current value
                                    PropertyId.NozzleChanger_Frozen,
                                    this);
                                _fieldFrozen = value; // Assign the new value
                                SessionInstance.IsServiceAlive = true;
                                break; // The transaction is complete
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleChanger:bool Frozen: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Angle to be added to the angle of a flexible part.
        /// </summary>
        [Model(false)]
        // Field Property 
        public double Angle
        {
            get
            {
                // If every retry fails without an exception being thrown, the default of 0 is
                // returned.
                double ret = 0;
                int nRetryAttempt = 0;
                // Without a session the getter returns 0 without calling the server.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }

                                // Angle has no backing field. Every read is a server round trip,
                                // made under the object lock.
                                ret = GetChannel().get_Angle_Long(OID_Long,
                        ParentId_Long,
                        ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break; // The transaction is complete
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleChanger:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return ret;
            }
        }
        #endregion Properties

        #region Methods

        /// <rw:MethodDocumentation>
        /// The airoffset refers to the actual difference between theoritical coordinate
        /// system and the air measured coordinate system. This value is a theoritical offset
        /// of the x_offset and y_offset of the NozzleChanger.
        /// </rw:MethodDocumentation>
        /// <param name="pdX">
        /// X Value of the airoffset.
        /// </param>
        /// <param name="pdY">
        /// Y Value of the airoffset.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>Unknown network exception.</description></item>
        /// <item><description>Unknown serialization exception.</description></item>
        /// <item><description>Unknown internal exception.</description></item>
        /// </list>
        /// </exception>
        public void GetOffset(out double pdX,
            out double pdY)
        {
            try
            {
                double x = 0;
                double y = 0;
                // Out parameters must be assigned on every path before any code that can throw,
                // because C# requires it. They are first set to 0 and then updated only after the
                // loop.
                pdX = 0;
                pdY = 0;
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
                                continue;
                            }
                            // The offset is read from the server each time and is not cached in
                            // this object.
                            GetChannel().GetOffset_Long(OID_Long,
                                ParentId_Long,
                                ServerObjectId,
                                out x,
                                out y);
                            SessionInstance.IsServiceAlive = true;
                            break; // The transaction is complete
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                        }
                    }
                }

                // The results are copied out only after the loop. If the retries run out, the
                // caller gets 0, 0.
                pdX = x;
                pdY = y;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// INTERNAL FUNCTION. OnUpdatedAssociation is called whenever this objects parent
        /// has changed and the proxy needs to notify the server of the changes.
        /// </summary>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>Unknown network exception.</description></item>
        /// </list>
        /// </exception>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger.OnUpdatedAssociation()");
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
                            continue;
                        }
                        // The association id is sent as an int cast of the stored _aid.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId,
                                ParentId_Long,
                                ServerObjectId,
                                (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break; // The transaction is complete
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NozzleChanger.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion Methods

        #region IProxy members

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleChanger GetChannel()
        {
            // A channel is looked up per call by contract name and session, so no channel is held
            // by this object.
            return ProxyArch.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleChanger>("INozzleChanger", SessionInstance);
        }

        /// <summary>
        /// Gives the infrastructure the raw service channel for this object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion IProxy Members

        #region Publish/Notifications

        /// <summary>
        /// INTERNAL FUNCTION. Used to create an object on the proxy side based on a command from the
        /// server (we are reacting to a create event sent from the server).
        /// </summary>
        /// <param name="notificationCreate">
        /// Create data from the server.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>Unknown network exception.</description></item>
        /// </list>
        /// </exception>
        internal override void ProcessCreateNotification(ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Only magazine creations are routed to the collection. Any other association id goes
            // to the custom hook.
            switch (notificationCreate.AID_Int)
            {
                case (int)AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines:
                    _fieldAdjustableNozzleMagazines.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// INTERNAL FUNCTION. Removes an object from the proxy side based on a command from the
        /// server (we are reacting to a delete event sent from the server).
        /// </summary>
        /// <param name="nDeleteSubObjectOid">
        /// OID of the object to delete on the proxy side.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// List of possible available exception reasons:
        /// </list>
        /// </exception>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // A deletion is first offered to the magazine collection. The custom hook is asked
            // only if the collection did not own that OID.
            if (_fieldAdjustableNozzleMagazines.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// INTERNAL FUNCTION. Updates an object on the client (proxy) side.
        /// </summary>
        /// <param name="notificationUpdate">
        /// Update data from the server.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// <item><description>Unknown network exception.</description></item>
        /// </list>
        /// </exception>
        internal override void ProcessUpdateNotification(ProxyData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order. SetVersionAndUpdate is given each packet's version and
            // changes the field directly, with no server call and no rollback entry.
            foreach (ProxyData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.NozzleChanger_NozzlePerReceptacle:
                        SetVersionAndUpdate(PropertyId.NozzleChanger_NozzlePerReceptacle,
                            nVersion,
                            ref _fieldNozzlePerReceptacle,
                            (bool)packet.NewValue);
                        break;
                    case PropertyId.NozzleChanger_Frozen:
                        SetVersionAndUpdate(PropertyId.NozzleChanger_Frozen,
                            nVersion,
                            ref _fieldFrozen,
                            (bool)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion Publish/Notifications Members

        #region Internal interface implementations functions
        /// <summary>
        /// INTERNAL function.  Derived classes use this to find an object deeper in it's
        /// hierarchy.
        /// </summary>
        /// <param name="nOid">
        /// Object's ID.
        /// </param>
        /// <returns>Returns the requested object if loaded.</returns>
        ///
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen to long and forward, so both overloads behave the same.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// INTERNAL FUNCTION. Derived classes use this to find an object deeper in it's
        /// hierarchy.
        /// </summary>
        /// <param name="nOid">
        /// Object's ID.
        /// </param>
        /// <returns>The requested object if loaded.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger[{1}]:FindObject({0})", nOid, OID_Long);
            }

            // The finally block logs the result even when a value is returned, so every lookup
            // writes a log line whether or not debug is enabled.
            try
            {
                result = InternalFindObject(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("NozzleChanger[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleChanger[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// INTERNAL function.  Derived classes use this to find an object deeper in it's
        /// hierarchy.
        /// </summary>
        /// <param name="nOid">
        /// Object's ID.
        /// </param>
        /// <returns>Returns the requested object if loaded.</returns>
        ///
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// INTERNAL FUNCTION. Derived classes use this to find an object deeper in it's
        /// hierarchy.
        /// </summary>
        /// <param name="nOid">
        /// Object's ID.
        /// </param>
        /// <returns>The requested object if loaded.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("NozzleChanger[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleChanger[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// INTERNAL FUNCTION.  Gets a list of contained server objects with all other child
        /// object data.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// Only include objects (server objects) that are loaded into the proxy side.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// Current level in the hierarchy.
        /// </param>
        /// <param name="dictServerObjects">
        /// Dictionary of server objects.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// List of possible available exception reasons:
        /// </list>
        /// </exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before logging, because the finally block reads dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("NozzleChanger[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    OID_Long,
                    dictServerObjects.Count);
            }
        }

        /// <summary>
        /// INTERNAL FUNCTION.  Gets a list of all contained child objects for this instance.
        /// </summary>
        /// <param name="childObjects">
        /// List of child objects.
        /// </param>
        /// <exception cref="ArchException">
        /// <p>Thrown when(not all,one or more in any combination of):</p>
        /// <list type="number">
        /// List of possible available exception reasons:
        /// </list>
        /// </exception>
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
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// INTERNAL function.  Derived classes use this to find an object deeper in it's
        /// hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">
        /// Object's ID.
        /// </param>
        /// <returns>Returns the requested object if loaded.</returns>
        ///
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// INTERNAL FUNCTION. Derived classes use this to find an object deeper in it's
        /// hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">
        /// Object's ID.
        /// </param>
        /// <returns>
        /// The requested object if loaded.
        /// </returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("NozzleChanger[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleChanger[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// INTERNAL function.  Derived classes use this to find an object deeper in it's
        /// hierarchy.
        /// </summary>
        /// <param name="nOid">
        /// Object's ID.
        /// </param>
        /// <returns>Returns the requested object if loaded.</returns>
        ///
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// INTERNAL FUNCTION. Derived classes use this to find an object deeper in it's
        /// hierarchy.
        /// </summary>
        /// <param name="nOid">
        /// Object's ID.
        /// </param>
        /// <returns>The requested object if loaded.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleChanger[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("NozzleChanger[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
        }


        #endregion Internal interface implementations functions
        #region IUndo Pattern
        void IUndo.Undo(UndoOperation operation)
        {
            //There should only ever be one and only one property stored in this collection
            UndoProperty undoProp = operation[0];
            // The undo entry holds only the property id and its previous value. This object's ids
            // are not part of it.
            PropertyId propId = undoProp.Id;
            object val = undoProp.Value;
            // Only the two properties listed here are restored locally; any other property id goes
            // to OnCustomUndo, so a new primitive property that records rollback entries needs its
            // own case here.
            switch ((PropertyId)propId)
            {
                #region Properties
                case PropertyId.NozzleChanger_NozzlePerReceptacle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldNozzlePerReceptacle.ToString() + "] Orig Value = [" + ((val != null) ? val.ToString() : null) + "].", "Undo");
                    // The current value is kept before the field is overwritten so that the local
                    // val ends up holding the value being replaced, swapping old and new.
                    object fieldNozzlePerReceptacle = _fieldNozzlePerReceptacle;
                    // The cast assumes the stored value is a boxed bool, which holds for the
                    // rollback entries recorded by the NozzlePerReceptacle setter.
                    _fieldNozzlePerReceptacle = (bool)val;
                    val = fieldNozzlePerReceptacle;
                    break;
                case PropertyId.NozzleChanger_Frozen:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldFrozen.ToString() + "] Orig Value = [" + ((val != null) ? val.ToString() : null) + "].", "Undo");
                    object fieldFrozen = _fieldFrozen;
                    // Same swap as above; the rollback entry for Frozen is recorded as a bool by
                    // the Frozen setter, so the unboxing cast matches.
                    _fieldFrozen = (bool)val;
                    val = fieldFrozen;
                    break;
                #endregion Properties
                default:
                    val = OnCustomUndo(propId, val);
                    break;
            }
        }
        #endregion IUndo Pattern



        #region DEPRECATED
        /// <inheritdoc />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <inheritdoc />
        public override IObject InternalFindObject(long nOid)
        {
            IObject ret;
            try
            {
                // The lookup order is: this object, then the collection itself, then inside the
                // collection, then the custom hook.
                if (OID_Long == nOid)
                {
                    ret = this;
                    return ret;
                }
                IObject obj = null;
                if (_fieldAdjustableNozzleMagazines != null)
                {
                    if (_fieldAdjustableNozzleMagazines.OID_Long == nOid)
                    {
                        ret = _fieldAdjustableNozzleMagazines;
                        return ret;
                    }
                    obj = ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalFindObject(nOid);
                    if (obj != null)
                    {
                        ret = obj;
                        return ret;
                    }
                }

                obj = OnInternalFindObject(nOid);
                ret = obj;
                return ret;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <inheritdoc />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <inheritdoc />
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject ret = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldAdjustableNozzleMagazines != null)
                {
                    if (_fieldAdjustableNozzleMagazines.OID_Long == nOid)
                    {
                        return _fieldAdjustableNozzleMagazines;
                    }
                    ret = ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalFindObjectDeep(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                ret = OnInternalFindObjectDeep(nOid);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <inheritdoc />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <inheritdoc />
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject ret = null;
                // This object is not a server object, so the search starts directly in the
                // collection.
                if (_fieldAdjustableNozzleMagazines != null)
                {
                    ret = ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalFindServerObject(nServerObjectId);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                ret = OnInternalFindServerObject(nServerObjectId);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <inheritdoc />
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once for this object before descending, so children are
                // recorded one level deeper than the caller.
                nHierarchyLevel++;
                // Resource collections are skipped, so server objects reachable only through
                // shared resources are not gathered here.
                if (_fieldAdjustableNozzleMagazines != null && !_fieldAdjustableNozzleMagazines.IsResourceObject)
                {
                    ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <inheritdoc />
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                childObjects.Add(this);
                // Resource and named collections are left out of the sub-object walk.
                if (_fieldAdjustableNozzleMagazines != null && !_fieldAdjustableNozzleMagazines.IsResourceObject && !_fieldAdjustableNozzleMagazines.IsNamedObject)
                {
                    ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <inheritdoc />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <inheritdoc />
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldAdjustableNozzleMagazines != null)
                {
                    // The collection's own OID counts as a match, as in the find methods.
                    if (_fieldAdjustableNozzleMagazines.OID_Long == nOid) return true;
                    if (((InternalIObject)_fieldAdjustableNozzleMagazines).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion DEPRECATED
    }
    #endregion Class: NozzleChanger
}
