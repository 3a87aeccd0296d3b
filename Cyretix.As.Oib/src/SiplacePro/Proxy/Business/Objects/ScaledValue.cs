/*
 * Represents one scaled value as a client-side object that mirrors a server object through a
 * remote channel, and keeps local copies of the unit, the scaling factor type and the display
 * value. Those three copies are filled by LoadData, by server update notifications and by Undo,
 * and the setters write them. Value, RawScalingFactor and RawScalingFactorExponent are not cached
 * and are fetched from the server on every read. Every remote call runs the same retry loop under
 * LockObject. Each setter records the old value in RollbackManager so that Undo can swap it back.
 * Object lookups check this object's own OID and hand everything else to overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;

    using Common = Cyretix.As.Oib.Common;
    using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

#pragma warning disable 1591
#pragma warning disable 1587
#pragma warning disable 1572
#pragma warning disable 1573
    // The class is serializable and implements IDeserializationCallback, so a deserialized
    // instance rebinds itself to a session and the object cache in OnDeserialization. IUndo lets
    // the rollback machinery restore property values, and IProxy exposes the remote channel.
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Proxy", Justification = "This was generated from the model. Dont change it.")]
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Guid.Parse", Justification = "This was generated from the model. Dont change it.")]
    [SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Justification = "This was generated from the model. Dont change it.")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
    [SuppressMessage("Microsoft.Usage", "CA2241:ProvideCorrectArgumentsToFormattingMethods", Justification = "This was generated from the model. Dont change it.")]
    [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "This was generated from the model. Dont change it.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This was generated from the model. Dont change it.")]
    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", Justification = "This was generated from the model. Dont change it.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This was generated from the model. Dont change it.")]
    public sealed class ScaledValue : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IUndo, ProxyArch.Interfaces.IProxy
    {
        #region Fields

        // These fields are the local state behind the Unit, ScalingFactorType and DisplayValue
        // getters. They change only through LoadData, the property setters after a successful
        // remote write, ProcessUpdateNotification and Undo, so reading a property never contacts
        // the server.
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit _fieldUnit;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor _fieldScalingFactorType;
        // This field starts at 0.0 until LoadData or a notification fills it. The setter compares
        // against it with Double.Equals, which treats NaN as equal to NaN and 0.0 as equal to
        // -0.0.
        private Double _fieldDisplayValue;

        #endregion Fields

        #region BusinessRules

        /// <summary>
        /// Check if any business rule should be executed on calling OnClearLimits.
        /// </summary>
        private void OnClearLimitsBusinessRuleCheck()
        {
            // This check has no condition of its own and always delegates to the base
            // BusinessRuleReload.
            this.BusinessRuleReload();
        }

        #endregion BusinessRules

        #region IDeserializationCallback Members

        // Runs after the serializer has rebuilt the object graph, so the restored fields are
        // already present but the session and the parent links are not.
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be assigned first, because the cache registration below goes
            // through _session. If no session is available, that registration is skipped.
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            if (this._session != null && this.IsResourceObject)
            {
                // Only resource objects are registered in the static non-server cache, keyed by
                // OID_Long. Other deserialized instances stay out of the cache.
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Parent links are restored last, once this object has its session and, where it
            // applies, its cache entry.
            this.SetParentsAfterDeserialization();
        }

        #endregion

        #region Properties

/////////////////////////////////////////////////////////////////////////////

        #region Non Primitive Properties

        #endregion Non Primitive Properties

/////////////////////////////////////////////////////////////////////////////
        #region Primitive Properties

        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit.Undefined)]
        [ProxyArch.Attributes.Documentation("The unit of the scaled value.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit Unit
        {
            // Returns the cached unit without a server round trip. The value can therefore be
            // older than the server's until a notification, a Reload or a LoadData updates it.
            get
            {
                return this._fieldUnit;
            }
            set
            {
                // Assigning the current value does nothing: no transaction is opened, no remote
                // call is made and no rollback entry is written. This keeps the undo history free
                // of no-op changes.
                if (this._fieldUnit.Equals(value))
                {
                    return;
                }
                // The write is wrapped in a session transaction. If an exception escapes the retry
                // loop, Commit is skipped and the scope is disposed without committing.
                using (ProxyArch.Objects.TransactionScope transaction = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;
                    // Holding LockObject serializes this write with the other remote calls, loads
                    // and reloads on the same instance, so the field, the rollback entry and the
                    // server value change together.
                    lock (this.LockObject)
                    {
                        // The loop ends in one of three ways: the break after a successful write,
                        // a rethrown non-communication exception, or the helpers that receive
                        // retry by reference moving it up to MaxNumberOfRetryAttempts. Nothing
                        // else in the loop changes retry.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session already knows the service is down, and it is
                                // not still initializing, the liveness check is forced before any
                                // write is tried. During initialization the write is attempted
                                // straight away.
                                if ((this.SessionInstance.IsServiceAlive == false) && (!this.SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    // The continue goes back to the loop condition, so a retry
                                    // count that ForceCheckAlive has raised to the maximum ends
                                    // the loop without a write.
                                    continue;
                                }
                                // The remote write comes first and sends the enum as its int
                                // value. If it throws, the rollback log and the local field below
                                // are left untouched, so local and server state do not drift
                                // apart.
                                this.GetChannel().set_Unit_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId,(int)value);
                                // The old value is logged under ScaledValue_Unit before the field
                                // is overwritten. This is the value that Undo later swaps back in.
                                this.RollbackManager.Set(this._fieldUnit, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_Unit, this);
                                this._fieldUnit=value;
                                // A successful call marks the service alive again, which lets
                                // later calls on this session skip the forced liveness check.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication and socket failures are passed to the shared
                                // helper along with the retry counter. The loop then tries again
                                // for as long as retry stays below the maximum.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Any other exception is logged at error level and rethrown
                                // unchanged, with no retry, so it also skips the transaction
                                // commit.
                                Common.Proxy.Logging.Logger.DoLog("ScaledValue:ProxyBizTypes.SIUnit Unit: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit is reached only when no exception has escaped the loop.
                    transaction.Commit();
                }
            }
        }

        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor.None)]
        [ProxyArch.Attributes.Documentation("The scaling factor.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor ScalingFactorType
        {
            // Returns the cached scaling factor type. Like Unit, it changes only through the
            // setter, LoadData, notifications or Undo.
            get
            {
                return this._fieldScalingFactorType;
            }
            set
            {
                // The same no-op shortcut as Unit applies: an equal enum value causes no
                // transaction, no remote call and no rollback entry.
                if (this._fieldScalingFactorType.Equals(value))
                {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope transaction = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;
                    lock (this.LockObject)
                    {
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((this.SessionInstance.IsServiceAlive == false) && (!this.SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
                                // The same write-then-record order as the Unit setter applies. The
                                // enum travels to the server as an int, and local state changes
                                // only after the call returns.
                                this.GetChannel().set_ScalingFactorType_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId,(int)value);
                                // The rollback entry is keyed by ScaledValue_ScalingFactorType,
                                // which is the id that the Undo switch matches to restore this
                                // field.
                                this.RollbackManager.Set(this._fieldScalingFactorType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_ScalingFactorType, this);
                                this._fieldScalingFactorType=value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog("ScaledValue:ProxyBizTypes.ScalingFactor ScalingFactorType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        // This property has no local field and is marked Model(false). Each read makes a server
        // call under LockObject, so reading it in a loop costs one round trip per read.
        [ProxyArch.Attributes.Model(false)]
        public Double Value
        {
            get
            {
                // If SessionInstance is null, no call is made and 0 is returned. If the retry loop
                // ends without a successful call and without an exception, the result is also 0.
                double retVal = 0;
                int retry = 0;
                // Unlike the setters, the read-only getters check for a missing session before
                // they touch its retry settings.
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((this.SessionInstance.IsServiceAlive == false) && (!this.SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
                                // The server computes the value from its current state. The
                                // locally cached DisplayValue and ScalingFactorType play no part
                                // in this result.
                                retVal = this.GetChannel().get_Value_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog("ScaledValue:double Value: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
        }

        // This property is read from the server on every access, with the same null-session and
        // retry rules as Value. A 0 result can therefore also mean that no call was made.
        [ProxyArch.Attributes.Model(false)]
        public Double RawScalingFactor
        {
            get
            {
                double retVal = 0;
                int retry = 0;
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((this.SessionInstance.IsServiceAlive == false) && (!this.SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
                                // This is a double fetched directly from the server. It does not
                                // depend on the cached ScalingFactorType enum.
                                retVal = this.GetChannel().get_RawScalingFactor_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog("ScaledValue:double RawScalingFactor: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
        }

        // This is an int fetched from the server on every access. It defaults to 0 when there is
        // no session, following the same pattern as the other computed getters.
        [ProxyArch.Attributes.Model(false)]
        public Int32 RawScalingFactorExponent
        {
            get
            {
                int retVal = 0;
                int retry = 0;
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((this.SessionInstance.IsServiceAlive == false) && (!this.SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
                                // This is a separate round trip from RawScalingFactor. Reading
                                // both values makes two calls, and the server state can change
                                // between them.
                                retVal = this.GetChannel().get_RawScalingFactorExponent_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog("ScaledValue:int RawScalingFactorExponent: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
        }

        // This is the only double the class caches. The setter and the notification path keep it
        // aligned with the server.
        [System.ComponentModel.DefaultValue(0)]
        [ProxyArch.Attributes.Documentation("The displayed value, which needs to be multiplied to with the scaling factor in order to get the raw value.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public Double DisplayValue
        {
            get
            {
                return this._fieldDisplayValue;
            }
            set
            {
                // Double.Equals drives the shortcut. Setting -0.0 when the field holds 0.0 returns
                // here, and so does setting NaN when the field already holds NaN.
                if (this._fieldDisplayValue.Equals(value))
                {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope transaction = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;
                    lock (this.LockObject)
                    {
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((this.SessionInstance.IsServiceAlive == false) && (!this.SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
                                // The double is sent as it is, without any conversion. The field
                                // is updated only after the server has accepted the value.
                                this.GetChannel().set_DisplayValue_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId,value);
                                // The prior double is boxed into the rollback log under
                                // ScaledValue_DisplayValue, and Undo unboxes it back as Double.
                                this.RollbackManager.Set(this._fieldDisplayValue, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_DisplayValue, this);
                                this._fieldDisplayValue=value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog("ScaledValue:double DisplayValue: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        #endregion Primitive Properties
        #endregion Properties

        #region Constructors
        // This constructor uses the base class's parameterless constructor, so SessionInstance
        // comes from the base class rather than from a caller-supplied session. It then creates a
        // new server object.
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use ScaledValue(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ScaledValue()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue()");
            }
            int retry = 0;
            lock (this.LockObject)
            {
                while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((this.SessionInstance.IsServiceAlive == false) && (!this.SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                            continue;
                        }
                        // Create returns the data for a newly created server object. LoadData then
                        // adopts its OID and field values and registers this instance in the
                        // session's object cache.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ScaledValue(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }


        // This is the same creation path as the parameterless constructor, but it is bound to the
        // given session, so the channel, the retry settings and the cache all come from that
        // session.
        public ScaledValue(ProxyArch.Objects.Session session)
                    : base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue()");
            }
            int retry = 0;
            lock (this.LockObject)
            {
                while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((this.SessionInstance.IsServiceAlive == false) && (!this.SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                            continue;
                        }
                        // The whole create-and-load step is retried as a unit. A communication
                        // failure during Create leads to a fresh Create on the next attempt.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ScaledValue(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        // Wraps server data that already exists under a parent. No remote call is made, and the
        // parent's object cache receives this instance.
        internal ScaledValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
                    : base(session)
        {
            // Need to set the parent first so the proper ObjectCache can be found when calling
            // AddToServerObjectSubObjectCache in LoadData
            this.SetParent(parent, true, true);
            this.LoadData(data);
            // Registration with the parent's sub-object cache comes after LoadData, so the OID it
            // uses is the one that LoadData resolved.
            this.AddToServerObjectSubObjectCache(parent);
        }

        // This variant also remembers which association of the parent holds this object.
        // OnUpdatedAssociation later sends that association id to the server.
        internal ScaledValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue data, ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
                    : base(session)
        {
            // Need to set the parent first so the proper ObjectCache can be found when calling
            // AddToServerObjectSubObjectCache in LoadData
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is assigned after LoadData, so LoadData runs with the association id at its
            // default value.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        // Builds the object from a server create notification instead of from a data contract, so
        // no remote call is made.
        internal ScaledValue(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
                    : base(session, notificationCreate)
        {
            // Need to set the parent first so the proper ObjectCache can be found when calling
            // AddToServerObjectSubObjectCache in ProcessUpdateNotification
            this.SetParent(parent, false, true);
            // The object type is set before any update packets are applied, because those packets
            // are routed by the property id that ProcessUpdateNotification switches on.
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ScaledValue);

            // A create notification can arrive with no update. In that case the three cached
            // fields keep their type defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object is marked loaded here even though LoadData never ran.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        // Creates an empty placeholder under a parent for a given association, without data and
        // without a remote call. Unit, ScalingFactorType and DisplayValue keep the zero value of
        // their types until a notification or a Reload fills them.
        internal ScaledValue(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
                    : base(session)
        {
            // Need to set the parent first so the proper ObjectCache can be found when calling
            // AddToServerObjectSubObjectCache in LoadData
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ScaledValue);
            this._aid = aid;
            // Marking the object loaded without any data means that, for a resource object, a
            // later LoadData returns early and keeps these defaults.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors

        #region Internal Methods

        // Entry point that the base class uses to feed data in. Data of any other contract type
        // fails the as-cast and is ignored without an error.
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue scaledValueData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue;
            if (scaledValueData != null)
            {
                this.LoadData(scaledValueData);
            }
        }

        // Copies a data contract into this proxy under LockObject. It is shared by the creating
        // constructors, the data constructors, Reload and LoadDataFromBase.
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue data)
        {
            lock (this.LockObject)
            {
                // A resource object that is already loaded is never overwritten. For such an
                // object, Reload fetches data but the cached fields stay as they were.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                // This log call is not guarded by IsDebugEnabled, so it runs on every load that
                // gets past the early return.
                Common.Proxy.Logging.Logger.DoLog("Loading ScaledValue with OID: {0}", data.OID_Long);
                // IsLoaded is false for the length of the load and becomes true again only at the
                // end. If a step throws, it stays false.
                this.IsLoaded = false;
                // Negative OIDs are placeholders that the session may have mapped to real ids. For
                // example, if data.OID_Long is -5 and MapOids maps -5 to 1200, the caller's data
                // object is rewritten to 1200 and SetOid receives 1200. An unmapped negative OID
                // is kept unchanged.
                if ((data.OID_Long < 0) && (this.SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // Every load registers the instance as newly created under its resolved OID. This
                // happens before the fields are copied, so the cache entry can briefly hold an
                // object with old field values.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // The int values are cast straight to the enums without a range check, so an
                // unknown number from the server becomes an unnamed enum value rather than an
                // error.
                this._fieldUnit = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit)data.Unit_Int;
                this._fieldScalingFactorType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor)data.ScalingFactorType_Int;
                this._fieldDisplayValue = data.DisplayValue;
                // Only resource objects are also placed in the static non-server cache, the same
                // cache that OnDeserialization uses.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ScaledValue);
                // The completion hook runs after every field is set and the type is known, but
                // before IsLoaded turns true.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        // Fetches the latest server data for this OID and parent and passes it through LoadData.
        // Because of LoadData's early return, a loaded resource object is not refreshed.
        public override void Reload()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue.Reload()");
            }
            int retry = 0;
            lock (this.LockObject)
            {
                while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((this.SessionInstance.IsServiceAlive == false) && (!this.SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                            continue;
                        }
                        // Fetch and load are retried together. A failure during either one leads
                        // to a fresh fetch on the next attempt.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ScaledValue.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion Internal Methods

        #region Common Methods
        // Tells the server that the association this object sits in has changed, using the _aid
        // stored by one of the association constructors. If none was stored, the default value is
        // sent.
        protected override void OnUpdatedAssociation()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue.OnUpdatedAssociation()");
            }
            int retry = 0;
            lock (this.LockObject)
            {
                while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((this.SessionInstance.IsServiceAlive == false) && (!this.SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                            continue;
                        }
                        // The association id is sent as its int value, and the call returns
                        // nothing that is applied locally.
                        this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId,(int)this._aid);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("ScaledValue.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion Common Methods
        #region Private Methods

        // Each call asks the session manager for the typed channel registered under the name
        // IScaledValue for this object's session. Every remote member goes through this method, so
        // objects in different sessions use different channels.
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IScaledValue GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IScaledValue>("IScaledValue", this.SessionInstance);
        }
        #endregion Private Methods

        #region IProxy Members
        // Returns the raw service channel instead of this proxy, so callers can invoke the
        // contract directly, outside the retry loops and the rollback logging.
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion IProxy Members

        #region Notification Methods

        // The switch has no specific cases, so every create notification, whatever its association
        // id, goes to the custom hook.
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            Int32 ptId = notificationCreate.AID_Int;
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)ptId)
            {
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        // A true result means the hook found and removed the deleted sub-object, and the
        // notification list is updated to match.
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            //return true if found, proxy will update notification list accordingly
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        // Packets are applied in the order they arrive. A packet can update only one of the three
        // cached fields. Computed values such as Value are not part of this mapping.
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                // The packet's version travels with the new value, so SetVersionAndUpdate can
                // decide, for each property, whether the update is applied.
                int version = updatePacket.Version;
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)updatePacket.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_Unit:
                            // NewValue is unboxed to SIUnit, which succeeds when it holds either
                            // an SIUnit or its underlying int. Any other boxed type throws
                            // InvalidCastException.
                            this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_Unit, version, ref this._fieldUnit, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_ScalingFactorType:
                            this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_ScalingFactorType, version, ref this._fieldScalingFactorType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_DisplayValue:
                            // The Double unboxing cast needs a boxed double exactly. A boxed int
                            // or float, for example, throws InvalidCastException rather than being
                            // converted.
                            this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_DisplayValue, version, ref this._fieldDisplayValue, ((Double)updatePacket.NewValue));
                        break;
                    default:
                        // Property ids that this class does not know about go to the custom hook
                        // instead of being dropped.
                        this.OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        #endregion Notification Methods

        #region FindObject Methods

        /// <summary>
        /// Should not be used.
        /// </summary>
        /// <param name="nOid">The "Oid" reference should not be used.</param>
        /// <returns>This parameter should not be used.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(Int32 nOid)
        {
            // Widens the id to long and forwards to the long overload, so both overloads share one
            // lookup and one logging path.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Should not be used.
        /// </summary>
        /// <param name="nOid">The "Oid" reference should not be used.</param>
        /// <returns>This parameter should not be used.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
        public override ProxyArch.Interfaces.IObject FindObject(Int64 nOid)
        {
            // retVal starts as null, so an exception thrown by the lookup is logged twice: as an
            // error in the catch, and as did-not-find in the finally.
            ProxyArch.Interfaces.IObject retVal = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try
            {
                // The real search happens in InternalFindObject, which answers for this object's
                // own OID and otherwise asks the hook.
                retVal = this.InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block logs the outcome whether or not debug logging is enabled, and
                // names the type of the object that was found.
                if (retVal != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("ScaledValue[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("ScaledValue[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return retVal;
        }


        /// <summary>
        /// Should not be used.
        /// </summary>
        /// <param name="nOid">The "Oid" reference should not be used.</param>
        /// <returns>This parameter should not be used.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            // Widens the id to long and forwards to the long overload of FindObjectDeep.
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Should not be used.
        /// </summary>
        /// <param name="nOid">The "Oid" reference should not be used.</param>
        /// <returns>This parameter should not be used.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            // This has the same logging and exception shape as FindObject, but it delegates to the
            // deep variant of the internal search.
            ProxyArch.Interfaces.IObject retVal = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try
            {
                retVal = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("ScaledValue[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("ScaledValue[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return retVal;
        }


        /// <summary>
        /// Should not be used.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">The "bOnlyIncludeLoaded" reference should not be used.</param>
        /// <param name="nHierarchyLevel">The "nHierarchyLevel" reference should not be used.</param>
        /// <param name="dictServerObjects">The "dictServerObjects" reference should not be used.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or delegation, because the finally
            // block below reads its Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try
            {
                // Results are added to the caller's dictionary, so objects collected in earlier
                // calls stay in the count that is logged below.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count logged here is the dictionary's total size, including any entries that
                // were in it before this call.
                Common.Proxy.Logging.Logger.DoLog("ScaledValue[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Should not be used.
        /// </summary>
        /// <param name="childObjects">The "childObjects" reference should not be used.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
        public override void GetChildSubObjects(System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // A null list is rejected up front, because the internal method adds this object to it
            // straight away.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Should not be used.
        /// </summary>
        /// <param name="nServerObjectId">The "nServerObjectId" reference should not be used.</param>
        /// <returns>This parameter should not be used.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            // Widens the server object id to long and forwards to the long overload.
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Should not be used.
        /// </summary>
        /// <param name="nServerObjectId">The "nServerObjectId" reference should not be used.</param>
        /// <returns>This parameter should not be used.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            // Unlike FindObject, the search this delegates to never matches this object itself. A
            // result can only come from the hook.
            ProxyArch.Interfaces.IObject retVal = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                retVal = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("ScaledValue[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("ScaledValue[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return retVal;
        }


        /// <summary>
        /// Should not be used.
        /// </summary>
        /// <param name="nOid">The "Oid" reference should not be used.</param>
        /// <returns>This parameter should not be used.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            // Widens the id to long and forwards to the long overload.
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Should not be used.
        /// </summary>
        /// <param name="nOid">The "Oid" reference should not be used.</param>
        /// <returns>This parameter should not be used.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This was generated from the model. Dont change it.")]
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            // The result defaults to false, so a thrown exception is logged as returning false
            // before it propagates.
            Boolean retVal = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try
            {
                retVal = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This line logs on every call, independent of the debug setting, and reports the
                // boolean that is being returned.
                Common.Proxy.Logging.Logger.DoLog("ScaledValue[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID_Long);
            }
            return retVal;
        }
        #endregion FindObject Methods

        /// <summary>
        /// Handle all of the    properties undos.
        /// </summary>
        /// <param name="operation">operation parameter</param>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first property in the operation is restored. Each rollback entry written by
            // the setters describes a single property.
            ProxyArch.Rollback.UndoProperty prevProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId previousPropertyId = prevProperty.Id;
            // temp holds the boxed previous value, exactly as the setter passed it to
            // RollbackManager.Set.
            object temp = prevProperty.Value;

            switch (previousPropertyId)
            {
                // Restoring a field here does not call the server. It changes only the local copy
                // and leaves any server rollback to the surrounding rollback machinery.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_Unit:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + previousPropertyId + "] Value ] [" + this._fieldUnit.ToString() + "] Orig Value = [" + (temp == null ? null : temp.ToString()) + "].", "Undo");

                    // swap values
                    object fieldUnit = this._fieldUnit;
                    // Unboxing to SIUnit accepts a boxed SIUnit or a boxed int. A null temp throws
                    // NullReferenceException.
                    this._fieldUnit=(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit)temp;;
                    temp = fieldUnit;;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_ScalingFactorType:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + previousPropertyId + "] Value ] [" + this._fieldScalingFactorType.ToString() + "] Orig Value = [" + (temp == null ? null : temp.ToString()) + "].", "Undo");

                    // swap values
                    object fieldScalingFactorType = this._fieldScalingFactorType;
                    // This follows the same unboxing rules as the Unit case, cast to
                    // ScalingFactor. The current value is captured first so that it is not lost.
                    this._fieldScalingFactorType=(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor)temp;;
                    temp = fieldScalingFactorType;;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_DisplayValue:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + previousPropertyId + "] Value ] [" + this._fieldDisplayValue.ToString() + "] Orig Value = [" + (temp == null ? null : temp.ToString()) + "].", "Undo");

                    // swap values
                    object fieldDisplayValue = this._fieldDisplayValue;
                    // This needs temp to be a boxed double. That holds for entries written by the
                    // DisplayValue setter, which logs the double field.
                    this._fieldDisplayValue=(Double)temp;;
                    temp = fieldDisplayValue;;
                    break;
                default: // Custom code 
                    // Property ids this class does not handle go to OnCustomUndo, which receives
                    // the stored value.
                    temp = OnCustomUndo(previousPropertyId, temp);
                    break;
            }
        }

        #region Internal FindObject Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            // Widens the id to long and forwards to the long overload.
            return this.InternalFindObject((long)nOid);
        }

        public override ProxyArch.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // A match on this object's own OID returns this object without consulting the
                // hook.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // Any other OID goes to the hook, whose result, including null, is returned as it
                // is.
                return this.OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            // Widens the id to long and forwards to the long overload of the deep search.
            return this.InternalFindObjectDeep((long)nOid);
        }

        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                // The deep search checks this object's own OID first and then asks the hook.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return this.OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            // Widens the id to long and forwards to the long overload.
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                // There is no check against this object's own id here, so the result comes only
                // from the hook.
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised by one before the hook runs, so a call with level 0 reaches
                // the hook with 1. The change is made to a local copy, and the caller's value
                // stays unchanged.
                nHierarchyLevel++;
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added first and then whatever the hook contributes. A list passed
                // in twice gets this object twice.
                childObjects.Add(this);
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // A true result here means the OID is this object's own. Any other OID is answered
                // by the hook.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion Internal FindObject Methods

#pragma warning restore 1591
#pragma warning restore 1587
#pragma warning restore 1572
#pragma warning restore 1573
    }
}
