namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region USE

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    #endregion

    /// <summary>
    /// Represents a tape feeder with its start track, offsets, type and tape reserves.
    /// </summary>
    [Serializable]
    public sealed class TapeFeeder : NonServerObjectBase, IFeeder, IObject, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region METHODS

        /// <summary>
        /// Applies the business rules after the offset has been set.
        /// <para>This method is called by the SetOffset method.</para>
        /// </summary>
        /// <param name="dX">The X offset that was set.</param>
        /// <param name="dY">The Y offset that was set.</param>
        /// <param name="dZ">The Z offset that was set.</param>
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
        {
            // default is fine
            _fieldOffsetX = dX;
            // The three offsets are written straight into the fields, with no RollbackManager
            // entry, unlike the OffsetX, OffsetY and OffsetZ setters. The RequiresReloadOnRollback
            // call below marks this object for reload on rollback instead.
            _fieldOffsetY = dY;
            _fieldOffsetZ = dZ;
            ////-----------------------------------------begin custom code
            SessionInstance.RequiresReloadOnRollback(this);

        }

        /// <summary>
        /// Applies the business rules after all feeders have been set fixed.
        /// <para>This method is called by the SetAllFixed method.</para>
        /// </summary>
        private void OnSetAllFixedBusinessRuleCheck()
        {
            // default is fine
            ////-----------------------------------------begin custom code
            BusinessRuleReload();

        }


        /// <summary>
        /// Applies the business rules after the feeder type has been put.
        /// <para>This method is called by the PutFeederType method.</para>
        /// </summary>
        /// <param name="pFeederType">The feeder type that was put.</param>
        private void OnPutFeederTypeBusinessRuleCheck(IFeederType pFeederType)
        {
            // default is fine
            ////-----------------------------------------begin custom code
            BusinessRuleReload();

        }

        /// <summary>
        /// Applies the business rules after the components have been copied.
        /// <para>This method is called by the CopyComponents method.</para>
        /// </summary>
        /// <param name="sourceFeeder">The feeder the components were copied from.</param>
        private void OnCopyComponentsBusinessRuleCheck(IFeeder sourceFeeder)
        {
            // default is fine
            ////-----------------------------------------begin custom code
            BusinessRuleReload();

        }

        /// <summary>
        /// Applies the business rules after all feeders have been set unfixed.
        /// <para>This method is called by the SetAllUnFixed method.</para>
        /// </summary>
        private void OnSetAllUnFixedBusinessRuleCheck()
        {
            // default is fine
            ////-----------------------------------------begin custom code
            BusinessRuleReload();

        }

        /// <summary>
        /// Search the reserve-objects for the one that is matching the specified feeder-division-number.
        /// <para>
        /// So, for example in a 4-division tape-feeder only divisions 1, 2, 3  and 4 will produce a valid result.
        /// <returns>The tape-reserve used for this tape-feeder-division.</returns></para>
        /// </summary>
        /// <param name="nDivision">[IN] The tape-feeder-division-number for which to find the corresponding reserve-object.</param>
        public TapeReserve TapeReserveFromDivision(int nDivision)
        {
            // IDs (and thus array/collection indices) for the tape-feeder-divisions are 0-based
            int nArrayIndex = nDivision - 1;

            // go through this collection...
            foreach (System.Collections.Generic.KeyValuePair<TapeFixedReserve, TapeReserve> kvp in TapeReserves)
            {
                // ...and find the reserve-id that corresponds to the requested feeder-division
                TapeFixedReserve objID = kvp.Key;
                // Divisions count from 1 and reserve IDs from 0, so division 3 matches the key
                // whose ID is 2. TapeReserves must already exist, since it is enumerated directly.
                if (nArrayIndex == objID.ID)
                {
                    return kvp.Value;
                }
            }

            // When nothing matches, including divisions of 0 or below, the result is null and no
            // exception is thrown. The lookup is a linear scan over all reserves.
            return null;
        }

        #region interface IFeeder

        /// <summary>
        /// Obtain the feeder type (raw).
        /// </summary>
        public IFeederType GetFeederType()
        {
            // Returns the lazily resolved Type, which is null while no type OID is loaded.
            return Type;
        }

        /// <summary>
        /// Gets or sets the feeder type (raw).
        /// </summary>
        public IFeederType IFeederType
        {
            // The getter goes through Type, but the setter goes through PutFeederType. Assigning
            // here sends a PutFeederType request followed by BusinessRuleReload, not the Type
            // setter with its rollback entry.
            get
            {
                return GetFeederType();
            }
            set
            {
                PutFeederType(value);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Create a new TapeFeeder object incorporating the specified values.
        /// </summary>
        /// <param name="nStartTrack">
        /// The starting track for the feeder.
        /// </param>
        /// <param name="bFixed">
        /// The fixed feeder value.
        /// </param>
        /// <param name="dOffsetX">
        /// X offset.
        /// </param>
        /// <param name="dOffsetY">
        /// Y offset.
        /// </param>
        /// <param name="dOffsetZ">
        /// Z offset.
        /// </param>
        /// <param name="objType">
        /// The TapeFeederType value.
        /// </param>
        /// <returns>
        /// A TapeFeeder object with the specified values.
        /// </returns>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TapeFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TapeFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, TapeFeederType objType)
        {
            // This overload runs in the session picked by the parameterless base constructor,
            // which is why its Obsolete message limits it to one adapter. The server creates the
            // feeder, and LoadData fills this instance from the returned data.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting TapeFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            #region IMPLEMENTATION

            // Every server call in this class uses the same pattern: a TransactionScope around a
            // retry loop. The for header has no increment, so the attempt counter moves only when
            // ForceCheckAlive or HandleCommunicationError receive it by ref. A successful call
            // leaves through break, and Commit is reached only after the loop has ended.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                // retry operation a certain amount of repetitions
                for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // do nothing for client while server is offline
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // While the session is neither marked alive nor initializing, no
                            // server call is made in this round. ForceCheckAlive gets the counter
                            // by ref, and continue re-evaluates the condition on the next pass.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                            continue;
                        }
                        // determine constructor parameters
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder contractDataConstructorData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder();
                        // Each nullable argument is copied only when it has a value. A null leaves
                        // the contract object's own default for that field, so passing null is not
                        // the same as passing 0 or false.
                        if (nStartTrack != null)
                        {
                            contractDataConstructorData.StartTrack = nStartTrack.Value;
                        }
                        if (bFixed != null)
                        {
                            contractDataConstructorData.Fixed = bFixed.Value;
                        }
                        if (dOffsetX != null)
                        {
                            contractDataConstructorData.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY != null)
                        {
                            contractDataConstructorData.OffsetY = dOffsetY.Value;
                        }
                        if (dOffsetZ != null)
                        {
                            contractDataConstructorData.OffsetZ = dOffsetZ.Value;
                        }
                        // A null objType leaves the contract Type unset. Otherwise only its OID is
                        // sent to the service, not the object.
                        if (objType != null) contractDataConstructorData.Type = objType.OID;
                        // do the actual creation
                        LoadData(GetChannel().CreateWithInitialData(contractDataConstructorData));
                        // Marking the service alive after a successful call lets later calls skip
                        // the offline branch above. During initialization that branch is skipped
                        // even while the flag is still false.
                        SessionInstance.IsServiceAlive = true;
                        break; // operation completed successfully
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Only CommunicationException and SocketException are retried. The helper
                        // gets the counter by ref, so it decides how far the loop advances after
                        // each failure.
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TapeFeederType objType): Got exception!", Logger.LogLevel.Error, e);
                        // Any other exception is logged and rethrown, which leaves the using block
                        // before Commit is reached.
                        throw;
                    }
                }

                // commit the transaction
                objTransactionScope.Commit();
            }

            // nothing more to be done in the constructor

            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Create a new TapeFeeder object incorporating the specified values.
        /// </summary>
        /// <param name="nStartTrack">
        /// The starting track for the feeder.
        /// </param>
        /// <param name="bFixed">
        /// The fixed feeder value.
        /// </param>
        /// <param name="dOffsetX">
        /// X offset.
        /// </param>
        /// <param name="dOffsetY">
        /// Y offset.
        /// </param>
        /// <param name="dOffsetZ">
        /// Z offset.
        /// </param>
        /// <param name="objType">
        /// The TapeFeederType value.
        /// </param>
        /// <param name="session">
        /// The session object.
        /// </param>
        /// <returns>
        /// A TapeFeeder object with the specified values.
        /// </returns>
        public TapeFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, TapeFeederType objType, Session session)
            : base(session)
        {
            // Same as the overload above, except that the session is handed to the base
            // constructor. SessionInstance, and with it the transaction and the channel, belong to
            // that session.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting TapeFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            #region IMPLEMENTATION

            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                // retry operation a certain amount of repetitions
                for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // do nothing for client while server is offline
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                            continue;
                        }
                        // determine constructor parameters
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder contractDataConstructorData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder();
                        if (nStartTrack != null)
                        {
                            contractDataConstructorData.StartTrack = nStartTrack.Value;
                        }
                        if (bFixed != null)
                        {
                            contractDataConstructorData.Fixed = bFixed.Value;
                        }
                        if (dOffsetX != null)
                        {
                            contractDataConstructorData.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY != null)
                        {
                            contractDataConstructorData.OffsetY = dOffsetY.Value;
                        }
                        if (dOffsetZ != null)
                        {
                            contractDataConstructorData.OffsetZ = dOffsetZ.Value;
                        }
                        if (objType != null) contractDataConstructorData.Type = objType.OID;
                        // do the actual creation
                        LoadData(GetChannel().CreateWithInitialData(contractDataConstructorData));
                        SessionInstance.IsServiceAlive = true;
                        break; // operation completed successfully
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TapeFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // commit the transaction
                objTransactionScope.Commit();
            }

            // nothing more to be done in the constructor

            #endregion IMPLEMENTATION
        }
        /// <summary>Allows to get the parent <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table">Table</see> of this <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeeder">TapeFeeder</see>Feeder.
        /// <para>This is a commodity method which returns same result. If "cast" parent is null null is returned.</para></summary>
        public Table TableOwner { get { return (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null) ? (Table)Parent.Parent.Parent : null; } }  


        #region IDeserializationCallback Members
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first because the cache registration below reads _session. A
            // deserialized object always gets the session set aside for deserialization.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            #region Add To ObjectCache

            if (_session != null && IsResourceObject)
            {
                // Only resource objects are registered in the session cache again, under the OID
                // they were serialized with.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            #endregion Add To ObjectCache

            // Parents are restored last, once the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
        #endregion

        /// <summary>
        /// Create a new TapeFeeder object with default values.
        /// </summary>
        /// <returns>
        /// A TapeFeeder object with default values.
        /// </returns>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TapeFeeder()
        {
            #region IMPLEMENTATION

            // Creates a feeder with server-side defaults in the base constructor's default
            // session; its Obsolete message limits it to one adapter.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                // retry operation a certain amount of repetitions
                for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // do nothing for client while server is offline
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                            continue;
                        }
                        // do the actual creation
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break; // operation completed successfully
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TapeFeeder(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // commit the transaction
                objTransactionScope.Commit();
            }

            // nothing more to be done in the constructor

            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Create a new TapeFeeder object with default values.
        /// </summary>
        /// <param name="initObj">The 'expected' initial (default) object.</param>
        /// <returns>
        /// A TapeFeeder object with default values.
        /// </returns>
        public TapeFeeder(TapeFeederType initObj)
        {
            #region IMPLEMENTATION

            // With no session argument, the transaction, the retry limit and the liveness checks
            // all use initObj.SessionInstance, so initObj must not be null.
            using (TransactionScope objTransactionScope = new TransactionScope(initObj.SessionInstance))
            {
                // retry operation a certain amount of repetitions
                for (int nRepetitions = 0; nRepetitions < initObj.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // do nothing for client while server is offline
                        if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref nRepetitions);
                            continue;
                        }
                        // do the actual creation
                        LoadData(GetChannel().Create(initObj.OID));
                        initObj.SessionInstance.IsServiceAlive = true;
                        break; // operation completed successfully
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, initObj.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, initObj.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TapeFeeder(ProxyBiz.TapeFeederType initObj): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // commit the transaction
                objTransactionScope.Commit();
            }

            // nothing more to be done in the constructor

            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Create a new TapeFeeder object with default values.
        /// </summary>
        /// <returns>
        /// A TapeFeeder object with default values.
        /// </returns>
        public TapeFeeder(Session session)
            : base(session)
        {
            #region IMPLEMENTATION

            // Like the parameterless constructor, but bound to the given session.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                // retry operation a certain amount of repetitions
                for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // do nothing for client while server is offline
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                            continue;
                        }
                        // do the actual creation
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break; // operation completed successfully
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TapeFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // commit the transaction
                objTransactionScope.Commit();
            }

            // nothing more to be done in the constructor

            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Create a new TapeFeeder object with default values.
        /// </summary>
        /// <param name="initObj">
        /// The 'expected' initial (default) object.
        /// </param>
        /// <param name="session">
        /// The session the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session">oSession</see> instance
        /// to which this object belongs.
        /// </param>
        /// <returns>
        /// A TapeFeeder object with default values.
        /// </returns>
        public TapeFeeder(TapeFeederType initObj, Session session)
            : base(session)
        {
            #region IMPLEMENTATION

            // Like the initObj overload, but the session comes from the argument. initObj is still
            // dereferenced for its OID and must not be null.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                // retry operation a certain amount of repetitions
                for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // do nothing for client while server is offline
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                            continue;
                        }
                        // do the actual creation
                        LoadData(GetChannel().Create(initObj.OID));
                        SessionInstance.IsServiceAlive = true;
                        break; // operation completed successfully
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TapeFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // commit the transaction
                objTransactionScope.Commit();
            }

            // nothing more to be done in the constructor

            #endregion IMPLEMENTATION
        }

        #region Methods for the Internal Client Server Operation

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="session">
        /// The session the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session">oSession</see> instance
        /// to which this object belongs.This parameter is never Null.
        /// </param>
        /// <remarks>
        /// This file contains the basic methods that can be used by the other "client server methods".
        /// It is separated to avoid confusion of developer. It is not recommended that developer change
        /// methods in this file.
        /// </remarks>
        internal TapeFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session) : base (session)
            {
            #region IMPLEMENTATION

            // The parent is set before anything else; the same parent is used for the sub-object
            // cache registration at the end.
            SetParent(parent, false, true);

            #region Do loading

            // No server call happens here. The data was fetched by the caller, so there is no
            // retry loop and no transaction.
            LoadData(data);

            #endregion Do loading

            #region Sub Object Cache Section

            // Registration comes last, after LoadData has set the OID and the fields.
            AddToServerObjectSubObjectCache(parent);

            #endregion Sub Object Cache Section

            // nothing more to be done in the constructor

            #endregion IMPLEMENTATION
            }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="data">
        /// The object data contained by the Data Layer Object.This parameter is never Null.
        /// </param>
        /// <param name="parent">
        /// The parent (aggregating) object of this object. This parameter is never Null.
        /// </param>
        /// <param name="aid">
        /// The (new) Association to us this object has in relation to <paramref name="parent"/>. This overrides
        /// any Association the object might have.
        /// See also <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ServerObjectBase.SetAssociationId">SetAssociationId</see> .
        /// </param>
        /// <param name="session">
        /// The session the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session">oSession</see> instance
        /// to which this object belongs.
        /// </param>
        internal TapeFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base (session)
            {
            #region IMPLEMENTATION

            SetParent(parent, false, true);

            #region Do loading

            LoadData(data);
            // The association is assigned after LoadData, so the value passed in overrides
            // anything loading may have set.
            _aid = aid;

            #endregion Do loading

            #region Sub Object Cache Section

            AddToServerObjectSubObjectCache(parent);

            #endregion Sub Object Cache Section

            // nothing more to be done in the constructor

            #endregion IMPLEMENTATION
            }

        /// <summary>
        /// Creates a new instance of a client-representing object within this SessionObject.
        /// </summary>
        internal TapeFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base (session, notificationCreate)
        {
            #region IMPLEMENTATION

            // Built from a create notification, so nothing is fetched from the server. The object
            // type is set explicitly because LoadData does not run on this path.
            SetParent(parent, false, true);

            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeeder);
            #region Create and Set Properties

            // Initial values arrive as an optional update notification. Without one, the fields
            // keep their declared defaults: StartTrack 0, Fixed false, offsets 0 and species Tape.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            #endregion Create and Set Properties
            #region Create and Set Collections and References

                        var CollSetup = new
                            System.Collections.Generic.List<bool>();
                        CollSetup.Add(true);
            
            // The reserve collection is created after the update packets have been applied; none
            // of the cases in ProcessUpdateNotification touch it.
            _fieldTapeReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves, false, CollSetup);
            // These handlers throw NotSupportedException, so callers cannot add, remove or clear
            // reserves through the public dictionary.
            _fieldTapeReserves.DictionaryAdding +=
                new  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnTapeReservesAdding);
            _fieldTapeReserves.DictionaryRemoving +=
                new  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnTapeReservesRemoving);
            _fieldTapeReserves.DictionaryClearing +=
                new  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnTapeReservesClearing);

            #endregion Create and Set Collections and References

            // IsLoaded is set only after the collection exists, so on this path a loaded object
            // always has a reserve collection.
            IsLoaded = true;

            #region Sub Object Cache Section

            AddToServerObjectSubObjectCache(parent);

            #endregion Sub Object Cache Section

            // nothing more to be done in the constructor

            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Creates a new instance of a client-representing object within this SessionObject.
        /// </summary>
        internal TapeFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base (session)
        {
            #region IMPLEMENTATION
            // Creates an empty client-side feeder under parent without contacting the server; all
            // fields keep their declared defaults.
            SetParent(parent, false, true);

            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeeder);
            #region Create and Set Collections and References

                        var CollSetup = new
                            System.Collections.Generic.List<bool>();
                        CollSetup.Add(true);
            
            _fieldTapeReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves, false, CollSetup);
            _fieldTapeReserves.DictionaryAdding +=
                new  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnTapeReservesAdding);
            _fieldTapeReserves.DictionaryRemoving +=
                new  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnTapeReservesRemoving);
            _fieldTapeReserves.DictionaryClearing +=
                new  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnTapeReservesClearing);

            #endregion Create and Set Collections and References

            // The association is set after the collection is built. IsLoaded becomes true even
            // though no data came from the server.
            _aid = aid;
            IsLoaded = true;

            #region Sub Object Cache Section

            AddToServerObjectSubObjectCache(parent);

            #endregion Sub Object Cache Section

            // nothing more to be done in the constructor

            #endregion IMPLEMENTATION
        }
        #endregion

        #region Methods for the ClientServerOperationFile

        #region Reload

        /// <summary>
        /// Reloads the object data from the server.
        /// </summary>
        public override void Reload()
        {
            #region IMPLEMENTATION

            // retry operation a certain amount of repetitions
            for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                // Fetches fresh data by OID, parent id and server object id and applies it through
                // LoadData, with the same retry rules as the setters. Unlike them, it opens no
                // transaction.
                try
                {
                    // do nothing for client while server is offline
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                        continue;
                    }
                    // do the actual reloading
                    //-----------------------------------------begin custom code
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder data = GetChannel().Reload(OID, ParentId, ServerObjectId);

                    // For a resource object that is already loaded, LoadData returns at once, so
                    // Reload leaves such an object unchanged.
                    LoadData(data);

                    //------------------------------------------end custom code
                    SessionInstance.IsServiceAlive = true;
                    break; // operation completed successfully
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TapeFeeder.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }

            #endregion IMPLEMENTATION
        }

        #endregion Reload

        /// <summary>
        /// Sets the data from a Data Layer Object.
        /// </summary>
        /// <remarks>
        /// This is part of the internal client server operation and should never be called by the
        /// client.
        /// </remarks>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder dataType = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder;
            // Data of any other contract type is ignored without an error.
            if (dataType != null)
            {
                LoadData(dataType);
            }
        }

        /// <summary>
        /// Sets the data from a Data Layer Object.
        /// </summary>
        /// <remarks>
        /// This is part of the internal client server operation and should never be called by the
        /// client.
        /// </remarks>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder data)
        {
            #region LOADING
            // IMPLEMENTATION
            lock (LockObject)
            {
                // The whole load runs under LockObject, so two loads of this object cannot
                // interleave their field writes.
                Logger.DoLog("Loading TapeFeeder with OID: {0}", data.OID);

                // No need to load or re-load since this is a resource object created within the client//server AE Library
                if (IsLoaded && IsResourceObject)
                {
                    // A resource object is loaded only once. Later LoadData and Reload calls leave
                    // it exactly as it is, collection and type included.
                    return;
                }

                #region Set Is Loaded to False

                // IsLoaded stays false while the fields are being replaced. It becomes true again
                // only after OnLoadDataComplete, so an exception in between leaves it false.
                IsLoaded = false;

                #endregion Set Is Load to False

                #region Set up Session object data
                // A negative OID that the session has mapped is replaced by the mapped value
                // before it is stored; an unmapped negative OID is kept as it is. For example, if
                // MapOids maps -7 to 1234, the feeder is stored under 1234.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // The mapped value is also written back into the data object, so the
                        // caller's data carries the mapped OID afterwards.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // SetOid runs before base.LoadData and before the cache registration below, so
                // both run after the OID is final.
                SetOid(data.OID);

                base.LoadData(data);

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                #endregion Set up Session object data
                #region Set values - Route to specialized data load methods
                _fieldStartTrack = data.StartTrack;
                _fieldFixed = data.Fixed;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                // The species arrives as an int and is cast to FeederSpecies without a range
                // check. A number with no named member is kept as that raw enum value.
                _fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;


                #endregion Set values - Route to specialized data load methods
                #region Load Collections

                // The first load builds the reserve collection from scratch. Later loads reconcile
                // the existing collection in place, keeping its entries instead of rebuilding
                // them.
                if (_fieldTapeReserves == null)
                {
                    // create a new object
                    var CollSetup = 
                        new System.Collections.Generic.List<bool>();
                    CollSetup.Add(true);
                    
                    // A resource feeder gets a collection without an association id and without
                    // the guard handlers. This class therefore blocks nothing on that collection's
                    // public Add, Remove and Clear.
                    if (IsResourceObject)
                    {
                        _fieldTapeReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>(SessionInstance, this,
                                                                                                         false, CollSetup);
                    }
                    else
                    {
                        _fieldTapeReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>(SessionInstance, this,
                                                                                                         Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves, false, CollSetup);


                        _fieldTapeReserves.DictionaryAdding +=
                            new  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnTapeReservesAdding);
                        _fieldTapeReserves.DictionaryRemoving +=
                            new  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnTapeReservesRemoving);
                        _fieldTapeReserves.DictionaryClearing +=
                            new  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnTapeReservesClearing);
                    }

                    // If the data carries no reserves on the first load, the collection is left
                    // empty rather than null.
                    if (data.TapeReserves != null)
                    {
                        // create child objects for the collection
                        foreach(System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve> kvp in data.TapeReserves)
                        {

                            // create a new object or re-use an existing reference that already matches OID and Type
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve keyData = kvp.Key;
                            
                            // Keys are static non-server objects. Values are non-server objects
                            // tied to the TapeReserves association.
                            TapeFixedReserve objKEY = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve, TapeFixedReserve>(SessionInstance, keyData, _fieldTapeReserves);
                            // create a new object or re-use an existing reference that already matches OID and Type
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve valueData = kvp.Value;
                            
                            TapeReserve objVALUE = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve, TapeReserve>(SessionInstance, valueData, _fieldTapeReserves, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves, false);
                            _fieldTapeReserves.AddInternal(objKEY, objVALUE, -1);

                        }
                    }
                }
                else 
                {
                    // The removal list is computed against data.TapeReserves from the current
                    // contents, before any entry from this pass is added.
                    if (data.TapeReserves != null) 
                    {
                        // figure out which objects to remove
                        System.Collections.Generic.List<TapeFixedReserve> rgRemoval = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved
                            <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve, 
                             TapeFixedReserve, TapeReserve>
                            (ref _fieldTapeReserves, data.TapeReserves);
                        // create child objects for the collection
                        foreach(System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve> kvp in data.TapeReserves)
                        {

                            // create a new object or re-use an existing reference that already matches OID and Type
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve keyData = kvp.Key;
                            
                            TapeFixedReserve objKEY = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve, TapeFixedReserve>(SessionInstance, keyData, _fieldTapeReserves);
                            // create a new object or re-use an existing reference that already matches OID and Type
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve valueData = kvp.Value;
                            
                            TapeReserve objVALUE = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve, TapeReserve>(SessionInstance, valueData, _fieldTapeReserves, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves, false);
                            // Only missing keys are added. For a key that is already present, the
                            // stored value entry is not replaced here, even when valueData
                            // differs.
                            if (!_fieldTapeReserves.ContainsKey(objKEY))
                            {
                                _fieldTapeReserves.AddInternal(objKEY, objVALUE, -1);
                            }
                        }
                        // Might have to remove objects not contained in collection from server object
                        foreach (TapeFixedReserve item in rgRemoval) 
                        {
                            // Allow removal without triggers:  this is dangerous.
                            _fieldTapeReserves.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // On a later load, data without a reserve dictionary empties the existing
                        // collection. On the first load the new collection is simply left empty.
                        _fieldTapeReserves.ClearInternal();
                    }
                }
                #endregion Load Collections
                #region Load Reference Objects
                // Only the type's OID is kept. The TapeFeederType object itself is not touched
                // while loading.
                _fieldTypeId.SetOID(data.Type, SessionInstance);
                // Dropping the cached type object makes the Type getter resolve it from the
                // coupler again on the next access. After a reload it therefore cannot keep
                // pointing at the previous type instance.
                _fieldType = null;

                #endregion Load Reference Objects
                #region Add to ObjectCache
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                #endregion Add to ObjectCache

                // The object type is set on every load, after the collection and the type
                // reference are in place.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeeder);

                // OnLoadDataComplete runs while the lock is still held and before IsLoaded turns
                // true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }

            #endregion LOADING
        }

        #region Collection Events

        /// <summary>Validate added objects during 'Adding' <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>.DictionaryChangeEvent">DictionaryChangeEvent</see>.</summary>
        /// <param name="sender">
        /// The object (collection) that raised the event.
        /// </param>
        /// <param name="args">
        /// The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs">DictionaryChangeArgs</see>
        /// that contains the header, arguments and return value.
        /// </param>
        /// <returns>The return value indicating whether this operation is cancelled.</returns>
        private static int OnTapeReservesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
            {
            // Throws on every add through the public dictionary, so the int result is never
            // produced. LoadData maintains the collection through AddInternal instead.
            throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
            }

        /// <summary>Validate removed objects during 'Removing' <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>.DictionaryChangeEvent">DictionaryChangeEvent</see>.</summary>
        /// <param name="sender">
        /// The object (collection) that raised the event.
        /// </param>
        /// <param name="args">
        /// The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs">DictionaryChangeArgs</see>
        /// that contains the header, arguments and return value.
        /// </param>
        /// <returns>The return value indicating whether this operation is cancelled.</returns>
        private static int OnTapeReservesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
            {
            // Throws on every public remove; LoadData uses RemoveInternal to drop entries the
            // server no longer has.
            throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
            }

        /// <summary>Validate cleared 'Clearing' <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve>.DictionaryChangeEvent">DictionaryChangeEvent</see>.</summary>
        /// <param name="sender">
        /// The object (collection) that raised the event.
        /// </param>
        /// <param name="args">
        /// The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs">DictionaryChangeArgs</see>
        /// that contains the header, arguments and return value.
        /// </param>
        /// <returns>The return value indicating whether this operation is cancelled.</returns>
        private static int OnTapeReservesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
            {
            // Throws on every public clear; LoadData uses ClearInternal when the data carries no
            // reserves.
            throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
            }
        #endregion Collection Events
        #region Properties

        #region Collection Section
                /// <summary>
        /// <para>
        /// Tape reserve length(s)
        /// </para>
         /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        /// <value>
        /// Collections are Read-only. 
        /// </value>
                [Documentation("Link to TapeReserveCollection.")]
        [CollectionType("TapeFixedReserve", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [CollectionType("TapeReserve", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
        public DictionaryProxy<TapeFixedReserve, TapeReserve> TapeReserves
        { 
            // Read-only. The dictionary is null until LoadData or an internal constructor has
            // created it.
            get	{ return _fieldTapeReserves; }
         }
        #endregion Collection Section


        #region Primitive Section

        /// <summary>
        /// <para>
        /// Where first track feeder will begin at (0 for empty).
        /// </para>
         /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        [Documentation("Where first track feeder will begin at (0 for empty).")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
        public int StartTrack
        {
            get
            {
                return _fieldStartTrack;
            }
            // An equal value returns before any server call, so no transaction is opened and no
            // rollback entry is recorded.
            set
            {
                // if devices send back hysteresis then this can be discarded, otherwise code here is necessary.
                if ((_fieldStartTrack.Equals(value))) return;
                #region IMPLEMENTATION

                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual setting
                            GetChannel().set_StartTrack(OID, ParentId, ServerObjectId, value);
                            // The old value is recorded only after the server accepted the new
                            // one, and before the field is overwritten. If set_StartTrack throws,
                            // neither the field nor the rollback log changes.
                            RollbackManager.Set(_fieldStartTrack, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_StartTrack, this);
                            _fieldStartTrack = value;
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TapeFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                #endregion IMPLEMENTATION
            }
        }       

        /// <summary>
        /// <para>
        /// If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
        /// </para>
         /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        [Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
        public bool Fixed
        {
            get
            {
                return _fieldFixed;
            }
            set
            {
                // if devices send back hysteresis then this can be discarded, otherwise code here is necessary.
                if ((_fieldFixed.Equals(value))) return;
                #region IMPLEMENTATION

                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual setting
                            GetChannel().set_Fixed(OID, ParentId, ServerObjectId, value);
                            // Same order as StartTrack: server first, then a rollback entry
                            // holding the old value, then the field.
                            RollbackManager.Set(_fieldFixed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Fixed, this);
                            _fieldFixed = value;
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TapeFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                #endregion IMPLEMENTATION
            }
        }       

        /// <summary>
        /// <para>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </para>
         /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting one of
            // these over its counterpart therefore sends nothing to the server.
            set
            {
                // if devices send back hysteresis then this can be discarded, otherwise code here is necessary.
                if ((_fieldOffsetX.Equals(value))) return;
                #region IMPLEMENTATION

                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual setting
                            GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
                            // Same order as StartTrack: the server accepts the value before the
                            // old one is recorded and the field changes.
                            RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetX, this);
                            _fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TapeFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                #endregion IMPLEMENTATION
            }
        }       

        /// <summary>
        /// <para>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </para>
         /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                // if devices send back hysteresis then this can be discarded, otherwise code here is necessary.
                if ((_fieldOffsetY.Equals(value))) return;
                #region IMPLEMENTATION

                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual setting
                            GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
                            // Same order as OffsetX; a failing set_OffsetY leaves the field and
                            // the rollback log untouched.
                            RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetY, this);
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TapeFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                #endregion IMPLEMENTATION
            }
        }       

        /// <summary>
        /// <para>
        /// Offset Z vector relative to the parent object.
        /// </para>
         /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        [Documentation("Offset Z vector relative to the parent object.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
        public double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                // if devices send back hysteresis then this can be discarded, otherwise code here is necessary.
                if ((_fieldOffsetZ.Equals(value))) return;
                #region IMPLEMENTATION

                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual setting
                            GetChannel().set_OffsetZ(OID, ParentId, ServerObjectId, value);
                            // Same order as OffsetX; a failing set_OffsetZ leaves the field and
                            // the rollback log untouched.
                            RollbackManager.Set(_fieldOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetZ, this);
                            _fieldOffsetZ = value;
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TapeFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                #endregion IMPLEMENTATION
            }
        }       

        /// <summary>
        /// <para>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </para>
         /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Tape)]
		[Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species
        {
            get
            {
                return _fieldSpecies;
            }
        }       
        #endregion Primitive Section

        #region Object Section

        /// <summary>
        /// <inheritdoc cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder.Type" />
        /// </summary>
        [Documentation("Obtain the feeder type (raw)")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Model(true)]
        public TapeFeederType Type
        {
            get
            {
                try
                {
                    // Resolution is lazy. The instance is created from the coupler on the first
                    // access after an OID was loaded, and stays cached in _fieldType until
                    // LoadData or Undo replaces it.
                    if ((_fieldType == null))
                    {
                        if ((_fieldTypeId.IsLoaded))
                        {
                            _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFeederType>(SessionInstance, _fieldTypeId);
                        }
                    }
                    // Returns null while the coupler holds no loaded OID.
                    return _fieldType;
                }
                catch (Exception e)
                {
                    Logger.DoLog("TapeFeeder:ProxyBiz.TapeFeederType Type: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            set
            {
                // The call is skipped when the cached instance equals value, or when clearing a
                // type that was never set. If the type is loaded but not yet resolved, _fieldType
                // is null, so a request is sent even for an equal value.
                if ((((_fieldType != null) && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && (value == null))))
                {
                    return;
                }
                // validate object session instances
                ValidateObjectSessionInstances(value);
                #region IMPLEMENTATION

                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual setting
                            if ((value != null))
                            {
                                // A non-null type is sent by OID through set_TypeRef, while
                                // clearing uses set_Type with null. In both branches the coupler
                                // is updated after the server call, so a later lazy read matches
                                // what was sent.
                                GetChannel().set_TypeRef(OID, ParentId, ServerObjectId, value.OID);
                                _fieldTypeId.SetOID(value.OID, SessionInstance);
                                // The previous type object is recorded after the coupler changes
                                // but before _fieldType does. Undo later restores that object and
                                // re-syncs the coupler from it.
                                RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Type, this);
                                _fieldType = value;
                            }
                            else
                            {
                                GetChannel().set_Type(OID, ParentId, ServerObjectId, null);
                                // A cleared type is stored as OID 0 in the coupler; Undo uses the
                                // same value.
                                _fieldTypeId.SetOID(0, SessionInstance);
                                RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Type, this);
                                _fieldType = null;
                            }
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TapeFeeder:ProxyBiz.TapeFeederType Type: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                #endregion IMPLEMENTATION
            }
        }
        #endregion Object Section

        #endregion Properties

        #region Methods

        /// <summary>
        /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            // Reads the offsets from the server only; the local OffsetX, OffsetY and OffsetZ
            // fields are neither read nor updated.
            try
            {
                // define ref and out parameters
                double dX = (double) 0;
                // The locals need starting values because the loop may end without a successful
                // call. In that case the caller receives 0, 0, 0.
                double dY = (double) 0;
                double dZ = (double) 0;
                // The out parameters are zeroed first so that they are assigned on every path,
                // even when an exception reaches the outer catch.
                pdX = (double) 0;
                pdY = (double) 0;
                pdZ = (double) 0;

                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual work in the Remote Service
                            GetChannel().GetOffset(OID, ParentId, ServerObjectId, out dX, out dY, out dZ);
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                    }
                    // receive ref and out parameters
                    pdX = (double) dX;
                    pdY = (double) dY;
                    pdZ = (double) dZ;
                    objTransactionScope.Commit();
                }
                
                
                
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        public void SetOffset(double dX, double dY, double dZ)
        {
            // Only CommunicationException and SocketException are retried inside the loop. Any
            // other exception reaches the outer catch, is logged and rethrown, and the business
            // rule check is skipped.
            try
            {
                // define ref and out parameters
                double refX = (double) dX;
                double refY = (double) dY;
                double refZ = (double) dZ;

                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual work in the Remote Service
                            GetChannel().SetOffset(OID, ParentId, ServerObjectId, refX, refY, refZ);
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                // The local offset fields change only after the transaction has committed, and
                // through the rule check rather than the property setters. If the call fails, they
                // keep their old values.
                OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        public void SetAllFixed()
        {
            try
            {
                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual work in the Remote Service
                            GetChannel().SetAllFixed(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                // Fixed is not updated locally by this call; the rule check calls
                // BusinessRuleReload instead.
                OnSetAllFixedBusinessRuleCheck();
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        public void PutFeederType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType)
        {
            // The argument is cast to ObjectBase for its OID before any transaction opens. A null
            // argument throws NullReferenceException, and one that is not an ObjectBase throws
            // InvalidCastException; both are logged and rethrown by the outer catch.
            try
            {
                // define ref and out parameters
                int refpFeederType = ((ObjectBase)((object)pFeederType)).OID;

                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual work in the Remote Service
                            GetChannel().PutFeederType(OID, ParentId, ServerObjectId, refpFeederType);
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                // Type and its coupler are not changed here; the rule check, which calls
                // BusinessRuleReload, is the only follow-up.
                OnPutFeederTypeBusinessRuleCheck(pFeederType);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        public void SetAllUnFixed()
        {
            try
            {
                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual work in the Remote Service
                            GetChannel().SetAllUnFixed(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                OnSetAllUnFixedBusinessRuleCheck();
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.SetAllUnFixed(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// <para> Description copied from class: <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeeder"/></para>
        /// </summary>
        public void CopyComponents(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder)
        {
            // sourceFeeder must be a non-null ObjectBase, as for PutFeederType, because only its
            // OID is sent.
            try
            {
                // define ref and out parameters
                int refsourceFeeder = ((ObjectBase)((object)sourceFeeder)).OID;

                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // retry operation a certain amount of repetitions
                    for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // do nothing for client while server is offline
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                                continue;
                            }
                            // do the actual work in the Remote Service
                            GetChannel().CopyComponents(OID, ParentId, ServerObjectId, refsourceFeeder);
                            SessionInstance.IsServiceAlive = true;
                            break; // operation completed successfully
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                        }
                    }
                    objTransactionScope.Commit();
                }
                
                
                // The rule check runs only after a committed call. A failure before it skips
                // BusinessRuleReload.
                OnCopyComponentsBusinessRuleCheck(sourceFeeder);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #region UpdatesAssociation

        /// <summary>
        /// Will set an Association ID in the Server Object with the value in the Session Object.  If this call
        /// fails in the Session Object, it will not be set on the Server.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            #region IMPLEMENTATION

            // retry operation a certain amount of repetitions
            for (int nRepetitions = 0; nRepetitions < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                // Sends the current association as its int value. No transaction is opened, so
                // nothing is committed here.
                try
                {
                    // do nothing for client while server is offline
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepetitions);
                        continue;
                    }
                    // do the actual work in the Remote Service
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break; // operation completed successfully
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRepetitions, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TapeFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }

            #endregion IMPLEMENTATION
        }

        #endregion UpdatesAssociation
        /// <summary>
        /// Gets the ITapeFeeder interface back for this object
        /// </summary>
        /// <returns>A ITapeFeeder interface object from cache.</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeeder GetChannel()
        {
            // The channel is requested by contract name and session on every call, so each retry
            // goes through GetChannel again.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeeder>("ITapeFeeder", SessionInstance);
        }

        #region ProxyChannel Members

        /// <summary>Returns the proxy used to communicate with the server. Allows to specialize to avoid casting.
        /// </summary>
        /// <returns>The service proxy in use.</returns>
        object IProxy.GetProxy()
        {             return this.GetChannel();
        }
        #endregion ProxyChannel Members
        #endregion Methods
        #endregion Methods for the ClientServerOperationFile

        #region Methods for the FilePublicOperation_BaseMethods

        /// <summary>Procedure that handles create notifications from the server.
                /// <returns>Void</returns>
                /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Only creations under the TapeReserves association go to the collection; every other
            // association id goes to the custom hook.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId refAssociationId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId) notificationCreate.AID_Int;
            if ((refAssociationId == Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves))
            {
                // delegate the processing to the collection base class
                _fieldTapeReserves.ProcessCreateNotification(notificationCreate);
                return;
            }
            
            OnCustomProcessCreateNotification(notificationCreate);
            return;
            }
        /// <summary>Procedure that handles notification delete subobject .
                /// <returns>Void</returns>
                /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // delegate the processing to the collection base class
            if (_fieldTapeReserves.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // Delete notifications go to the reserve collection first. The custom hook is asked
            // only when the collection did not handle the OID.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>Procedure that handles notification updates from the server.
                /// <returns>Void</returns>
                /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            #region IMPLEMENTATION
            // Packets are applied one after another in the order they arrive, each with its own
            // property id and version.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nextVersion = packet.Version;
                // NewValue is unboxed with casts that need the exact boxed type (int, bool,
                // double). A boxed long sent for StartTrack, for example, throws
                // InvalidCastException.
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int))
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_StartTrack:
                        SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_StartTrack, nextVersion, ref _fieldStartTrack, (int) packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Fixed:
                        SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Fixed, nextVersion, ref _fieldFixed, (bool) packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetX:
                        SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetX, nextVersion, ref _fieldOffsetX, (double) packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetY:
                        SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetY, nextVersion, ref _fieldOffsetY, (double) packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetZ:
                        SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetZ, nextVersion, ref _fieldOffsetZ, (double) packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Species:
                        // Species has no public setter. Apart from LoadData, this notification is
                        // the only way it changes.
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Species, nextVersion, ref _fieldSpecies, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies) packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Type:
                        // The Type packet carries the referenced OID as an int. It is passed
                        // together with the cached object and the coupler, not assigned to
                        // _fieldType directly.
                        SetVersionAndUpdateReference<TapeFeederType>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Type, nextVersion, ref _fieldType, 
                            _fieldTypeId, (int) packet.NewValue);
                        break;
                    default:
                        // Property ids that are not handled here go to the custom hook instead of
                        // being dropped.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Returns a the first object in the object model with the matching OID.
        /// This method searched all owned objects, but not the deep hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the object to return.</param>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Wrapper that adds logging around InternalFindObject. FindObjectDeep,
            // FindServerObject and IsReferencedInHierarchy follow the same pattern.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject refObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TapeFeeder[{1}]:FindObject({0})", nOid, OID);
            #region IMPLEMENTATION

            try
            {
                refObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block logs even when the search threw, in which case it reports "did
                // not find" before the exception propagates.
                if ((refObject != null)) Logger.DoLog("TapeFeeder[{2}].FindObject({0}) found object type: {1}", nOid, refObject.GetType().Name, OID);
                else Logger.DoLog("TapeFeeder[{1}].FindObject({0}) did not find Object", nOid, OID);
            }
            #endregion IMPLEMENTATION

            return refObject;
        }

        /// <summary>
        /// This method returns an object with the matching OID, and it continues to search through all objects below it
        /// until a match is found.
        /// </summary>
        /// <param name="nOid">The OID of the object to return.</param>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject refObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TapeFeeder[{1}]:FindObjectDeep({0})", nOid, OID);
            #region IMPLEMENTATION

            try
            {
                refObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if ((refObject != null)) Logger.DoLog("TapeFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, refObject.GetType().Name, OID);
                else Logger.DoLog("TapeFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }
            #endregion IMPLEMENTATION

            return refObject;
        }

        /// <summary>
        /// Returns a dictionary of Server Objects in the object model.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates whether or not to inlude unloaded objects.</param>
        /// <param name="nHierarchyLevel">Level in the hierarchy, used to order by hierarchy level when saving.</param>
        /// <param name="dictServerObjects">A dictionary of server objects used in the recursion algorithm</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The argument is checked before any logging, so a null dictionary throws
            // ArgumentNullException without a start entry.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TapeFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            #region IMPLEMENTATION

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count is logged in the finally block, so it is also written when the
                // collection step threw.
                Logger.DoLog("TapeFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Returns a dictionary of Session Objects in the object model.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            // A null list throws before any traversal; otherwise this object is added first by
            // InternalGetChildSubObjects.
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            #region IMPLEMENTATION
            try
            {
                InternalGetChildSubObjects(childObjects);
                #endregion IMPLEMENTATION
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns an object with the matching ServerOID.
        /// This method searches through all objects in the order they are returned from GetChildServerObjects().
        /// </summary>
        /// <param name="nServerObjectId">ServerOID of the object to return.</param>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject refObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TapeFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID);
            #region IMPLEMENTATION

            try
            {
                refObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if ((refObject != null)) Logger.DoLog("TapeFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, refObject.GetType().Name, OID);
                else Logger.DoLog("TapeFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }
            #endregion IMPLEMENTATION

            return refObject;
        }

        /// <summary>
        /// Indicates whether this OID is referenced somewhere in the Object model.
        /// </summary>
        /// <param name="nOid">OID to check for any references to</param>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReturnValue = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TapeFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            #region IMPLEMENTATION

            try
            {
                bReturnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("TapeFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, OID);
            }
            #endregion IMPLEMENTATION

            return bReturnValue;
        }
        #endregion Methods for the FilePublicOperation_BaseMethods

        #region Methods for the Undo

        /// <summary>
        /// Performs an undo operation.
        /// </summary>
        /// <param name="operation">The operation that must be performed.</param>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is applied. Undo changes local state only
            // and makes no server call.
            UndoProperty property = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId eId = property.Id;
            object vValue = property.Value;

            #region IMPLEMENTATION
            // Undo swaps rather than restores. The field takes the recorded value and the current
            // value goes back into the operation, so applying it again redoes the change. For
            // example, StartTrack set from 5 to 8 records 5; undo sets 5 and stores 8.
            switch (eId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_StartTrack:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eId + "] Value ] [" +
                                 _fieldStartTrack + "] Orig Value = [" + vValue + "].", "Undo");
                    //-----------------------------------------begin custom code
                    
                    // default functionality
                    object StartTrackvTemp = _fieldStartTrack;
                    // The cast needs vValue boxed as int, which is how the setter recorded it
                    // through RollbackManager.Set.
                    _fieldStartTrack = (int) vValue;
                    vValue = StartTrackvTemp;
                    //------------------------------------------end custom code
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Fixed:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eId + "] Value ] [" +
                                 _fieldFixed.ToString() + "] Orig Value = [" + vValue + "].", "Undo");
                    //-----------------------------------------begin custom code
                    
                    // default functionality
                    object FixedvTemp = _fieldFixed;
                    // Same swap as StartTrack; the recorded value must be a boxed bool.
                    _fieldFixed = (bool) vValue;
                    vValue = FixedvTemp;
                    //------------------------------------------end custom code
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eId + "] Value ] [" +
                                 _fieldOffsetX + "] Orig Value = [" + vValue + "].", "Undo");
                    //-----------------------------------------begin custom code
                    
                    // default functionality
                    object OffsetXvTemp = _fieldOffsetX;
                    // Same swap as StartTrack; the recorded value must be a boxed double, as for
                    // OffsetY and OffsetZ below.
                    _fieldOffsetX = (double) vValue;
                    vValue = OffsetXvTemp;
                    //------------------------------------------end custom code
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eId + "] Value ] [" +
                                 _fieldOffsetY + "] Orig Value = [" + vValue + "].", "Undo");
                    //-----------------------------------------begin custom code
                    
                    // default functionality
                    object OffsetYvTemp = _fieldOffsetY;
                    _fieldOffsetY = (double) vValue;
                    vValue = OffsetYvTemp;
                    //------------------------------------------end custom code
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eId + "] Value ] [" +
                                 _fieldOffsetZ + "] Orig Value = [" + vValue + "].", "Undo");
                    //-----------------------------------------begin custom code
                    
                    // default functionality
                    object OffsetZvTemp = _fieldOffsetZ;
                    _fieldOffsetZ = (double) vValue;
                    vValue = OffsetZvTemp;
                    //------------------------------------------end custom code
                    break;
                case PropertyId.TapeFeeder_Type:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eId + "] Value ] [" +
                                 _fieldType + "] Orig Value = [" + vValue + "].", "Undo");
                    //-----------------------------------------begin custom code
                    
                    // default functionality
                    object TypevTemp = _fieldType;
                    // The coupler is re-synced from the restored object, with 0 when it is null,
                    // so the lazy getter and the coupler agree after undo.
                    _fieldType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType) vValue;
                    if ((_fieldType != null))
                    {
                        _fieldTypeId.SetOID(_fieldType.OID, SessionInstance);
                    }
                    else
                    {
                        _fieldTypeId.SetOID(0, SessionInstance);
                    }
                    vValue = TypevTemp;
                    //------------------------------------------end custom code
                    break;
                default:
                    // The custom hook must return the value to store back into the operation, just
                    // like the built-in cases.
                    vValue = OnCustomUndo(eId, vValue);
                    break;
            }
            #endregion IMPLEMENTATION
            // Writing the swapped value back is what lets the same operation be applied again as a
            // redo.
            property.Value = vValue;
        }
        #endregion Methods for the Undo

        #region Methods for the Internal Operation Methods

        /// <summary>
        /// Procedure Will find any OID in the current object.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            #region IMPLEMENTATION
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject refObject = null;
                // Search order is this object, then the entries inside the reserve collection,
                // then the collection itself, then the custom hook. The type reference is not
                // searched at this level.
                if (OID == nOid)
                {
                    return this;
                }
                
                
                
                    // tapereserves:
                    if ((_fieldTapeReserves != null))
                    {
                        refObject = ((InternalIObject) _fieldTapeReserves).InternalFindObject(nOid);
                        if ((refObject != null))
                        {
                            return refObject;
                        }
                        if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) _fieldTapeReserves).OID == nOid)
                        {
                            return _fieldTapeReserves;
                        }
                    }
                    // type:
                    //no direct child without collection wrapper
                    refObject = OnInternalFindObject(nOid);
                return refObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Procedure Will find any OID in the current object.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            #region IMPLEMENTATION
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject refObject = null;
                if (OID == nOid)
                {
                    return this;
                }
                
                
                
                    // tapereserves:
                    if ((_fieldTapeReserves != null))
                    {
                        refObject = ((InternalIObject) _fieldTapeReserves).InternalFindObjectDeep(nOid);
                        if ((refObject != null))
                        {
                            return refObject;
                        }
                        if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) _fieldTapeReserves).OID == nOid)
                        {
                            return _fieldTapeReserves;
                        }
                    }
                    // type:
                    if (_fieldType == null && _fieldTypeId.IsLoaded) {
                        // The deep search resolves the lazy type first, so it can create the type
                        // instance as a side effect.
                        _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFeederType>(SessionInstance, _fieldTypeId);
                    }
                    if ((_fieldType != null))
                    {
                        // The type's own subtree is searched before the type object itself is
                        // compared.
                        refObject = ((InternalIObject) _fieldType).InternalFindObjectDeep(nOid);
                        if ((refObject != null))
                        {
                            return refObject;
                        }
                        if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) _fieldType).OID == nOid)
                        {
                            return _fieldType;
                        }
                    }
                refObject = OnInternalFindObjectDeep(nOid);
                return refObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Procedure Should find any ServerOid in the current object.
        /// "Server Objects" are those belonging directly to the server e.g. Printer, Machine etc.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            #region IMPLEMENTATION
            try
            {
                // This object itself is never matched here; only server objects below it are.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject refObject = null;
                
                    // tapereserves: Server object collection:
                    if ((_fieldTapeReserves != null))
                    {
                        refObject = ((InternalIObject) _fieldTapeReserves).InternalFindServerObject(nServerObjectId);
                        if ((refObject != null))
                        {
                            return refObject;
                        }
                    }
                    // type: direct child without collection wrapper
                    if ((_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId))
                    {
                        // The type matches by the coupler's OID, so it is found even before it has
                        // been resolved, and it is resolved on demand here.
                        if ((_fieldType == null))
                        {
                            _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFeederType>(SessionInstance, _fieldTypeId);
                        }
                        Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                        return _fieldType;
                    }
                    //no direct child without collection wrapper
                    refObject = OnInternalFindServerObject(nServerObjectId);
                return refObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Method to find all server objects below this object and add them to the dictionary.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            #region IMPLEMENTATION
            try
            {
                // Children are reported one level deeper than this object. Resource children are
                // skipped, and only an already resolved type is visited, unlike in
                // InternalFindObjectDeep.
                ++nHierarchyLevel;
                
                
                    // Object: tapereserves:
                    if ((_fieldTapeReserves != null && !((IObject) _fieldTapeReserves).IsResourceObject))
                    {
                        ((InternalIObject) _fieldTapeReserves).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                    // Object: type:
                    if ((_fieldType != null && !((IObject) _fieldType).IsResourceObject))
                    {
                        ((InternalIObject) _fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Method to find all sub objects below this object and add them to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            #region IMPLEMENTATION
            try
            {
                // This object is added before its children. Resource and named children are
                // skipped, and an unresolved type is not visited.
                childObjects.Add(this);
                
                
                    // Sub Object: tapereserves:
                    if ((_fieldTapeReserves != null && !((IObject) _fieldTapeReserves).IsResourceObject) && !((IObject) _fieldTapeReserves).IsNamedObject)
                    {
                        ((InternalIObject) _fieldTapeReserves).InternalGetChildSubObjects(childObjects);
                    }
                    // Sub Object: type:
                    if ((_fieldType != null && !((IObject) _fieldType).IsResourceObject) && !((IObject) _fieldType).IsNamedObject)
                    {
                        ((InternalIObject) _fieldType).InternalGetChildSubObjects(childObjects);
                    }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion IMPLEMENTATION
        }

        /// <summary>
        /// Is this OID in the hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            #region IMPLEMENTATION
            try
            {
                // A match can be this object, anything under the reserve collection, or the type.
                // The type is checked only when it is already resolved.
                if (OID == nOid)
                {
                    return true;
                }
                
                
                
                    // tapereserves:
                    if ((_fieldTapeReserves != null))
                    {
                        if ((((InternalIObject) _fieldTapeReserves).InternalIsReferencedInHierarchy(nOid)))
                        {
                            return true;
                        }
                        if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) _fieldTapeReserves).OID == nOid)
                        {
                            return true;
                        }
                    }
                    // type:
                    if ((_fieldType != null))
                    {
                        if ((((InternalIObject) _fieldType).InternalIsReferencedInHierarchy(nOid)))
                        {
                            return true;
                        }
                        if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) _fieldType).OID == nOid)
                        {
                            return true;
                        }
                    }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TapeFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion IMPLEMENTATION
        }
        #endregion Methods for the Internal Operation Methods
        #region Members

        /// <summary>
        /// These defaults match the DefaultValue attributes on the properties: 0, false, 0.0 and
        /// Tape.
        /// </summary>
        private int _fieldStartTrack = 0;

        private bool _fieldFixed = false;

        private double _fieldOffsetX = (double) 0;

        private double _fieldOffsetY = (double) 0;

        private double _fieldOffsetZ = (double) 0;

        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Tape;

        /// <summary>
        /// Null until LoadData or an internal constructor creates it; the guard handlers are
        /// attached only for non-resource feeders.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve, TapeReserve> _fieldTapeReserves;

        /// <summary>
        /// Lazily resolved from _fieldTypeId; null means either no type or a type that has not been
        /// resolved yet.
        /// </summary>
        private TapeFeederType _fieldType;

        /// <summary>
        /// Readonly and created with the object, so it is never null. A cleared type is stored in
        /// it as OID 0.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

        #endregion Members
    }
}
