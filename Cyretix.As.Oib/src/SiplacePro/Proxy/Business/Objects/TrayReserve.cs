/*
 * Client-side proxy for one tray reserve object held by a remote service: constructors create or
 * adopt the server object, and property setters and operations each send one call through a
 * channel taken from the session before the accepted value is copied into local fields. Each
 * remote call uses the same pattern: take the object's lock, loop up to the session's retry limit,
 * probe the service when it is marked down, retry on communication or socket errors, and log and
 * rethrow anything else. LoadData copies a data contract into the fields, including the feeder
 * offset, the verification attribute dictionary and the reserve type, while create, update and
 * delete notifications from the service patch the same fields. Setters record old values with the
 * rollback manager, and Undo swaps them back. The Find and GetChild methods walk the referenced
 * sub-objects in a fixed order and resolve couplers to live objects when needed.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using CYRETIXProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using CYRETIXProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using InternalIObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject;

    /// <summary>
    /// Reserve, such as a tray. Used in TrayFeederType .
    /// </summary>
    [Serializable]
    public sealed class TrayReserve : CYRETIXProxyArch.BaseClasses.NonServerObjectBase, Interfaces.ITrayReserve, Interfaces.IReserve, CYRETIXProxyArch.Interfaces.IObject, IDeserializationCallback, CYRETIXProxyArch.Interfaces.IProxy, CYRETIXProxyArch.Interfaces.IUndo
    {
        /// <summary>
        /// Creates a new server object from the arguments that are not null; each null argument
        /// leaves the matching field of the data contract at its default, so the server chooses
        /// that value. No session is passed, so SessionInstance, the retry limit and GetChannel all
        /// depend on what the base class sets up without one.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserve(int? nID,TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime)
        {
            // The start message is written only when debug logging is enabled, so normal runs do
            // not log every construction.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TrayReserve(nID,objType==null?0:objType.OID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");

            // The transaction scope covers the whole create. Commit at the end is reached only
            // when no exception leaves the retry loop; if one does, the using block disposes the
            // scope without Commit.
            using (var transaction = new TransactionScope(this.SessionInstance))
            {
                // retryNum is passed by ref to ForceCheckAlive and HandleCommunicationError so
                // they can advance it; the loop stops when it reaches MaxNumberOfRetryAttempts or
                // when a call succeeds and breaks out.
                var retryNum = 0;
                // The whole retry loop, server call included, runs under LockObject, so other code
                // that locks the same object cannot see fields half loaded by LoadData.
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session has the service marked as down and is not still
                            // initializing, the object does not call the service; the helper
                            // probes it instead, and continue returns to the loop test so the
                            // liveness check runs again before any real call.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }

                            // Only the non-null arguments are copied. For example, passing nID =
                            // 5, dOffsetX = 1.5 and null for everything else sends a contract with
                            // ID 5 and OffsetX 1.5 and leaves every other field at the contract's
                            // default.
                            var data = new Contracts.Data.Business.Objects.TrayReserve();
                            {
                                if (nID != null)
                                    data.ID = nID.Value;
                                // The type goes to the server as its long OID, not as an object,
                                // so only the reference crosses the channel.
                                if (objType != null)
                                    data.Type_Long = objType.OID_Long;
                                if (dOffsetX != null)
                                    data.OffsetX = dOffsetX.Value;
                                if (dOffsetY != null)
                                    data.OffsetY = dOffsetY.Value;
                                if (bComponentIsFixed != null)
                                    data.ComponentIsFixed = bComponentIsFixed.Value;
                                if (nCycleTime != null)
                                    data.CycleTime = nCycleTime.Value;
                                if (nHeadWaitTime != null)
                                    data.HeadWaitTime = nHeadWaitTime.Value;
                            }
                            // The server creates the object from the initial data and returns its
                            // full state; LoadData copies that state into this proxy, including
                            // the OID the server assigned.
                            this.LoadData(GetChannel().CreateWithInitialData(data));
                            // A successful call marks the service alive again, so later calls on
                            // this session skip the liveness probe.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (Exception ex)
                        {
                            // Exceptions other than communication and socket errors are not
                            // retried: they are logged with the constructor signature and
                            // rethrown, which also leaves the transaction uncommitted.
                            Logger.DoLog("TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit runs after the lock is released and only when the loop has ended without
                // an exception escaping it.
                transaction.Commit();
            }
        }
        /// <summary>
        /// Same creation path as the obsolete overload, except that the session is first handed to
        /// the base class, so SessionInstance, GetChannel and the retry limit all refer to the
        /// given session.
        /// </summary>
        public TrayReserve(int? nID,TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, Session session)
		    : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TrayReserve(nID,objType==null?0:objType.OID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");

            using (var transaction = new TransactionScope(this.SessionInstance))
            {
                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, the call goes ahead even when the
                            // service is marked as down.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }

                            // Null arguments are skipped, exactly as in the overload without a
                            // session, so the server fills in defaults for them.
                            var data = new Contracts.Data.Business.Objects.TrayReserve();
                            {
                                if (nID != null)
                                    data.ID = nID.Value;
                                if (objType != null)
                                    data.Type_Long = objType.OID_Long;
                                if (dOffsetX != null)
                                    data.OffsetX = dOffsetX.Value;
                                if (dOffsetY != null)
                                    data.OffsetY = dOffsetY.Value;
                                if (bComponentIsFixed != null)
                                    data.ComponentIsFixed = bComponentIsFixed.Value;
                                if (nCycleTime != null)
                                    data.CycleTime = nCycleTime.Value;
                                if (nHeadWaitTime != null)
                                    data.HeadWaitTime = nHeadWaitTime.Value;
                            }
                            // CreateWithInitialData returns the created object's state, and
                            // LoadData registers this proxy in the session's cache under the
                            // returned OID.
                            this.LoadData(GetChannel().CreateWithInitialData(data));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserve(int? nID,TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, double? dAngle)
            :this(nID,objType,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)
        {
        }
        public TrayReserve(int? nID,TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, double? dAngle, Session session)
            :this(nID,objType,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime, session)
        {
        }

        /// <summary>
        /// This Property is not used.
        /// </summary>
        [Obsolete("This Property is not used.")]
        [Architecture.Attributes.Documentation("This Property is not used.")]
        [System.ComponentModel.DefaultValue(0.0)]
        public double AngleDegrees
        {
            get
            {
            	return 0;
            }
            set
            {
            }
        }
        /// <summary>
        /// This Property is not used.
        /// </summary>
        [Obsolete("This Property is not used.")]
        [Architecture.Attributes.Documentation("This Property is not used.")]
        [System.ComponentModel.DefaultValue(0.0)]
        public double Angle
        {
            get
            {
            	return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// Runs after SetOffset has committed on the server. It copies the new X and Y into the
        /// cached offset fields without another call, and marks the object with
        /// RequiresReloadOnRollback because SetOffset records no RollbackManager entry that Undo
        /// could swap back.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
        {
            this._fieldOffsetX = dX;
            this._fieldOffsetY = dY;
            this.SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// After PutFeederOffset commits, the cached fields are not patched one by one; control
        /// passes to BusinessRuleReload instead.
        /// </summary>
        private void OnPutFeederOffsetBusinessRuleCheck(FeederOffset pFeederOffset)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// The virtual offset vector is written into the same two fields as the plain offset, so
        /// OffsetX and OffsetY read back the values last passed to SetVirtualOffsetVector as well
        /// as to SetOffset.
        /// </summary>
        private void OnSetVirtualOffsetVectorBusinessRuleCheck(double dX, double dY)
        {
            this._fieldOffsetX = dX;
            this._fieldOffsetY = dY;
            this.SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Single-axis form for X: only _fieldOffsetX changes, and the object is marked to reload
        /// on rollback because no rollback entry was recorded.
        /// </summary>
        private void OnSetVirtualOffsetVectorXBusinessRuleCheck(double dX)
        {
            this._fieldOffsetX = dX;
            this.SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Single-axis form for Y: only _fieldOffsetY changes, under the same reload-on-rollback
        /// rule as the X form.
        /// </summary>
        private void OnSetVirtualOffsetVectorYBusinessRuleCheck(double dY)
        {
            this._fieldOffsetY = dY;
            this.SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Calls BusinessRuleReload and then returns proxyReturn unchanged, so
        /// AssignComponentAndOffset's caller receives exactly the boolean the service returned.
        /// </summary>
        private bool OnAssignComponentAndOffsetBusinessRuleCheck(bool proxyReturn, Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Called by the ComponentObject setter after its transaction commits; it hands over to
        /// BusinessRuleReload and does not touch the component couplers itself.
        /// </summary>
        private void OnBusinessRuleCheckSetComponentObject()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Deserialization callback.
        /// </summary>
        /// <param name="sender">
        /// The deserialization sender.
        /// </param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialization does not restore a live session, so the object is attached to the
            // session used for deserialization before anything reads SessionInstance.
            this.SetSessionInstance(CYRETIXProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are entered into the static non-server cache here, keyed by
            // their long OID, so later lookups by that OID return this instance.
            if (this._session != null && this.IsResourceObject)
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);

            // Parent links are rebuilt last, after the session and cache are set up.
            this.SetParentsAfterDeserialization();
        }
        /// <summary>
        /// Asks the server to create an object with default state through Create and loads what
        /// comes back; with no session argument, it relies on the base class's default session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserve()
        {
            using (var transaction = new TransactionScope(this.SessionInstance))
            {
                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }

                            this.LoadData(GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayReserve(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates a server object based on a reserve type: only initObj's long OID is sent through
        /// Create_Long. The liveness check, the retry limit and the alive flag all use initObj's
        /// session, and a null initObj throws before the transaction scope is opened.
        /// </summary>
        public TrayReserve(TrayReserveType initObj)
        {
            using (var transaction = new TransactionScope(initObj.SessionInstance))
            {

                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < initObj.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref retryNum);
                                continue;
                            }

                            // The returned data carries the created object's full state, so
                            // LoadData fills every field, the type coupler included.
                            LoadData(GetChannel().Create_Long(initObj.OID_Long));
                            initObj.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, initObj.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, initObj.SessionInstance); }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayReserve(ProxyBiz.TrayReserveType initObj): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Session-specific form of the parameterless constructor: the base class gets the session
        /// first, and the server then creates a default object through Create.
        /// </summary>
        public TrayReserve(Session session)
		    : base(session)
        {
            using (var transaction = new TransactionScope(this.SessionInstance))
            {

                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }

                            // LoadData replaces the proxy's default field values with the server's
                            // state and registers the object in the session's cache.
                            this.LoadData(GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayReserve(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Session-specific form of the type-based constructor: initObj supplies only its long OID,
        /// while the liveness check, retries and channel all use the session passed in.
        /// </summary>
        public TrayReserve(TrayReserveType initObj, Session session)
		    : base(session)
        {
            using (var transaction = new TransactionScope(this.SessionInstance))
            {

                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }

                            // Create_Long receives the type's OID; the returned contract holds the
                            // new object's state, including its own OID.
                            LoadData(GetChannel().Create_Long(initObj.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayReserve(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Builds a proxy from data that arrived together with its parent, with no server call. The
        /// parent is set first, the data is loaded, and the object is then added to the parent's
        /// sub-object cache.
        /// </summary>
        internal TrayReserve(Contracts.Data.Business.Objects.TrayReserve data, CYRETIXProxyArch.Interfaces.IObject parent, Session session)
		    : base(session)
        {
            this.SetParent(parent);
            LoadData(data);
            // Registration in the parent's cache comes after LoadData, when the OID from the data
            // is already set.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but it also keeps the association id, which
        /// OnUpdatedAssociation later sends to the service as an int.
        /// </summary>
        internal TrayReserve(Contracts.Data.Business.Objects.TrayReserve data, CYRETIXProxyArch.Interfaces.IObject parent, CYRETIXProxyTypes.AssociationId aid, Session session)
		    : base(session)
        {
            this.SetParent(parent);
            LoadData(data);
            _aid=aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a create notification instead of a data contract, so LoadData never runs: the
        /// object type is set explicitly, any bundled update is applied, and the verification
        /// attribute dictionary is created here with its handlers.
        /// </summary>
        internal TrayReserve(CYRETIXProxyArch.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
		    : base(session,notificationCreate)
        {
            this.SetParent(parent);
            this.UpdateObjectType(CYRETIXProxyTypes.ObjectType.TrayReserve);
            // A create notification may carry an update; when it does, its packets set the
            // primitive fields through the same path that live update notifications use.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The flag list, with one false entry, is handed to DictionaryProxy as it is.
            var readonlyArgs = new List<bool>();
            readonlyArgs.Add(false);

            // The dictionary is tied to this object through the
            // TrayReserve_m_spVerificationAttributes association id, the same one LoadData uses
            // for objects that are not resources.
            this._fieldVerificationAttributes = new CYRETIXProxyArch.Collections.DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute>(this.SessionInstance, this, CYRETIXProxyTypes.AssociationId.TrayReserve_m_spVerificationAttributes, false, readonlyArgs);
            // With these handlers attached, each add, remove or clear on the public dictionary is
            // forwarded to the service by the matching On... method.
            this._fieldVerificationAttributes.DictionaryAdding += this.OnVerificationAttributesAdding;
            this._fieldVerificationAttributes.DictionaryRemoving += this.OnVerificationAttributesRemoving;
            this._fieldVerificationAttributes.DictionaryClearing += this.OnVerificationAttributesClearing;

            // The object counts as loaded straight away, although no data contract was read.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Creates an empty proxy under a parent for the given association: no server call and no
        /// data, just the type, an empty verification attribute dictionary with its handlers, and
        /// the association id.
        /// </summary>
        internal TrayReserve(CYRETIXProxyArch.Interfaces.IObject parent, CYRETIXProxyTypes.AssociationId aid, Session session)
		    : base(session)
        {
            this.SetParent(parent);
            this.UpdateObjectType(CYRETIXProxyTypes.ObjectType.TrayReserve);
            var readonlyArgs = new List<bool>();
            readonlyArgs.Add(false);

            this._fieldVerificationAttributes = new CYRETIXProxyArch.Collections.DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute>(this.SessionInstance, this, CYRETIXProxyTypes.AssociationId.TrayReserve_m_spVerificationAttributes, false,readonlyArgs);
            this._fieldVerificationAttributes.DictionaryAdding += this.OnVerificationAttributesAdding;
            this._fieldVerificationAttributes.DictionaryRemoving += this.OnVerificationAttributesRemoving;
            this._fieldVerificationAttributes.DictionaryClearing += this.OnVerificationAttributesClearing;

            _aid=aid;

            IsLoaded = true;
            // The empty object is added to the parent's sub-object cache after IsLoaded is set.
            AddToServerObjectSubObjectCache(parent); 
        }

        /// <summary>
        /// Reload the instance from the service.
        /// </summary>
        public override void Reload()
        {
            // Reads the current state by OID, parent id and server object id, and LoadData
            // overwrites the cached fields. No transaction scope is opened because only a read is
            // made, but a resource object that is already loaded is left unchanged by LoadData.
            var retryNum = 0;
            lock (this.LockObject)
            {
                while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                            continue;
                        }

                        // All three ids are sent, so the service can find the object through its
                        // parent and server object as well as by its own OID.
                        var dataReload = GetChannel().Reload_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId);
                        LoadData(dataReload);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                    catch (Exception ex)
                    {
                        Logger.DoLog("TrayReserve.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Accepts data typed as the base contract; if it is not a TrayReserve contract, the as
        /// cast yields null and the call does nothing.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var objData = data as Contracts.Data.Business.Objects.TrayReserve;
            if (objData != null)
            {
                LoadData(objData);
            }
        }

        /// <summary>
        /// Loads a <see cref="TrayReserve"/> from a data contract server object into the proxy object instance.
        /// </summary>
        /// <param name="data">
        /// A reference to a data contract server object containing the properties.
        /// </param>
        internal void LoadData(Contracts.Data.Business.Objects.TrayReserve data)
        {
            // Loading runs under LockObject, the same lock the remote calls take, so a reload and
            // a setter on one object cannot interleave.
            lock (this.LockObject)
            {
                Logger.DoLog("Loading TrayReserve with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never refreshed; every other call
                // reloads all fields from the data.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false until the end, so if anything throws midway the object
                // reports itself as not loaded.
                IsLoaded = false;

                // Negative OIDs that the session's MapOids table holds are replaced by their
                // mapped value before use. For example, data arriving with -3, where MapOids[-3]
                // is 1200, gives this object OID 1200 and caches it under 1200, and the data
                // contract itself is rewritten too.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);

                // The base class loads its own part of the contract after the OID is settled and
                // before the type-specific fields are copied.
                base.LoadData(data);

                // The object is entered into the cache of newly created non-server objects under
                // its final OID, so lookups by that OID find this proxy.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                _fieldComponentIsFixed = data.ComponentIsFixed;
                _fieldID = data.ID;
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                // The type is kept only as an OID in the coupler; setting _fieldType to null makes
                // the Type getter resolve it again, so a changed reference is not hidden by the
                // old object.
                _fieldTypeId.SetOID(data.Type_Long,SessionInstance);
                _fieldType = null;
                // The existing feeder offset proxy is refreshed in place only when both its OID
                // and its object type match the incoming data; otherwise a proxy is fetched or
                // created for the new data under the TrayReserve_m_spFeederOffset association.
                if (data.FeederOffset != null)
                {
                    if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == data.FeederOffset.OID_Long && (int)_fieldFeederOffset.ObjectType == data.FeederOffset.ObjectType_Int)
                        _fieldFeederOffset.LoadData(data.FeederOffset);
                    else
                        _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(this.SessionInstance, data.FeederOffset, this, CYRETIXProxyTypes.AssociationId.TrayReserve_m_spFeederOffset, false);
                }
                else
                {
                    // Data without a feeder offset drops the cached one, so FeederOffset then
                    // returns null.
                    _fieldFeederOffset = null;
                }
                // The component, like the type, is kept as a coupler OID; clearing _fieldComponent
                // makes the Component getter resolve the new reference when it is next read.
                _fieldComponentId.SetOID(data.Component_Long,SessionInstance);
                _fieldComponent = null;
                // On the first load the dictionary is created. Resource objects get one without an
                // association id and without server handlers; all other objects get the
                // association id and the three handlers that forward changes to the service.
                if (_fieldVerificationAttributes == null)
                {
                	var readonlyArgs = new List<bool>();
                	readonlyArgs.Add(false);
                	
                    if (IsResourceObject)
                        _fieldVerificationAttributes = new CYRETIXProxyArch.Collections.DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute>(this.SessionInstance, this, false, readonlyArgs);
                    else
                    {
                        _fieldVerificationAttributes = new CYRETIXProxyArch.Collections.DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute>(this.SessionInstance, this, CYRETIXProxyTypes.AssociationId.TrayReserve_m_spVerificationAttributes, false, readonlyArgs);
                        this._fieldVerificationAttributes.DictionaryAdding += this.OnVerificationAttributesAdding;
                        this._fieldVerificationAttributes.DictionaryRemoving += this.OnVerificationAttributesRemoving;
                        this._fieldVerificationAttributes.DictionaryClearing += this.OnVerificationAttributesClearing;
                    }

                    // Entries from the data are inserted with AddInternal, keyed by the int key
                    // cast to VerificationAttributeType, and each value proxy is fetched or
                    // created with the dictionary as its parent.
                    if (data.VerificationAttributes_Int != null)
                    {
                        foreach (var kvp in data.VerificationAttributes_Int)
                        {
                            var key = (ProxyBizTypes.VerificationAttributeType)kvp.Key;
                            var valueData = kvp.Value;
                            var value = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(this.SessionInstance, valueData, _fieldVerificationAttributes, CYRETIXProxyTypes.AssociationId.TrayReserve_m_spVerificationAttributes, false);
                            _fieldVerificationAttributes.AddInternal(key, value);
                        }
                    }
                }
                else
                {
                    // Later loads reconcile the existing dictionary with the data instead of
                    // building a new one, so the same DictionaryProxy instance and its handlers
                    // are kept.
                    if (data.VerificationAttributes_Int != null)
                    {
                        Dictionary<ProxyBizTypes.VerificationAttributeType, Contracts.Data.Business.Objects.VerificationAttribute> removedItemsData;
                        // Trace with data keys {A, B} and a dictionary holding {A, C}: B is not
                        // present, so it is added; A is present, so it is replaced only if
                        // removedItemsData holds A and is otherwise kept; after the loop every key
                        // in removedItems is removed.
                        var removedItems = CYRETIXProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType,VerificationAttribute,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute>(
                                this._fieldVerificationAttributes, data.VerificationAttributes_Int, out removedItemsData);
                        foreach (var kvp in data.VerificationAttributes_Int)
                        {
                            var key = (ProxyBizTypes.VerificationAttributeType)kvp.Key;
                            var valueData = kvp.Value;
                            var value = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(this.SessionInstance, valueData, _fieldVerificationAttributes, CYRETIXProxyTypes.AssociationId.TrayReserve_m_spVerificationAttributes, false);
                            // Keys that are missing are added with the value proxy built from the
                            // data.
                            if (!_fieldVerificationAttributes.ContainsKey(key))
                            {
                                _fieldVerificationAttributes.AddInternal(key, value);
                            }
                            else if (removedItemsData.ContainsKey(key))
                            {
                                // For a key that is present and listed in removedItemsData, the
                                // old entry is removed before the new value is added, so the key
                                // always maps to the proxy built from the current data.
                                _fieldVerificationAttributes.RemoveInternal(key);
                                _fieldVerificationAttributes.AddInternal(key, value);
                            }
                            else
                            {
                                // it was already added do nothing
                                _fieldVerificationAttributes.ContainsKey(key);
                            }
                        }
                        // remove
                        foreach (var item in removedItems)
                        {
                            // Removals run after all additions, and a second pass then handles the
                            // removed values.
                            _fieldVerificationAttributes.RemoveInternal(item.Key);
                        }
                        foreach (var item in removedItems)
                        {
                            // Each removed value that is not null is re-parented to the dictionary
                            // with SetParent(…, false) and added to the dictionary's sub-object
                            // cache again.
                            if(item.Value != null)
                            {
                                item.Value.SetParent(_fieldVerificationAttributes,false);
                                item.Value.AddToServerObjectSubObjectCache(_fieldVerificationAttributes);
                            }
                        }
                    }
                    else
                    {
                        // A null map in the data empties the dictionary with ClearInternal.
                        this._fieldVerificationAttributes.ClearInternal();
                    }
                }
                // The reserve type is chosen by the numeric object type in the data: linear,
                // tape-fixed or tray reserve type, each fetched or created as a static object of
                // the matching class. A type that matches none of the three leaves
                // _fieldReserveType unchanged, and a null ReserveType sets it to null.
                if (data.ReserveType != null)
                {
                    if (data.ReserveType.ObjectType_Int == (int)CYRETIXProxyTypes.ObjectType.LinearReserveType)
                    {
                        this._fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(this.SessionInstance, (Contracts.Data.Business.Objects.LinearReserveType)data.ReserveType);
                    }
                    if (data.ReserveType.ObjectType_Int == (int)CYRETIXProxyTypes.ObjectType.TapeFixedReserveType)
                    {
                        this._fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(this.SessionInstance, (Contracts.Data.Business.Objects.TapeFixedReserveType)data.ReserveType);
                    }
                    if (data.ReserveType.ObjectType_Int == (int)CYRETIXProxyTypes.ObjectType.TrayReserveType)
                    {
                        this._fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(this.SessionInstance, (Contracts.Data.Business.Objects.TrayReserveType)data.ReserveType);
                    }
                }
                else
                    this._fieldReserveType = null;
                // Resource objects are also entered into the static non-server cache, the same
                // cache OnDeserialization fills.
                if (IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // The object type is set every time, so a proxy created without data still reports
                // TrayReserve after its first load.
                UpdateObjectType(CYRETIXProxyTypes.ObjectType.TrayReserve);
                // OnLoadDataComplete receives the same contract after all fields are set and
                // before IsLoaded turns true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Forwards a dictionary add to the service with the key as an int and the value's long
        /// OID, after checking that the value belongs to this object's session. There is no retry
        /// loop, so a communication error reaches the dictionary caller at once. The returned job
        /// is always -1.
        /// </summary>
        private long OnVerificationAttributesAdding(object sender, CYRETIXProxyArch.Collections.DictionaryChangeArgs args)
        {
            long job = -1;
            using (var transaction = new TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Value);
                lock (this.LockObject)
                {
                    // The value is cast to VerificationAttribute for its OID, so a value of
                    // another type throws an InvalidCastException here.
                    GetChannel().VerificationAttributes_IntAdd_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId,(int)args.Key,((VerificationAttribute)args.Value).OID_Long);
                }
                transaction.Commit();
            }
            return job;
        }

        /// <summary>
        /// Forwards a removal by key alone; there is no value check, no retry and no rollback
        /// entry, and the return value is always -1.
        /// </summary>
        private long OnVerificationAttributesRemoving(object sender, CYRETIXProxyArch.Collections.DictionaryChangeArgs args)
        {
            long job = -1;
            using (var transaction = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().VerificationAttributes_IntRemove_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId,(int)args.Key);
                }
                transaction.Commit();
            }
            return job;
        }

        /// <summary>
        /// Forwards a clear of the whole dictionary in one call; like the other handlers it runs in
        /// its own transaction scope and always returns -1.
        /// </summary>
        private long OnVerificationAttributesClearing(object sender, CYRETIXProxyArch.Collections.DictionaryChangeArgs args)
        {
            long job = -1;
            using (var transaction = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().VerificationAttributes_IntClear_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId);
                }
                transaction.Commit();
            }
            return job;
        }

        /// <summary>
        /// True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
        [Architecture.Attributes.PropertyStereoType(CYRETIXProxyArch.Types.PropertyType.Primitive)]
        public bool ComponentIsFixed
        {
            get
            {
                return this._fieldComponentIsFixed;
            }
            set
            {
                // Setting the value the field already holds returns at once, without a server
                // call, transaction or rollback entry.
                if (this._fieldComponentIsFixed.Equals(value))
                    return;

                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                // Order matters: the service call comes first, then the old value
                                // is recorded with RollbackManager, and only then is the field
                                // changed. If the call throws, neither the field nor the rollback
                                // log is changed.
                                GetChannel().set_ComponentIsFixed_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, value);
                                // The old value is recorded under TrayReserve_ComponentIsFixed,
                                // the property id that Undo switches on to put it back.
                                RollbackManager.Set(this._fieldComponentIsFixed, CYRETIXProxyTypes.PropertyId.TrayReserve_ComponentIsFixed, this);
                                this._fieldComponentIsFixed = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserve:bool ComponentIsFixed: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Identifies type equipment for download purposes.  For internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("Identifies type equipment for download purposes.  For internal use.")]
        [Architecture.Attributes.PropertyStereoType(CYRETIXProxyArch.Types.PropertyType.Primitive)]
        public int ID
        {
            get
            {
                return this._fieldID;
            }
            set
            {
                // Equal values return early, so for example setting ID to 7 when it is already 7
                // makes no call.
                if (this._fieldID.Equals(value))
                    return;

                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                // The ID is sent as given; any check on its value takes place on
                                // the service side.
                                GetChannel().set_ID_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, value);
                                // RollbackManager keeps the previous ID; Undo later casts it back
                                // to int and swaps it with the current field.
                                RollbackManager.Set(this._fieldID, CYRETIXProxyTypes.PropertyId.TrayReserve_ID, this);
                                this._fieldID = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserve:int ID: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.RangeValue(0, 360000)]
        [Architecture.Attributes.Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [Architecture.Attributes.PropertyStereoType(CYRETIXProxyArch.Types.PropertyType.Primitive)]
        public int CycleTime
        {
            get
            {
                return this._fieldCycleTime;
            }
            set
            {
                // The RangeValue attribute is metadata; the setter itself sends any int to the
                // service without checking it against that range.
                if (this._fieldCycleTime.Equals(value))
                    return;

                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                // Only after the service accepts the new cycle time are the old
                                // value recorded and the field changed, so a failed call leaves
                                // CycleTime unchanged.
                                GetChannel().set_CycleTime_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, value);
                                RollbackManager.Set(this._fieldCycleTime, CYRETIXProxyTypes.PropertyId.TrayReserve_CycleTime, this);
                                this._fieldCycleTime = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserve:int CycleTime: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Use TypeRef object property to maintain a connection to a live 'type' object (e.g., IStationType for Station).
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("Use TypeRef object property to maintain a connection to a live 'type' object (e.g., IStationType for Station).")]
        [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.PropertyStereoType(CYRETIXProxyArch.Types.PropertyType.Coupler)]
        public TrayReserveType Type
        {
            get
            {
                try
                {
                    // The type is resolved lazily from the coupler the first time it is read after
                    // a load, then cached in _fieldType until LoadData, an update or Undo replaces
                    // it.
                    if (this._fieldType == null && this._fieldTypeId.IsLoaded)
                    {
                        this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(this.SessionInstance, this._fieldTypeId);
                    }
                    return this._fieldType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TrayReserve:ProxyBiz.TrayReserveType Type: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Returns early when the cached type equals the value, or when no type is set and
                // null is asked for. For example, with an unloaded coupler, setting null is a
                // no-op; with a loaded coupler but _fieldType not yet resolved, setting the same
                // type still calls the service.
                if ((this._fieldType != null && this._fieldType.Equals(value)) || (!this._fieldTypeId.IsLoaded && value == null))
                    return;

                // The session check runs before the transaction opens, so a type from another
                // session fails without any server call.
                this.ValidateObjectSessionInstances(value);
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                // A non-null type is sent through set_TypeRef_Long by OID, and the
                                // coupler is updated to that OID before the old object is recorded
                                // for rollback.
                                if (value != null)
                                {
                                    GetChannel().set_TypeRef_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, value.OID_Long);
                                    this._fieldTypeId.SetOID(value.OID_Long,SessionInstance);
                                    RollbackManager.Set(_fieldType, CYRETIXProxyTypes.PropertyId.TrayReserve_TypeRef, this);
                                    this._fieldType = value;
                                }
                                else
                                {
                                    // Clearing uses a different service call, set_Type_Long with
                                    // null, and resets the coupler to OID 0 so the getter no
                                    // longer resolves a type.
                                    GetChannel().set_Type_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, null);
                                    this._fieldTypeId.SetOID(0,SessionInstance);
                                    RollbackManager.Set(_fieldType, CYRETIXProxyTypes.PropertyId.TrayReserve_TypeRef, this);
                                    this._fieldType = null;
                                }
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserve:ProxyBiz.TrayReserveType Type: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [Architecture.Attributes.PropertyStereoType(CYRETIXProxyArch.Types.PropertyType.Primitive)]
        public int HeadWaitTime
        {
            get
            {
                return this._fieldHeadWaitTime;
            }
            set
            {
                // Same early-return rule as the other primitives: equal values make no call.
                if (this._fieldHeadWaitTime.Equals(value))
                    return;

                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                // The new wait time is sent to the service before the rollback
                                // entry and the local field are updated.
                                GetChannel().set_HeadWaitTime_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, value);
                                RollbackManager.Set(this._fieldHeadWaitTime, CYRETIXProxyTypes.PropertyId.TrayReserve_HeadWaitTime, this);
                                this._fieldHeadWaitTime = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserve:int HeadWaitTime: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.
        /// </summary>
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.")]
        [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.PropertyStereoType(CYRETIXProxyArch.Types.PropertyType.Composite)]
        public FeederOffset FeederOffset
        {
            // Returns the cached composite as last set by LoadData, a create notification or an
            // update packet; reading it makes no server call.
            get
            {
                return this._fieldFeederOffset;
            }
        }

        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Architecture.Attributes.PropertyStereoType(CYRETIXProxyArch.Types.PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return this._fieldOffsetX;
            }
            set
            {
                // Equals on doubles compares exactly, so only a bit-identical value skips the
                // call; 1.0 and 1.0000001 are treated as different.
                if (this._fieldOffsetX.Equals(value))
                    return;

                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                // The service stores the new X offset first; the previous value
                                // goes to RollbackManager so Undo can swap it back.
                                GetChannel().set_OffsetX_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, value);
                                RollbackManager.Set(this._fieldOffsetX, CYRETIXProxyTypes.PropertyId.TrayReserve_OffsetX, this);
                                this._fieldOffsetX = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserve:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
        [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.PropertyStereoType(CYRETIXProxyArch.Types.PropertyType.Coupler)]
        public Component Component
        {
            get
            {
                // The cached component is returned when present; otherwise it is resolved from the
                // coupler once, and stays null while the coupler holds no OID.
                if (this._fieldComponent != null)
                    return this._fieldComponent;
                if (this._fieldComponentId.IsLoaded)
                {
                    this._fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(this.SessionInstance, this._fieldComponentId);
                }
                return this._fieldComponent;
            }
        }

        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Architecture.Attributes.PropertyStereoType(CYRETIXProxyArch.Types.PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return this._fieldOffsetY;
            }
            set
            {
                // Equal values return at once, with no transaction and no rollback entry.
                if (this._fieldOffsetY.Equals(value))
                    return;

                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                // As with OffsetX, the local field changes only after the service
                                // has accepted the new Y offset.
                                GetChannel().set_OffsetY_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, value);
                                RollbackManager.Set(this._fieldOffsetY, CYRETIXProxyTypes.PropertyId.TrayReserve_OffsetY, this);
                                this._fieldOffsetY = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserve:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.
        /// </summary>
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
        [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.PropertyStereoType(CYRETIXProxyArch.Types.PropertyType.Collection)]
        [Architecture.Attributes.CollectionType("VerificationAttributeType", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, CYRETIXProxyTypes.ObjectStereotype.Enum, CYRETIXProxyTypes.PropertyId.VerificationAttributeCollection_Token1)]
        [Architecture.Attributes.CollectionType("VerificationAttribute", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, CYRETIXProxyTypes.ObjectStereotype.Object, CYRETIXProxyTypes.PropertyId.VerificationAttributeCollection_Token2)]
        public CYRETIXProxyArch.Collections.DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute> VerificationAttributes
        {
            // Returns the dictionary itself. Changes made through it go to the service via the
            // handlers wired in LoadData or the constructors, while changes from LoadData use the
            // internal methods.
            get
            {
                return this._fieldVerificationAttributes;
            }
        }

        /// <summary>
        /// Not cached: each read asks the service for the component object, and each write is
        /// compared against a fresh read, unlike Component, which reads a cached coupler.
        /// </summary>
        [Architecture.Attributes.Model(false)]
        public Component ComponentObject
        {
            get
            {
                Component value = null;
                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }
                            // A null result leaves value null; otherwise a server proxy is fetched
                            // or created for the returned data.
                            var data = GetChannel().get_ComponentObjectNi_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId);
                            if (data != null)
                            {
                                value = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Component, Component>(this.SessionInstance, data);
                            }
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                return value;
            }
            set
            {
                // The setter first reads ComponentObject, which is a full server round trip, and
                // returns when both are null or equal.
                var backingFieldValue = this.ComponentObject;
                if ((backingFieldValue != null && backingFieldValue.Equals(value)) || (backingFieldValue == null && value == null))
                    return;

                this.ValidateObjectSessionInstances(value);
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                // A component is sent by OID through the Ref call, while null goes
                                // through a separate call that clears the reference.
                                if (value != null)
                                {
                                    GetChannel().set_ComponentObjectRef_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, value.OID_Long);
                                }
                                else
                                {
                                    GetChannel().set_ComponentObject_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, null);
                                }
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
                // The business rule step runs after the transaction commits and outside the lock;
                // no RollbackManager entry is written for this property.
                OnBusinessRuleCheckSetComponentObject();
            }
        }

        /// <summary>
        /// Obtain the ReserveType object associated with the reserve
        /// </summary>
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("Obtain the ReserveType object associated with the reserve")]
        public Interfaces.IReserveType ReserveType
        {
            // Returns the reserve type LoadData chose by object type; it is null when the data had
            // none.
            get
            {
                return this._fieldReserveType;
            }
        }

        /// <summary>
        /// Orientation of the TrayReserve
        /// </summary>
        [Architecture.Attributes.Model(false)]
        [Architecture.Attributes.Documentation("Orientation of the TrayReserve")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees Orientation
        {
            // Not cached: each read fetches the orientation from the service as an int and casts
            // it to the enum; Value0 is the value the variable starts with before the call.
            get
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees value=Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees.Value0;
                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }
                            value = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees)GetChannel().get_Orientation_Int_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrayReserve:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                return value;
            }
            set
            {
                // Unlike the primitive setters, there is no early return for an unchanged value
                // and no rollback entry; the int form of the enum is sent on every assignment.
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                GetChannel().set_Orientation_Int_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId,(int)value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserve:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Gets the X and Y offset coordinates (stored in the FeederOffset attribute) of the components in the TrayFeeder's reserve. Note: this method's settings will supersede those of A.PutFeederOffset.
        /// </summary>
        /// <param name="pdX">
        /// Offset x vector relative to device in mm's.
        /// </param>
        /// <param name="pdY">
        /// Offset y vector relative to device in mm's.
        /// </param>
        public void GetOffset(out double pdX,out double pdY)
        {
            // The outer try only logs and rethrows. Inside the loop, communication and socket
            // errors are retried, and any other exception leaves the loop and reaches this outer
            // catch.
            try
            {
                // The locals and out parameters start at 0.0 so every out parameter is assigned
                // before it is read, as the compiler requires.
                double dX=0.0;
                double dY=0.0;
                pdX=0.0;
                pdY=0.0;
                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }
                            // The offset is read from the service on every call; the cached
                            // OffsetX and OffsetY fields are not used here.
                            GetChannel().GetOffset_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId,out dX,out dY);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                    }
                }
                // The values are copied to the out parameters only after the lock is released.
                pdX=(double)dX;
                pdY=(double)dY;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the X and Y offset coordinates (stored in the FeederOffset property) of the components currently in the TrayFeeder's reserve. Note: this method will supersede the settings of A.PutFeederOffset .
        /// </summary>
        /// <param name="dX">
        /// Offset x vector relative to device in mm's.
        /// </param>
        /// <param name="dY">
        /// Offset y vector relative to device in mm's.
        /// </param>
        public void SetOffset(double dX,double dY)
        {
            try
            {
                // The arguments are copied into locals that are passed to the channel; the
                // originals go to the business rule step after commit.
                double valueX = (double)dX;
                double valueY = (double)dY;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                GetChannel().SetOffset_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, valueX,valueY);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        }
                    }
                    transaction.Commit();
                }
                // Caching the new offsets happens after Commit and outside the lock, so the local
                // fields change only when the service call and the transaction have both finished.
                OnSetOffsetBusinessRuleCheck(dX,dY);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Supplies the X,Y allowable placement zone offset (unique to each component's feeder listing). Note 1: It is recommended that all feeders have the same offset vector so the mapping algorithms can determine the optimal slot for each feeder. Note 2: This method can be overridden by (i.e., will NOT supersede the settings of) ReserveMapLog::Offset.
        /// </summary>
        /// <param name="pFeederOffset">
        /// pFeederOffset:The FeederOffset object.
        /// </param>
        public void PutFeederOffset(FeederOffset pFeederOffset)
        {
            try
            {
                // A null feeder offset is sent as a null OID rather than rejected, so the service
                // receives the request to clear it.
                System.Nullable<long> pFeederOffset_AsLong=pFeederOffset==null? (long?)null:pFeederOffset.OID_Long;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                GetChannel().PutFeederOffset_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, pFeederOffset_AsLong);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        }
                    }
                    transaction.Commit();
                }
                // Reload handling follows the commit and receives the original object, not its
                // OID.
                OnPutFeederOffsetBusinessRuleCheck(pFeederOffset);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.PutFeederOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the virtual X and Y offset coordinates (stored in VerificationAttribute attribute) of the components in the TrayFeeder's reserve.
        /// </summary>
        /// <param name="pdX">
        ///  Virtual offset x vector relative to device in mm's.
        /// </param>
        /// <param name="pdY">
        ///  Virtual offset y vector relative to device in mm's.
        /// </param>
        public void GetVirtualOffsetVector(out double pdX,out double pdY)
        {
            try
            {
                // Reads both virtual offset components in one call; failures are handled as in
                // GetOffset.
                double dX=0.0;
                double dY=0.0;
                pdX=0.0;
                pdY=0.0;
                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }
                            // The virtual offset is always read from the service, even though the
                            // setters also write it into the cached offset fields.
                            GetChannel().GetVirtualOffsetVector_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, out dX,out dY);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                    }
                }
                pdX=(double)dX;
                pdY=(double)dY;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.GetVirtualOffsetVector(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the virtual X and Y offset coordinates (stored in VerificationAttribute attribute) of the components currently in the TrayFeeder's reserve.
        /// </summary>
        /// <param name="dX">
        /// Offset x vector relative to device in mm's.
        /// </param>
        /// <param name="dY">
        /// Offset y vector relative to device in mm's.
        /// </param>
        public void SetVirtualOffsetVector(double dX,double dY)
        {
            try
            {
                double valueX = (double)dX;
                double valueY = (double)dY;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                GetChannel().SetVirtualOffsetVector_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, valueX,valueY);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        }
                    }
                    transaction.Commit();
                }
                // After commit the same two cached fields as SetOffset are updated, and the object
                // is marked to reload on rollback.
                OnSetVirtualOffsetVectorBusinessRuleCheck(dX,dY);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.SetVirtualOffsetVector(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the virtual X offset coordinate (stored in VerificationAttribute attribute) of the components in the TrayFeeder's reserve.
        /// </summary>
        public double GetVirtualOffsetVectorX()
        {
            try
            {
                // Reads only the X component of the virtual offset from the service; if no call is
                // made, the starting value of 0.0 is returned.
                double value=0.0;
                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }
                            value = GetChannel().GetVirtualOffsetVectorX_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                    }
                }
                return (double)value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.GetVirtualOffsetVectorX(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the virtual X offset coordinate (stored in VerificationAttribute attribute) of the components currently in the TrayFeeder's reserve.
        /// </summary>
        public void SetVirtualOffsetVectorX(double dX)
        {
            try
            {
                double value = (double)dX;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                GetChannel().SetVirtualOffsetVectorX_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        }
                    }
                    transaction.Commit();
                }
                // Only _fieldOffsetX is updated after commit; the Y field keeps its value.
                OnSetVirtualOffsetVectorXBusinessRuleCheck(dX);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.SetVirtualOffsetVectorX(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the virtual Y offset coordinate (stored in VerificationAttribute attribute) of the components in the TrayFeeder's reserve.
        /// </summary>
        public double GetVirtualOffsetVectorY()
        {
            try
            {
                // Reads only the Y component of the virtual offset from the service, starting from
                // 0.0.
                double value=0.0;
                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }
                            value = GetChannel().GetVirtualOffsetVectorY_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                    }
                }
                return (double)value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.GetVirtualOffsetVectorY(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the virtual Y offset coordinate (stored in VerificationAttribute attribute) of the components currently in the TrayFeeder's reserve.
        /// </summary>
        public void SetVirtualOffsetVectorY(double dY)
        {
            try
            {
                double value = (double)dY;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                GetChannel().SetVirtualOffsetVectorY_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        }
                    }
                    transaction.Commit();
                }
                // Only _fieldOffsetY is updated after commit, and the object is marked to reload
                // on rollback.
                OnSetVirtualOffsetVectorYBusinessRuleCheck(dY);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.SetVirtualOffsetVectorY(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Assigns the specified component and its feeder offset information to this object, optionally fixing it in place via task locking (reserve order in reserve will be maintained after optimization).
        /// </summary>
        /// <param name="pComponent">
        /// Component to be assigned to this object.
        /// </param>
        /// <param name="pFeederOffset">
        /// Feeder offset information to be assigned to this object.
        /// </param>
        /// <param name="bIsFixed">
        /// True locks task (reserve order in reserve will be maintained after optimization).
        /// </param>
        public bool AssignComponentAndOffset(Component pComponent,FeederOffset pFeederOffset,bool bIsFixed)
        {
            try
            {
                // Null component or feeder offset arguments become null OIDs, so the service gets
                // the request to clear that part.
                System.Nullable<long> pComponent_AsLong=pComponent==null? (long?)null:pComponent.OID_Long;
                System.Nullable<long> pFeederOffset_AsLong=pFeederOffset==null? (long?)null:pFeederOffset.OID_Long;
                bool bIsFixed_AsBoolean=bIsFixed;
                bool proxyReturn=false;
                bool returnValue=false;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    var retryNum = 0;
                    lock (this.LockObject)
                    {
                        while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                    continue;
                                }
                                returnValue = GetChannel().AssignComponentAndOffset_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, pComponent_AsLong,pFeederOffset_AsLong,bIsFixed_AsBoolean);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                            catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        }
                        // The service's answer is copied into proxyReturn while the lock is still
                        // held; it stays false if no call succeeded.
                        proxyReturn = returnValue;
                    }
                    transaction.Commit();
                }
                // The business rule step runs after commit and passes the service result through
                // unchanged.
                proxyReturn = OnAssignComponentAndOffsetBusinessRuleCheck(proxyReturn,pComponent,pFeederOffset,bIsFixed);
                return proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.AssignComponentAndOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the maximum that is allowed for a pickup test. There are three cases that result in false failure of a pickup test - if the PUP value - 1) on a perfect simulation, 2) if the nozzle pin is out of tolerances     3) if the zoom camera has a small offset. 
        /// </summary>
        /// <param name="lStartTrack">
        /// The start of the pickup test scan trakc.
        /// </param>
        /// <param name="pComponentShape">
        /// pComponentShape: The ComponentShape object.
        /// </param>
        /// <param name="dPickupAngle">
        /// The work angle.
        /// </param>
        public int GetPUPValue(int lStartTrack,ComponentShape pComponentShape,double dPickupAngle)
        {
            try
            {
                int startTrack=lStartTrack;
                // A null shape is sent as a null OID; the start track and angle are passed on as
                // given.
                System.Nullable<long> pComponentShape_AsLong=pComponentShape==null? (long?)null:pComponentShape.OID_Long;
                double dWorkAngle=(double)dPickupAngle;
                int value=0;
                var retryNum = 0;
                lock (this.LockObject)
                {
                    while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                                continue;
                            }
                            // Read-only call with no transaction scope; the service computes the
                            // value, and 0 is returned when no call is made.
                            value = GetChannel().GetPUPValue_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, startTrack,pComponentShape_AsLong,dWorkAngle);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                        catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                    }
                }
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.GetPUPValue(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Inform the server that association has changed.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that this object's association changed by sending the association
            // id stored by the constructors as an int; _aid keeps its default when neither
            // constructor that sets it was used.
            var retryNum = 0;
            lock (this.LockObject)
            {
                while (retryNum < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryNum);
                            continue;
                        }

                        GetChannel().AssociationChanged_Int_Long(this.ServerObjectId,this.ParentId_Long,this.ServerObjectId,(int)this._aid);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retryNum, ex, this.SessionInstance); }
                    catch (Exception ex)
                    {
                        Logger.DoLog("TrayReserve.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        private Contracts.Service.Business.Objects.ITrayReserve GetChannel()
        {
            // Each call fetches the channel from the session manager by contract name, so a
            // channel the session replaces is picked up on the next call.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.ITrayReserve>("ITrayReserve", SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel through IProxy, typed as object.
        /// </summary>
        object CYRETIXProxyArch.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// Process create notification
        /// </summary>
        /// <param name="notificationCreate">
        /// The notification.
        /// </param>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Dispatches on the association id in the notification; anything other than the feeder
            // offset or the verification attributes goes to OnCustomProcessCreateNotification.
            switch ((CYRETIXProxyTypes.AssociationId)notificationCreate.AID_Int)
            {
                case CYRETIXProxyTypes.AssociationId.TrayReserve_m_spFeederOffset:
                    {
                        // A feeder offset is created from the notification only when none is
                        // cached or the cached one still has OID 0; an existing offset with a real
                        // OID is kept.
                        if (this._fieldFeederOffset == null || this._fieldFeederOffset.OID_Long == 0)
                        {
                            this._fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederOffset>(this.SessionInstance, notificationCreate, this);
                        }
                    }
                    break;
                case CYRETIXProxyTypes.AssociationId.TrayReserve_m_spVerificationAttributes:
                    {
                        // Verification attribute creations are handed to the dictionary, which
                        // applies them itself.
                        this._fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Checks the feeder offset first, then the dictionary, then the reserve type, and
            // stops at the first match. The matching child is removed from the named parent's list
            // when there is one, and its field is set to null.
            if (this._fieldFeederOffset != null && ((CYRETIXProxyArch.Interfaces.IObject)this._fieldFeederOffset).OID_Long == nDeleteSubObjectOid)
            {
                // Remove the old object from the parent's list
                if (this.ServerParentNamed != null)
                    this.ServerParentNamed.RemoveSubObject(this._fieldFeederOffset);
                this._fieldFeederOffset = null;
                return true;
            }
            // The dictionary reports whether it held the deleted object; true ends the search
            // here.
            if (this._fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (this._fieldReserveType != null && this._fieldReserveType.OID_Long == nDeleteSubObjectOid)
            {
                // Remove the old object from the parent's list
                if (this.ServerParentNamed != null)
                    this.ServerParentNamed.RemoveSubObject(this._fieldReserveType);
                this._fieldReserveType = null;
                return true;
            }
            // No direct child matched, so the custom hook decides and its result is returned.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet in the notification is applied in order, by property id, together with
            // its version.
            foreach (var updatePacket in notificationUpdate.Packets)
            {
                int packetVersion = updatePacket.Version;
                switch ((CYRETIXProxyTypes.PropertyId)updatePacket.PropertyId_Int)
                {
                    // Primitive fields go to SetVersionAndUpdate with the packet version and a ref
                    // to the field, so the helper can write the field directly.
                    case CYRETIXProxyTypes.PropertyId.TrayReserve_ComponentIsFixed:
                        {
                            this.SetVersionAndUpdate(CYRETIXProxyTypes.PropertyId.TrayReserve_ComponentIsFixed, packetVersion, ref this._fieldComponentIsFixed, (bool)updatePacket.NewValue);
                        }
                        break;
                    case CYRETIXProxyTypes.PropertyId.TrayReserve_ID:
                        {
                            this.SetVersionAndUpdate(CYRETIXProxyTypes.PropertyId.TrayReserve_ID, packetVersion, ref this._fieldID, (int)updatePacket.NewValue);
                        }
                        break;
                    case CYRETIXProxyTypes.PropertyId.TrayReserve_CycleTime:
                        {
                            this.SetVersionAndUpdate(CYRETIXProxyTypes.PropertyId.TrayReserve_CycleTime, packetVersion, ref this._fieldCycleTime, (int)updatePacket.NewValue);
                        }
                        break;
                    // Reference properties also pass their coupler, so the helper can update both
                    // the cached object and its OID from the long in the packet.
                    case CYRETIXProxyTypes.PropertyId.TrayReserve_TypeRef:
                        {
                            this.SetVersionAndUpdateReference<TrayReserveType>(CYRETIXProxyTypes.PropertyId.TrayReserve_TypeRef, packetVersion, ref this._fieldType, this._fieldTypeId, (long)updatePacket.NewValue);
                        }
                        break;
                    case CYRETIXProxyTypes.PropertyId.TrayReserve_HeadWaitTime:
                        {
                            this.SetVersionAndUpdate(CYRETIXProxyTypes.PropertyId.TrayReserve_HeadWaitTime, packetVersion, ref this._fieldHeadWaitTime, (int)updatePacket.NewValue);
                        }
                        break;
                    case CYRETIXProxyTypes.PropertyId.TrayReserve_FeederOffset:
                        {
                            this.SetVersionAndUpdate(CYRETIXProxyTypes.PropertyId.TrayReserve_FeederOffset, packetVersion, ref this._fieldFeederOffset, (FeederOffset)updatePacket.NewValue);
                        }
                        break;
                    case CYRETIXProxyTypes.PropertyId.TrayReserve_OffsetX:
                        {
                            this.SetVersionAndUpdate(CYRETIXProxyTypes.PropertyId.TrayReserve_OffsetX, packetVersion, ref this._fieldOffsetX, (double)updatePacket.NewValue);
                        }
                        break;
                    case CYRETIXProxyTypes.PropertyId.TrayReserve_ComponentRef:
                        {
                            this.SetVersionAndUpdateReference<Component>(CYRETIXProxyTypes.PropertyId.TrayReserve_ComponentRef, packetVersion, ref this._fieldComponent, this._fieldComponentId, (long)updatePacket.NewValue);
                        }
                        break;
                    case CYRETIXProxyTypes.PropertyId.TrayReserve_OffsetY:
                        {
                            this.SetVersionAndUpdate(CYRETIXProxyTypes.PropertyId.TrayReserve_OffsetY, packetVersion, ref this._fieldOffsetY, (double)updatePacket.NewValue);
                        }
                        break;
                    // Property ids not handled here go to the custom update hook.
                    default:
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int OID is widened to long, and the long overload does the work.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Thin logging wrapper around InternalFindObject: the finally block logs the result even
        /// when the search returns early or throws.
        /// </summary>
        public override CYRETIXProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            CYRETIXProxyArch.Interfaces.IObject value = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TrayReserve[{1}]:FindObject({0})", nOid, this.OID_Long);

            try
            {
                value = this.InternalFindObject(nOid);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
            	// value is still null when the search threw, so the finally block then logs "did
            	// not find Object" before the exception leaves.
            	if(value != null)
                    Logger.DoLog("TrayReserve[{2}].FindObject({0}) found object type: {1}", nOid,value.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("TrayReserve[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, which unlike the shallow search also
        /// resolves and searches the type and component references.
        /// </summary>
        public override CYRETIXProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            CYRETIXProxyArch.Interfaces.IObject value = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TrayReserve[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);

            try
            {
                value = this.InternalFindObjectDeep(nOid);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
            	if(value != null)
                    Logger.DoLog("TrayReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid,value.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("TrayReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,Dictionary<CYRETIXProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or traversal.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TrayReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);

            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total size, including entries the caller
                // added before this call.
                Logger.DoLog("TrayReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<CYRETIXProxyArch.Interfaces.IObject> childObjects)
        {
            // A null list is rejected up front; otherwise the traversal adds this object and its
            // owned children to it.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject; the found object's type name is logged
        /// when there is one.
        /// </summary>
        public override CYRETIXProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            CYRETIXProxyArch.Interfaces.IObject value = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TrayReserve[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);

            try
            {
                value = this.InternalFindServerObject(nServerObjectId);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
            	if(value != null)
                    Logger.DoLog("TrayReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId,value.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("TrayReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the boolean result is logged in
        /// the finally block.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            var value = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TrayReserve[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);

            try
            {
                value = this.InternalIsReferencedInHierarchy(nOid);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("TrayReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, value, this.OID_Long);
            }
        }

        void CYRETIXProxyArch.Interfaces.IUndo.Undo(CYRETIXProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is used; its value is swapped with the
            // current field.
            var property = operation[0];
            var propertyId = property.Id;
            object value = property.Value;
            switch (propertyId)
            {
                case CYRETIXProxyTypes.PropertyId.TrayReserve_ComponentIsFixed:
                    // Logs the current and original values before the swap, under the Undo
                    // category.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldComponentIsFixed + "] Orig Value = [" + value + "].", "Undo");
                    {
                        var backupField = this._fieldComponentIsFixed;
                        // After the swap, the field holds the recorded value and the operation
                        // holds the value it replaced. For example, if OffsetX went from 1.5 to
                        // 2.0, Undo sets it back to 1.5 and stores 2.0 in the operation, so
                        // applying the same operation again returns to 2.0.
                        this._fieldComponentIsFixed = (bool)value;
                        value = backupField;
                    }
                    break;
                case CYRETIXProxyTypes.PropertyId.TrayReserve_ID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldID + "] Orig Value = [" + value + "].", "Undo");
                    {
                        var backupField = this._fieldID;
                        this._fieldID = (int)value;
                        value = backupField;
                    }
                    break;
                case CYRETIXProxyTypes.PropertyId.TrayReserve_CycleTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCycleTime + "] Orig Value = [" + value + "].", "Undo");
                    {
                        var backupField = this._fieldCycleTime;
                        this._fieldCycleTime = (int)value;
                        value = backupField;
                    }
                    break;
                case CYRETIXProxyTypes.PropertyId.TrayReserve_TypeRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldType + "] Orig Value = [" + value + "].", "Undo");
                    {
                        var backupField = this._fieldType;
                        // Undoing the type also updates the coupler, setting the restored type's
                        // OID or 0 for null, so the getter and the Find methods stay consistent
                        // with _fieldType.
                        this._fieldType = (TrayReserveType)value;
                        if (this._fieldType != null)
                            this._fieldTypeId.SetOID(this._fieldType.OID_Long, this.SessionInstance);
                        else
                            this._fieldTypeId.SetOID(0, this.SessionInstance);
                        value = backupField;
                    }
                    break;
                case CYRETIXProxyTypes.PropertyId.TrayReserve_HeadWaitTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldHeadWaitTime + "] Orig Value = [" + value + "].", "Undo");
                    {
                        var backupField = this._fieldHeadWaitTime;
                        this._fieldHeadWaitTime = (int)value;
                        value = backupField;
                    }
                    break;
                case CYRETIXProxyTypes.PropertyId.TrayReserve_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
                    {
                        var backupField = this._fieldOffsetX;
                        this._fieldOffsetX = (double)value;
                        value = backupField;
                    }
                    break;
                case CYRETIXProxyTypes.PropertyId.TrayReserve_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
                    {
                        var backupField = this._fieldOffsetY;
                        this._fieldOffsetY = (double)value;
                        value = backupField;
                    }
                    break;
                default:
                    // Properties this class does not handle go to OnCustomUndo, whose return value
                    // becomes the value stored back.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
            // Writing the swapped value back into the operation is what makes undo and redo one
            // operation.
            property.Value = value;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow search: this object first, then the feeder offset, the verification attributes
        /// and the reserve type, each checked directly and then searched inside; the type and
        /// component references are not searched.
        /// </summary>
        public override CYRETIXProxyArch.Interfaces.IObject  InternalFindObject(long nOid)
        {
            try
            {
                CYRETIXProxyArch.Interfaces.IObject found = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Each child's own OID is compared before its subtree is searched, so a direct
                // child match is found without descending.
                if (this._fieldFeederOffset != null)
                {
                    if (this._fieldFeederOffset.OID_Long == nOid)
                    {
                        return this._fieldFeederOffset;
                    }
                    found = ((InternalIObject)this._fieldFeederOffset).InternalFindObject(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }
                if (this._fieldVerificationAttributes != null)
                {
                    if (this._fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return this._fieldVerificationAttributes;
                    }
                    found = ((InternalIObject)this._fieldVerificationAttributes).InternalFindObject(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }
                if (this._fieldReserveType != null)
                {
                    if (this._fieldReserveType.OID_Long == nOid)
                    {
                        return (CYRETIXProxyArch.Interfaces.IObject)this._fieldReserveType;
                    }
                    found = ((InternalIObject)this._fieldReserveType).InternalFindObject(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }
                // Nothing matched, so the custom hook decides and its result, which may be null,
                // is returned.
                found = OnInternalFindObject(nOid);
                return found;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        public override CYRETIXProxyArch.Interfaces.IObject  InternalFindObjectDeep(long nOid)
        {
            try
            {
                CYRETIXProxyArch.Interfaces.IObject found = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // The deep search resolves the type from its coupler when needed, so the search
                // can create the type proxy as a side effect.
                if (this._fieldType == null && this._fieldTypeId.IsLoaded)
                {
                    this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(this.SessionInstance, this._fieldTypeId);
                }
                if (this._fieldType != null)
                {
                    if (this._fieldType.OID_Long == nOid)
                    {
                        return this._fieldType;
                    }
                    found = ((InternalIObject)this._fieldType).InternalFindObjectDeep(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }
                if (this._fieldFeederOffset != null)
                {
                    if (this._fieldFeederOffset.OID_Long == nOid)
                    {
                        return this._fieldFeederOffset;
                    }
                    found = ((InternalIObject)this._fieldFeederOffset).InternalFindObjectDeep(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }
                // The component is resolved the same way, then searched before the verification
                // attributes and the reserve type.
                if (this._fieldComponent == null && this._fieldComponentId.IsLoaded)
                {
                    this._fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(this.SessionInstance, this._fieldComponentId);
                }
                if (this._fieldComponent != null)
                {
                    if (this._fieldComponent.OID_Long == nOid)
                    {
                        return this._fieldComponent;
                    }
                    found = ((InternalIObject)this._fieldComponent).InternalFindObjectDeep(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }
                if (this._fieldVerificationAttributes != null)
                {
                    if (this._fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return this._fieldVerificationAttributes;
                    }
                    found = ((InternalIObject)this._fieldVerificationAttributes).InternalFindObjectDeep(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }
                if (this._fieldReserveType != null)
                {
                    if (this._fieldReserveType.OID_Long == nOid)
                    {
                        return (CYRETIXProxyArch.Interfaces.IObject)this._fieldReserveType;
                    }
                    found = ((InternalIObject)this._fieldReserveType).InternalFindObjectDeep(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }
                // The custom deep search runs last, only when no built-in reference matched.
                found = OnInternalFindObjectDeep(nOid);
                return found;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject  InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override CYRETIXProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                CYRETIXProxyArch.Interfaces.IObject found = null;
                // Server objects are matched through the couplers' OIDs, so a matching type or
                // component is found even before it has been resolved, and is created at that
                // point. This object's own OID is not compared.
                if (this._fieldTypeId.IsLoaded && this._fieldTypeId.OID == nServerObjectId)
                {
                    if (this._fieldType == null)
                    {
                        this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(this.SessionInstance, this._fieldTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldType.ObjectType);
                    return this._fieldType;
                }
                // The feeder offset and the other owned parts are not server objects themselves,
                // so only their subtrees are searched.
                if (this._fieldFeederOffset != null)
                {
                    found = ((InternalIObject)this._fieldFeederOffset).InternalFindServerObject(nServerObjectId);
                    if (found != null)
                    {
                        return found;
                    }
                }
                if (this._fieldComponentId.IsLoaded && this._fieldComponentId.OID == nServerObjectId)
                {
                    if (this._fieldComponent == null)
                    {
                        this._fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(this.SessionInstance, this._fieldComponentId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldComponent.ObjectType);
                    return this._fieldComponent;
                }
                if (this._fieldVerificationAttributes != null)
                {
                    found = ((InternalIObject)this._fieldVerificationAttributes).InternalFindServerObject(nServerObjectId);
                    if (found != null)
                    {
                        return found;
                    }
                }
                if (this._fieldReserveType != null)
                {
                    found = ((InternalIObject)this._fieldReserveType).InternalFindServerObject(nServerObjectId);
                    if (found != null)
                    {
                        return found;
                    }
                }
                found = OnInternalFindServerObject(nServerObjectId);
                return found;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,Dictionary<CYRETIXProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are recorded one level below the caller. For example, called with level
                // 2, the type and component are stored at level 3, and the same level 3 is passed
                // down.
                nHierarchyLevel++;
                // When bOnlyIncludeLoaded is false, unresolved couplers are resolved so their
                // server objects can be listed; when it is true, only objects already in memory
                // are reported.
                if (!bOnlyIncludeLoaded && this._fieldType == null && this._fieldTypeId.IsLoaded)
                {
                    this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(this.SessionInstance, this._fieldTypeId);
                }
                if (this._fieldType != null && this._fieldType.IsServerObject)
                {

                    // An object already in the dictionary keeps its first level, but its children
                    // are still traversed.
                    if (!dictServerObjects.ContainsKey(this._fieldType))
                        dictServerObjects.Add(this._fieldType,nHierarchyLevel);
                    ((InternalIObject)this._fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Owned parts that are not resources are traversed at the same level without being
                // recorded themselves, since only server objects go into the dictionary.
                if (this._fieldFeederOffset != null && !this._fieldFeederOffset.IsResourceObject)
                {
                    ((InternalIObject)this._fieldFeederOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (!bOnlyIncludeLoaded && this._fieldComponent == null && this._fieldComponentId.IsLoaded)
                {
                    this._fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(this.SessionInstance, this._fieldComponentId);
                }
                if (this._fieldComponent != null && this._fieldComponent.IsServerObject)
                {

                    if (!dictServerObjects.ContainsKey(this._fieldComponent))
                        dictServerObjects.Add(this._fieldComponent,nHierarchyLevel);
                    ((InternalIObject)this._fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldVerificationAttributes != null && !this._fieldVerificationAttributes.IsResourceObject)
                {
                    ((InternalIObject)this._fieldVerificationAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldReserveType != null && !this._fieldReserveType.IsResourceObject)
                {
                    ((InternalIObject)this._fieldReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<CYRETIXProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is listed before its children, so the list runs from parent to
                // child.
                childObjects.Add(this);
                // Only owned parts that are neither resource nor named objects are descended into;
                // the type and component references are never followed here.
                if (this._fieldFeederOffset != null && !this._fieldFeederOffset.IsResourceObject && !this._fieldFeederOffset.IsNamedObject)
                {
                    ((InternalIObject)this._fieldFeederOffset).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldVerificationAttributes != null && !this._fieldVerificationAttributes.IsResourceObject && !this._fieldVerificationAttributes.IsNamedObject)
                {
                    ((InternalIObject)this._fieldVerificationAttributes).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldReserveType != null && !this._fieldReserveType.IsResourceObject && !this._fieldReserveType.IsNamedObject)
                {
                    ((InternalIObject)this._fieldReserveType).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Returns true for this object's own OID and for any referenced object in the
                // hierarchy.
                if (OID_Long == nOid)
                {
                    return true;
                }
                // Only references already in memory are checked: unlike the deep search, a type or
                // component not yet resolved from its coupler is not found.
                if (this._fieldType != null)
                {
                    if (this._fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldFeederOffset != null)
                {
                    if (this._fieldFeederOffset.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldFeederOffset).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldComponent != null)
                {
                    if (this._fieldComponent.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldComponent).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldVerificationAttributes != null)
                {
                    if (this._fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldVerificationAttributes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldReserveType != null)
                {
                    if (this._fieldReserveType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldReserveType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // With no built-in match, the custom hook gives the answer.
                return OnInternalIsReferencedInHierarchy(nOid) ;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #region "Private Fields"
        /// <summary>
        /// Cached copies of the server's primitive values, written by LoadData, the setters, update
        /// packets and Undo.
        /// </summary>
        private bool _fieldComponentIsFixed;
        private int _fieldID;
        private int _fieldCycleTime;
        /// <summary>
        /// The resolved type object; it may be null while _fieldTypeId still holds the OID, and is
        /// resolved lazily.
        /// </summary>
        private TrayReserveType _fieldType;
        private int _fieldHeadWaitTime;
        private FeederOffset _fieldFeederOffset;
        private double _fieldOffsetX;
        private Component _fieldComponent;
        private double _fieldOffsetY;
        /// <summary>
        /// Holds the OID of the referenced type; the instance is created once and is only updated
        /// through SetOID.
        /// </summary>
        private readonly CYRETIXProxyArch.Objects.Coupler _fieldTypeId = new CYRETIXProxyArch.Objects.Coupler();
        /// <summary>
        /// Created on first load or in the notification and association constructors, and then kept
        /// for the life of the object.
        /// </summary>
        private CYRETIXProxyArch.Collections.DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute> _fieldVerificationAttributes;
        /// <summary>
        /// Holds the OID of the referenced component, resolved into _fieldComponent when it is
        /// first needed.
        /// </summary>
        private readonly CYRETIXProxyArch.Objects.Coupler _fieldComponentId = new CYRETIXProxyArch.Objects.Coupler();
        /// <summary>
        /// Typed by interface because it can hold a linear, tape-fixed or tray reserve type, as
        /// chosen in LoadData.
        /// </summary>
        private Interfaces.IReserveType _fieldReserveType;
        #endregion //Private Fields
    }
}
