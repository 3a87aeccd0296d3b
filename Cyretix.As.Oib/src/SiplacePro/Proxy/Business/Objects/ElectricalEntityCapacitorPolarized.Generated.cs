/*********************************************************
******  DO NOT MODIFY !!! YOUR MODIFICATION WILL BE OVERWRITTEN ****
**********************************************************/
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

    /// <summary>
    /// Client proxy for one polarized capacitor object held by the server session. Property setters
    /// write to the server first and only then change the local field. LoadData and the server
    /// notifications keep the local fields in step with the server. Child values are ScaledValue or
    /// ScaledValueWithTolerances sub-objects that this object parents and searches through.
    /// </summary>
    [global::System.SerializableAttribute()]
    public sealed class ElectricalEntityCapacitorPolarized : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {

    /// <summary>
    /// RatedVoltage is filled in OnLoadDataComplete and by association id 854, not by the generated
    /// regions that handle the other three sub-objects.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue _fieldRatedVoltage = null;
    /// <summary>
    /// Holds the Capacity child. There is no setter, so it changes only through LoadData, a create
    /// notification for the Capacity association, an update packet for the Capacity property, or a
    /// delete notification naming its OID, which sets it back to null.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances _fieldCapacity = null;
    /// <summary>
    /// Flag behind UseCustomMeasuringFrequency. It starts as false and is written by LoadData, by
    /// its setter after a successful server call, by an update packet, and by Undo, which writes it
    /// without contacting the server.
    /// </summary>
    private bool _fieldUseCustomMeasuringFrequency;
    /// <summary>
    /// Holds the CustomMeasuringFrequency child. Callers can only read it. LoadData and create or
    /// update notifications fill it, and a matching delete notification clears it.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue _fieldCustomMeasuringFrequency = null;
    /// <summary>
    /// Flag behind UseCustomMeasuringVoltage. It is kept the same way as the frequency flag:
    /// LoadData, its setter, update packets and Undo are its only writers.
    /// </summary>
    private bool _fieldUseCustomMeasuringVoltage;
    /// <summary>
    /// Holds the CustomMeasuringVoltage child. The same paths as the other read-only children write
    /// it.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue _fieldCustomMeasuringVoltage = null;
    /// <summary>
    /// Flag behind CheckPolarity. Its property carries no PropertyStereoType attribute, but the
    /// field is loaded, set, updated and undone exactly like the other two flags.
    /// </summary>
    private bool _fieldCheckPolarity;

        /// <summary>
        /// LoadData calls this as its last step, after all other fields and the object type are set
        /// and while IsLoaded is still false. Any call that passes an object other than the
        /// capacitor contract changes nothing.
        /// </summary>
        internal override void OnLoadDataComplete(object dataContractInstance)
        {
            // The as cast yields null rather than throwing when the argument is null or of another
            // type. The whole body is then skipped, and RatedVoltage keeps its current value.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized data = dataContractInstance as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized;

            // Only a capacitor contract reaches the RatedVoltage block below.
            if (data != null)
            {
                #region RatedVoltage
                if (data.RatedVoltage != null)
                {
                    // This is the same reuse rule as for the fields in LoadData. The instance is
                    // kept only if OID and object type both match; otherwise another one is
                    // obtained for this association.
                    if (_fieldRatedVoltage != null && _fieldRatedVoltage.OID_Long == data.RatedVoltage.OID_Long && (int)_fieldRatedVoltage.ObjectType == data.RatedVoltage.ObjectType_Int)
                    {
                        // Loading into the existing instance keeps the same object, so anything
                        // that already holds a reference to it sees the new values.
                        _fieldRatedVoltage.LoadData(data.RatedVoltage);
                    }
                    else
                    {
                        // The helper receives this session, the incoming data, this object as
                        // parent and the RatedVoltage association id. Its result replaces the
                        // field, and the previous instance is not detached at this point.
                        _fieldRatedVoltage = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue>(this.SessionInstance, data.RatedVoltage, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorPolarized_m_spRatedVoltage);
                    }
                }
                else
                {
                    // A null RatedVoltage in the data clears the local reference. Nothing is
                    // detached or removed from any cache here.
                    _fieldRatedVoltage = null;
                }
                #endregion
            }
        }

        /// <summary>
        /// These hooks cover RatedVoltage, which the generated search methods do not visit. Each
        /// one runs after the generated fields, so a match in them wins.
        /// </summary>
        protected override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject OnInternalFindObject(long nOid)
        {
            // With no RatedVoltage set, the hook returns null, and InternalFindObject then reports
            // no match at all.
            if (_fieldRatedVoltage != null)
            {
                // The child's own OID is compared before its subtree, so the child itself wins
                // over any descendant that carries the same OID.
                if (_fieldRatedVoltage.OID_Long == nOid)
                {
                    return _fieldRatedVoltage;
                }
                // The explicit cast to InternalIObject reaches the child's internal search. An
                // instance that did not implement that interface would make the cast throw
                // InvalidCastException, which InternalFindObject logs and rethrows.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject o = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldRatedVoltage).InternalFindObject(nOid);

                if (o != null)
                {
                    return o;
                }
            }

            // Null tells InternalFindObject that nothing in the hierarchy matched.
            return null;
        }

        /// <summary>
        /// InternalFindObjectDeep calls this last, after this object and the three generated
        /// children have been tried.
        /// </summary>
        protected override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject OnInternalFindObjectDeep(long nOid)
        {
            // A null RatedVoltage ends the deep search without a match.
            if (_fieldRatedVoltage != null)
            {
                if (_fieldRatedVoltage.OID_Long == nOid)
                {
                    return _fieldRatedVoltage;
                }
                // The child is searched with its deep variant, so the deep search carries on into
                // RatedVoltage's subtree instead of switching to the shallow one.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject o = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldRatedVoltage).InternalFindObjectDeep(nOid);

                if (o != null)
                {
                    return o;
                }
            }
            // Null means the deep search found nothing in RatedVoltage either.
            return null;
        }

        /// <summary>
        /// Like InternalFindServerObject, this does not compare RatedVoltage's own id and only
        /// delegates into it.
        /// </summary>
        protected override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject OnInternalFindServerObject(long nOid)
        {
            // Without a RatedVoltage there is nothing further to ask, and null is returned.
            if (_fieldRatedVoltage != null)
            {
                // Only the child's subtree is searched, and whatever object it yields is returned
                // unchanged.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject o = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldRatedVoltage).InternalFindServerObject(nOid);

                if (o != null)
                {
                    return o;
                }
            }
            // Null ends InternalFindServerObject without a result.
            return null;
        }

        /// <summary>
        /// This includes RatedVoltage's subtree in the server object walk unless it is a resource
        /// object.
        /// </summary>
        protected override void OnInternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // InternalGetChildServerObjects calls this with the level it has already raised by
            // one. RatedVoltage's subtree is therefore walked at the same level as the other three
            // children.
            if (_fieldRatedVoltage != null && !_fieldRatedVoltage.IsResourceObject)
            {
                ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldRatedVoltage).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
        }

        /// <summary>
        /// This adds RatedVoltage's subtree unless it is a resource or named object, which matches
        /// the rule for the generated fields.
        /// </summary>
        protected override void OnInternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // InternalGetChildSubObjects calls this last. By then this object and the other
            // children are already in the list, so RatedVoltage's entries come at the end.
            if (_fieldRatedVoltage != null && !_fieldRatedVoltage.IsResourceObject && !_fieldRatedVoltage.IsNamedObject)
            {
                ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldRatedVoltage).InternalGetChildSubObjects(childObjects);
            }
        }

        /// <summary>
        /// RatedVoltage counts as referenced when its own OID matches or when any object below it
        /// does.
        /// </summary>
        protected override bool OnInternalIsReferencedInHierarchy(long nOid)
        {
            // With no RatedVoltage the hook answers false, and that becomes the final answer of
            // InternalIsReferencedInHierarchy.
            if (_fieldRatedVoltage != null)
            {
                // A match on the child's own OID ends the check without walking its subtree.
                if (_fieldRatedVoltage.OID_Long == nOid)
                {
                    return true;
                }
                // Otherwise the child's whole subtree is asked through the internal interface.
                if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldRatedVoltage).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }

            // False means neither RatedVoltage nor anything below it uses the OID.
            return false;
        }

        /// <summary>
        /// This is reached from the default branch of ProcessCreateNotification, so every
        /// association id other than the three generated ones arrives here. Ids other than 854 are
        /// ignored without error.
        /// </summary>
        internal override void OnCustomProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Association id 854 fills RatedVoltage. It is handled here only because the generated
            // switch has no case for it.
            if (notificationCreate.AID_Int == 854)
            {
                // This uses the same rule as the generated cases: only an empty field, or a
                // placeholder with OID 0, is replaced.
                if (_fieldRatedVoltage == null || _fieldRatedVoltage.OID_Long == 0)
                {
                    // The helper gets the session, the notification and this object as parent, and
                    // its result becomes the field. A repeated notification for a RatedVoltage
                    // that already has a real OID changes nothing.
                    _fieldRatedVoltage = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue>(this.SessionInstance, notificationCreate, this);
                }
            }
        }

        /// <summary>
        /// ProcessDeleteSubObjectNotification calls this only after none of the three generated
        /// fields matched, and it returns this result as its own.
        /// </summary>
        internal override bool OnCustomProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Without a RatedVoltage there is nothing to delete, and false is returned.
            if (_fieldRatedVoltage != null)
            {
                // Only an exact match on the child's own OID counts. Objects below RatedVoltage
                // are not considered here.
                if (_fieldRatedVoltage.OID_Long == nDeleteSubObjectOid)
                {
                    // This uses the same removal pattern as the generated fields, applied to
                    // RatedVoltage.
                    if (this.ServerParentNamed != null)
                    {
                        // The child is removed from the server parent's sub-object list while the
                        // reference is still at hand, before the field is cleared.
                        this.ServerParentNamed.RemoveSubObject(_fieldRatedVoltage);
                    }
                    // The field is cleared whether or not a server parent exists.
                    _fieldRatedVoltage = null;
                    // True tells the caller that this object consumed the OID.
                    return true;
                }
            }

            // False means no field of this object held the OID.
            return false;
        }

        /// <summary>
        /// Packets for properties without a generated case end here and are dropped.
        /// </summary>
        internal override void OnCustomProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet)
        {
        }



////
///****************** Attribute: RatedVoltage ******************
////
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Rated voltage [V]")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue RatedVoltage
        {
            // The getter reads the field directly, with no server call. The value is whatever
            // LoadData, the setter or a create notification stored last.
            get
            {
                return _fieldRatedVoltage;
            }
            set
            {
                // The early return happens only when the current value is non-null and equal.
                // Assigning null while the field is already null still makes a server call and
                // records an undo entry.
                if (_fieldRatedVoltage != null && _fieldRatedVoltage.Equals(value))
                {
                    // The shortcut relies on ScaledValue's Equals. When the current value is null
                    // this branch cannot be taken, so every assignment to an empty property goes
                    // to the server.
                    return;
                }
                // This check runs before the transaction scope is opened and before any lock is
                // taken. If it throws, neither the server nor the local field has been touched.
                ValidateObjectSessionInstances(value);

                // The scope is disposed when the using block ends. An exception rethrown from the
                // loop leaves the block without Commit having been called.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // The helpers receive retryCount by reference and advance it. The while condition is
                    // the only bound on retries. If attempts run out without success, the loop
                    // ends without an exception, the field keeps its old value, and Commit below
                    // still runs.
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        lock (this.LockObject)
                        {
                            // Example: with MaxNumberOfRetryAttempts of 0 the loop body never
                            // runs. No server call is made, the field keeps its old value, and
                            // Commit still runs below.
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {

                                    // While the session is known to be down and not initializing,
                                    // the server is not called. ForceCheckAlive probes the
                                    // connection and uses up an attempt instead.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        // A pass through this branch makes no change. The loop
                                        // returns to the top and checks IsServiceAlive again
                                        // before trying the server.
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        #region Remove current subobject
                                        // The old sub-object is detached only when a different
                                        // instance is assigned. Re-assigning the same instance
                                        // leaves its parent and cache entry in place.
                                        if (_fieldRatedVoltage != null && _fieldRatedVoltage != value)
                                        {
                                            // This runs inside the try and before the channel
                                            // call. On a retry the field still refers to the old
                                            // instance, so the check is made again.
                                            _fieldRatedVoltage.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        #endregion


                                        // Set value
                                        if (value != null)
                                        {
                                            // The server call comes first, and the undo entry and
                                            // local field follow. If the call throws, the local
                                            // field and rollback state are unchanged for the
                                            // retry.
                                            GetChannel().set_RatedVoltage_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                            // The previous value is recorded before the field is
                                            // overwritten, so that undo can restore it.
                                            RollbackManager.Set(_fieldRatedVoltage, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_RatedVoltage, this);

                                            // The field changes only after the server call has
                                            // returned, so a call that throws leaves the old
                                            // reference in place.
                                            _fieldRatedVoltage = value;
                                            // The new value is re-parented to this object and
                                            // added to the server object's sub-object cache. This
                                            // keeps later FindObject and delete notifications able
                                            // to reach it.
                                            _fieldRatedVoltage.SetParent(this, false, true);
                                            // The cache call names this object as the owner, the
                                            // same way the data-contract constructors register
                                            // themselves with their parent.
                                            _fieldRatedVoltage.AddToServerObjectSubObjectCache(this);
                                        }
                                        else
                                        {
                                            // Null is sent to the server as a null OID, and the
                                            // local reference is then cleared without detaching
                                            // any instance.
                                            GetChannel().set_RatedVoltage_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                            // The undo entry records the old sub-object. That
                                            // value may itself be null when the property was
                                            // already empty.
                                            RollbackManager.Set(_fieldRatedVoltage, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_RatedVoltage, this);

                                            // No detaching is done in this branch. An earlier
                                            // non-null value was already detached above, because
                                            // it differs from the null being assigned.
                                            _fieldRatedVoltage = null;
                                        }
                                        // A successful call marks the service alive again, so the
                                        // next setter skips ForceCheckAlive.
                                        this.SessionInstance.IsServiceAlive = true;
                                        // The break leaves the loop after the first success, so a
                                        // successful write is never sent twice.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException communicationException)
                                {
                                    // Communication failures are not rethrown here. The helper
                                    // receives the counter by reference, and the loop condition
                                    // decides from it whether another attempt follows.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketExcetion)
                                {
                                    // Socket failures take the same path as communication
                                    // failures.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExcetion, this.SessionInstance);
                                }
                                catch (System.Exception e)
                                {
                                    // Any other exception is logged at error level and rethrown at
                                    // once. There are no further attempts and no Commit.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized:ProxyBiz.ScaledValue RatedVoltage: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                    // A throw without an operand keeps the original stack trace.
                                    throw;
                                }
                            }
                        }
                    }
                    // This is reached only when the loop ends normally, whether through success or
                    // through spent attempts. It is never reached after a rethrown exception.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// After binary deserialization the object is bound to the session set aside for
        /// deserialization. A resource object is registered again in the static cache, and then the
        /// parent links of the restored graph are rebuilt.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is read from the static Session.InitializingSessionForDeserialization at
            // the moment this callback runs. It is not taken from the serialized data.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // If _session is null at this point, no cache registration happens and only the parent
            // links are rebuilt.
            if (_session != null && IsResourceObject)
            {
                // The object is registered under the OID it had when it was serialized.
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            // Parent links are rebuilt last, after the session is in place.
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// This constructor relies on the base default session. With more than one adapter
        /// connection, the session overload is required to pick the right one.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityCapacitorPolarized(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ElectricalEntityCapacitorPolarized() // Create
        {
            // The start message is logged only at debug level, unlike the message in LoadData,
            // which is written every time.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityCapacitorPolarized()");
            }
            // The server creates the object and returns its data, which LoadData then applies. The
            // same retry rules apply as in the setters. If attempts run out, the constructor
            // returns with nothing loaded.
            int retryCount = 0;
            // The object's own lock is held for the whole retry loop.
            lock (this.LockObject)
            {
                // Each pass either probes the connection or asks the server to create the object.
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // Create returns the new object's data. LoadData takes the OID, flags
                            // and children from it and remaps a negative OID through MapOids.
                            this.LoadData(GetChannel().Create());
                            // Marking the service alive lets later calls skip ForceCheckAlive.
                            this.SessionInstance.IsServiceAlive = true;
                            // Leaving after the first success means Create is called only once for
                            // a successful construction.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // The helper counts failures instead of rethrowing them, so the
                        // constructor can finish without any server object having been created.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExcetion)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExcetion, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        // Any other exception is logged and rethrown, so construction fails and
                        // the caller receives no instance.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This works like the parameterless constructor but against the given session, so the
        /// channel and caches come from that session.
        /// </summary>
        public ElectricalEntityCapacitorPolarized(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // The log text is the same as in the parameterless constructor, so the start lines of
            // the two overloads look alike.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityCapacitorPolarized()");
            }
            // The loop reads MaxNumberOfRetryAttempts, IsServiceAlive and IsInitializing from
            // SessionInstance on every pass.
            int retryCount = 0;
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // The server-created data is loaded here, and LoadData is what
                            // registers the object in the cache under its OID.
                            this.LoadData(GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExcetion)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExcetion, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        // The failure message names this overload's signature, which tells it
                        // apart from the parameterless constructor in the log.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        // Constructor for Data Contract
        internal ElectricalEntityCapacitorPolarized(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            // The parent must be set before LoadData and before the cache call, because
            // AddToServerObjectSubObjectCache takes the parent to find the owning server object.
            this.SetParent(parent, true, true);
            // LoadData runs with this object's own parent link already in place. It passes this
            // object as parent to every child it creates.
            this.LoadData(data);

            // Add myself
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This overload is for callers that know which association this object hangs from. The
        /// stored id is what OnUpdatedAssociation later sends to the server.
        /// </summary>
        internal ElectricalEntityCapacitorPolarized(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            // This differs from the previous constructor in the second SetParent argument and in
            // storing the association id. _aid is only stored after LoadData, so it is not set
            // while the data loads.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;

            // Add myself
            this.AddToServerObjectSubObjectCache(parent);
        }

        // Constructor for CreateNotification
        internal ElectricalEntityCapacitorPolarized(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session, notificationCreate)
        {
            // No data contract comes with a create notification. The object type is therefore set
            // by hand, and the notification's own update packets provide the field values.
            this.SetParent(parent, false, true);
            // With no data contract, the object type is recorded here, before any packets are
            // applied.
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityCapacitorPolarized);

            // A create notification without an update part leaves every field at its default:
            // false for the flags and null for the sub-objects.
            if (notificationCreate.NotificationUpdate != null)
            {
                // The packets go through the same switch as live updates. A RatedVoltage value
                // among them therefore reaches the empty custom handler.
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The object is marked loaded even though the server was never queried. A later Reload
            // is the only way to fetch its full state.
            this.IsLoaded = true;
            // Registration comes last, after the type is set and the packets are applied.
            this.AddToServerObjectSubObjectCache(parent);
        }

        // Constructor for AssociationChange
        internal ElectricalEntityCapacitorPolarized(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            // This is for an object attached through an association change. Only the type,
            // association id and parent are set, and all fields keep their defaults.
            this.SetParent(parent, false, true);
            // The type is set explicitly because no data contract is loaded.
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityCapacitorPolarized);
            this._aid = aid;
            // IsLoaded is true even though no data came from the server.
            this.IsLoaded = true;
            // The object registers itself with its parent's server object cache, as the other
            // constructors do.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Data of any other contract type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast returns null for other contract types, so no InvalidCastException is
            // raised.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized myData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized;

            if (myData != null)
            {
                // This forwards to the typed LoadData, which takes the lock and applies the
                // resource-object rule.
                this.LoadData(myData);
            }
        }

        /// <summary>
        /// All fields are taken from a data contract here. The creating and data-contract
        /// constructors, Reload and LoadDataFromBase all end in this method.
        /// </summary>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized data)
        {
            // The lock is taken before the loaded check, so two loads of the same object never
            // interleave.
            lock (this.LockObject)
            {
                // A resource object is loaded only once. Later LoadData calls, including those
                // from Reload, return without touching its fields.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                // This log is written on every load, not only at debug level. It reads
                // data.OID_Long, so a null data argument throws NullReferenceException here,
                // before IsLoaded is cleared.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading ElectricalEntityCapacitorPolarized with OID: {0}", new object[] { data.OID_Long });
                // IsLoaded stays false for the whole load and is set true only as the last step.
                // If any step throws, the object is left marked as not loaded.
                this.IsLoaded = false;
                // A negative OID is a temporary client-side id. It is swapped for the id in the
                // session's MapOids only when a mapping exists; otherwise the negative id is kept.
                // The swap writes back into the incoming data contract, so the caller's object
                // changes too.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: if MapOids maps -7 to 4200, data.OID_Long becomes 4200, and the
                    // object is set to and cached under 4200. A -7 with no entry stays -7.
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid runs before base.LoadData and before the cache call, so both see the
                // final id.
                this.SetOid(data.OID_Long);

                // The base class loads its part of the contract after the OID is final.
                base.LoadData(data);

                // The cache entry is keyed by OID_Long, so this call must come after SetOid.
                // Moving it earlier would register the object under its previous id.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                // The flags are copied straight from the contract. There is no server call and no
                // undo entry.
                _fieldUseCustomMeasuringFrequency = data.UseCustomMeasuringFrequency;
                _fieldUseCustomMeasuringVoltage = data.UseCustomMeasuringVoltage;
                _fieldCheckPolarity = data.CheckPolarity;

                #region Capacity
                if (data.Capacity != null)
                {
                    // The existing child instance is reused only when both its OID and its object
                    // type match the incoming data. If either differs, the helper supplies another
                    // instance and the old reference is dropped from this field.
                    if (_fieldCapacity != null && _fieldCapacity.OID_Long == data.Capacity.OID_Long && (int)_fieldCapacity.ObjectType == data.Capacity.ObjectType_Int)
                    {
                        // Reusing the instance keeps its identity, so references already held to
                        // it see the new values.
                        _fieldCapacity.LoadData(data.Capacity);
                    }
                    else
                    {
                        // The helper receives the session, the child data, this object as parent
                        // and the Capacity association id.
                        _fieldCapacity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances>(this.SessionInstance, data.Capacity, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorPolarized_m_spCapacity);
                    }
                }
                else
                {
                    // A null Capacity in the data empties the field without detaching the previous
                    // child.
                    _fieldCapacity = null;
                }
                #endregion

                #region CustomMeasuringFrequency
                if (data.CustomMeasuringFrequency != null)
                {
                    // This is the same reuse test as for Capacity: both OID and object type must
                    // match.
                    if (_fieldCustomMeasuringFrequency != null && _fieldCustomMeasuringFrequency.OID_Long == data.CustomMeasuringFrequency.OID_Long && (int)_fieldCustomMeasuringFrequency.ObjectType == data.CustomMeasuringFrequency.ObjectType_Int)
                    {
                        _fieldCustomMeasuringFrequency.LoadData(data.CustomMeasuringFrequency);
                    }
                    else
                    {
                        // ScaledValue is used here, while Capacity uses ScaledValueWithTolerances.
                        _fieldCustomMeasuringFrequency = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue>(this.SessionInstance, data.CustomMeasuringFrequency, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorPolarized_m_spCustomMeasuringFrequency);
                    }
                }
                else
                {
                    // A null CustomMeasuringFrequency in the data empties the field, and the
                    // previous child is left as it was.
                    _fieldCustomMeasuringFrequency = null;
                }
                #endregion

                #region CustomMeasuringVoltage
                if (data.CustomMeasuringVoltage != null)
                {
                    // The same OID and type test decides between reloading and replacing the
                    // voltage child.
                    if (_fieldCustomMeasuringVoltage != null && _fieldCustomMeasuringVoltage.OID_Long == data.CustomMeasuringVoltage.OID_Long && (int)_fieldCustomMeasuringVoltage.ObjectType == data.CustomMeasuringVoltage.ObjectType_Int)
                    {
                        _fieldCustomMeasuringVoltage.LoadData(data.CustomMeasuringVoltage);
                    }
                    else
                    {
                        _fieldCustomMeasuringVoltage = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue>(this.SessionInstance, data.CustomMeasuringVoltage, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorPolarized_m_spCustomMeasuringVoltage);
                    }
                }
                else
                {
                    // A null in the data clears the voltage child's field and nothing else.
                    _fieldCustomMeasuringVoltage = null;
                }
                #endregion

                // A resource object gets a static cache entry in addition to the newly-created
                // entry made above. Later loads of it stop at the early return.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // The object type is set on every load, after the three children are filled.
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityCapacitorPolarized);

                // OnLoadDataComplete fills RatedVoltage, so RatedVoltage is set only after the
                // other fields. IsLoaded is still false while that hook runs.
                this.OnLoadDataComplete(data);
                // Only now does the object count as loaded. Until this line even a resource object
                // would accept another load.
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// This fetches the current server state and runs it through LoadData. A loaded resource
        /// object therefore does not change.
        /// </summary>
        public override void Reload()
        {
            // Reload uses the same retry loop as the setters but has no transaction scope.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityCapacitorPolarized.Reload()", new object[] {  });
            }
            int retryCount = 0;
            // Reload holds the object's lock for the whole loop. LoadData takes the same lock
            // again on the same thread, and C# locks allow that re-entry.
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // The request passes this object's OID, its parent id and its server
                            // object id.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            // LoadData applies the server's data. For an already loaded resource
                            // object it returns at once, and the fetched data is discarded.
                            this.LoadData(data);
                            this.SessionInstance.IsServiceAlive = true;
                            // A successful reload ends the loop.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Failures go to the shared helper. If the attempts run out, Reload
                        // returns without an exception and the old state stays.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExcetion)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExcetion, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        // Other exceptions are logged and rethrown, and the fields are left as
                        // they were before Reload.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }


////
///****************** Attribute: Capacity ******************
////
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1e-13, 10)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Capacity")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances Capacity
        {
            // There is no setter, so callers cannot replace the child and can only reach it
            // through this getter. The RangeValue attribute is metadata, and no code in this class
            // checks it.
            get
            {
                return _fieldCapacity;
            }
        }

////
///****************** Attribute: UseCustomMeasuringFrequency ******************
////
        [global::System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Activates a the custom setting of the measuring frequency.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool UseCustomMeasuringFrequency
        {
            // The getter returns the local field without asking the server.
            get
            {
                return _fieldUseCustomMeasuringFrequency;
            }
            set
            {
                // Setting the value it already has causes no server call, no undo entry and no
                // transaction.
                if (_fieldUseCustomMeasuringFrequency.Equals(value))
                {
                    return;
                }

                // Each change runs in its own transaction scope on the session.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        // Example: with MaxNumberOfRetryAttempts of 3 and a session that stays
                        // down, each pass goes to ForceCheckAlive. If each probe uses up an
                        // attempt, the loop stops after three, the flag keeps its old value, and
                        // Commit runs anyway.
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // The probe takes up the whole pass, and the server is not
                                    // asked to change the flag in it.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                }
                                else
                                {

                                    // This uses the same order as the RatedVoltage setter: server
                                    // first, then the undo entry with the old value, then the
                                    // local field.
                                    GetChannel().set_UseCustomMeasuringFrequency_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The old flag value goes to the rollback manager before the
                                    // field is overwritten.
                                    RollbackManager.Set(_fieldUseCustomMeasuringFrequency, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_UseCustomMeasuringFrequency, this);

                                    // Local state follows the server only after both calls have
                                    // returned.
                                    _fieldUseCustomMeasuringFrequency = value;
                                    // A success marks the session alive, so the next call skips
                                    // the probe.
                                    this.SessionInstance.IsServiceAlive = true;
                                    // The break ends the loop after one successful write.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // A communication error is counted and the whole pass repeats,
                                // including the alive check.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExcetion)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExcetion, this.SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                // An unexpected exception is logged with the property's name and
                                // rethrown, and no Commit follows.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized:bool UseCustomMeasuringFrequency: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit is reached after a success and also after the retry budget is spent.
                    scope.Commit();
                }
            }
        }


////
///****************** Attribute: CustomMeasuringFrequency ******************
////
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Frequency used for the measuring.")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue CustomMeasuringFrequency
        {
            // The getter returns the child instance itself, so callers edit the child directly
            // rather than through this object.
            get
            {
                return _fieldCustomMeasuringFrequency;
            }
        }

////
///****************** Attribute: UseCustomMeasuringVoltage ******************
////
        [global::System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Activates the usage of the voltage which is set in the CustomMeasuringVoltage attribute.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool UseCustomMeasuringVoltage
        {
            // The getter reads the local flag only.
            get
            {
                return _fieldUseCustomMeasuringVoltage;
            }
            set
            {
                // This is the same no-change shortcut and server-first order as
                // UseCustomMeasuringFrequency.
                if (_fieldUseCustomMeasuringVoltage.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Each change starts its own retry counter at zero.
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // While the session is down and not initializing, the pass is used
                                // for a connection probe instead of the write.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                }
                                else
                                {

                                    // The channel call sends the new value together with this
                                    // object's OID, parent id and server object id.
                                    GetChannel().set_UseCustomMeasuringVoltage_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The previous value is recorded for undo only after the
                                    // server accepted the new one.
                                    RollbackManager.Set(_fieldUseCustomMeasuringVoltage, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_UseCustomMeasuringVoltage, this);

                                    // The local flag is written last.
                                    _fieldUseCustomMeasuringVoltage = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Communication errors are counted, and another pass may follow.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExcetion)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExcetion, this.SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                // Any other exception is logged and rethrown, which skips Commit.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized:bool UseCustomMeasuringVoltage: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit runs after success or after the attempts are used up.
                    scope.Commit();
                }
            }
        }


////
///****************** Attribute: CustomMeasuringVoltage ******************
////
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Voltage at which the capacitor is measured when UseCustomMeasuringVoltage is switched on.")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue CustomMeasuringVoltage
        {
            // The getter exposes the child instance, which only loads and notifications can
            // replace.
            get
            {
                return _fieldCustomMeasuringVoltage;
            }
        }

////
///****************** Attribute: CheckPolarity ******************
////
        [global::System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Switches on and off the polarity verification of the capacitor.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public bool CheckPolarity
        {
            // The getter reads the local flag only.
            get
            {
                return _fieldCheckPolarity;
            }
            set
            {
                // This is the same no-change shortcut and server-first order as the other flag
                // setters.
                if (_fieldCheckPolarity.Equals(value))
                {
                    return;
                }

                // The change is wrapped in a transaction scope like the other setters.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;
                    lock (this.LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                }
                                else
                                {

                                    // The server is asked first. If this throws, nothing local has
                                    // changed yet.
                                    GetChannel().set_CheckPolarity_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The old value is recorded for undo before it is overwritten.
                                    RollbackManager.Set(_fieldCheckPolarity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_CheckPolarity, this);

                                    // The local field takes the new value only after the server
                                    // call and the undo entry.
                                    _fieldCheckPolarity = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // A communication failure leads to another pass if the counter
                                // allows it.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExcetion)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExcetion, this.SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                // Unexpected exceptions are logged and rethrown.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized:bool CheckPolarity: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit runs whether the write succeeded or the attempts ran out.
                    scope.Commit();
                }
            }
        }

        ///<Summary>
        ///This method is a PROXY-ONLY method to notify the server instance about
        ///the assigned parent (association).
        ///</Summary>
        protected override void OnUpdatedAssociation()
        {
            // Logged only at debug level.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityCapacitorPolarized.OnUpdatedAssociation()", new object[] {  });
            }
            // This uses the same retry pattern as the setters but without a transaction scope.
            int retryCount = 0;
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {

                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // The association id is sent as its numeric value. Only the
                            // constructors that take an association id set _aid; otherwise it
                            // holds whatever the base class left in it.
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int) this._aid);
                            this.SessionInstance.IsServiceAlive = true;
                            // One successful notification ends the loop.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Communication failures are counted by the helper, and the call may
                        // return without the server having been told.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExcetion)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExcetion, this.SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        // Other exceptions are logged and rethrown.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }




        /// <summary>
        /// The channel is looked up from the session manager by contract name on every call. Each
        /// retry therefore goes through whatever channel the session holds at that moment.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalEntityCapacitorPolarized GetChannel()
        {
            // No channel reference is stored in this object; every call fetches one from the
            // session manager.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalEntityCapacitorPolarized>("IElectricalEntityCapacitorPolarized", this.SessionInstance);
        }

        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // GetProxy returns the service channel for this object type, not this proxy object.
            return GetChannel();
        }

        /// <summary>
        /// The association id from the notification picks the field to fill. Ids not listed here go
        /// to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
            {
            // Casting the int to the enum never fails. An id with no named member simply falls to
            // the default branch.
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId) notificationCreate.AID_Int)
            {
                                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorPolarized_m_spCapacity:
                // The sub-object is created only when the field is empty or still holds OID 0. A
                // repeated create notification for an existing child with a real OID is ignored.
                if (_fieldCapacity == null || _fieldCapacity.OID_Long == 0)
                {
                    // The helper gets the session, the notification and this object as parent.
                    _fieldCapacity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances>(this.SessionInstance, notificationCreate, this);
                }
                // After the Capacity case, no other field is touched by the same notification.
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorPolarized_m_spCustomMeasuringFrequency:
                if (_fieldCustomMeasuringFrequency == null || _fieldCustomMeasuringFrequency.OID_Long == 0)
                {
                    // The frequency child follows the same empty-or-OID-0 rule as Capacity.
                    _fieldCustomMeasuringFrequency = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue>(this.SessionInstance, notificationCreate, this);
                }
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorPolarized_m_spCustomMeasuringVoltage:
                if (_fieldCustomMeasuringVoltage == null || _fieldCustomMeasuringVoltage.OID_Long == 0)
                {
                    // The voltage child follows the same rule.
                    _fieldCustomMeasuringVoltage = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue>(this.SessionInstance, notificationCreate, this);
                }
                break;
                default:
                    // RatedVoltage's id 854 and any unknown ids are passed on here.
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// The fields are checked in a fixed order, and the first one whose OID matches is cleared
        /// and reported as true. If none matches, the decision passes to the custom handler.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            #region Capacity
            {
                // An empty Capacity field is skipped and the next field is tried.
                if (_fieldCapacity != null)
                {
                    // The cast to IObject makes sure the interface OID is the one compared.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) _fieldCapacity).OID_Long == nDeleteSubObjectOid)
                    {
                        // Without a server parent the child is only dropped from this field, and
                        // no sub-object list is updated.
                        if (this.ServerParentNamed != null)
                        {
                            // The child is removed from the server parent's list first, and then
                            // the field is cleared.
                            this.ServerParentNamed.RemoveSubObject(_fieldCapacity);
                        }
                        _fieldCapacity = null;
                        // True stops the search, so at most one field is cleared per notification.
                        return true;
                    }
                }
            }
            #endregion
            #region CustomMeasuringFrequency
            {
                if (_fieldCustomMeasuringFrequency != null)
                {
                    // Only an exact match on the child's own OID clears the frequency child.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) _fieldCustomMeasuringFrequency).OID_Long == nDeleteSubObjectOid)
                    {
                        if (this.ServerParentNamed != null)
                        {
                            this.ServerParentNamed.RemoveSubObject(_fieldCustomMeasuringFrequency);
                        }
                        _fieldCustomMeasuringFrequency = null;
                        return true;
                    }
                }
            }
            #endregion
            #region CustomMeasuringVoltage
            {
                if (_fieldCustomMeasuringVoltage != null)
                {
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) _fieldCustomMeasuringVoltage).OID_Long == nDeleteSubObjectOid)
                    {
                        if (this.ServerParentNamed != null)
                        {
                            this.ServerParentNamed.RemoveSubObject(_fieldCustomMeasuringVoltage);
                        }
                        _fieldCustomMeasuringVoltage = null;
                        return true;
                    }
                }
            }
            #endregion

            // The custom handler checks RatedVoltage and gives the final answer.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each packet carries one property change with its version. Packets are applied in the
        /// order received, and SetVersionAndUpdate gets the version so it can decide whether to
        /// take the value.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets is enumerated directly, so a notification whose Packets is null throws
            // NullReferenceException.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version is read once per packet and passed along with the value.
                int incomingVersionID = packet.Version;
                // The property id is cast to the enum, and ids without a case go to the default
                // branch.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_Capacity:
                        // NewValue is cast directly. A packet whose value has another runtime type
                        // throws InvalidCastException and stops the remaining packets.
                        this.SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_Capacity, incomingVersionID, ref _fieldCapacity, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances)packet.NewValue); 
                        break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_UseCustomMeasuringFrequency:
                        // Unboxing to bool throws NullReferenceException when NewValue is null and
                        // InvalidCastException for another boxed type. The ScaledValue casts let
                        // null through.
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_UseCustomMeasuringFrequency, incomingVersionID, ref _fieldUseCustomMeasuringFrequency, (bool)packet.NewValue); 
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_CustomMeasuringFrequency:
                        // A null NewValue passes this cast and is handed on as null.
                        this.SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_CustomMeasuringFrequency, incomingVersionID, ref _fieldCustomMeasuringFrequency, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue)packet.NewValue); 
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_UseCustomMeasuringVoltage:
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_UseCustomMeasuringVoltage, incomingVersionID, ref _fieldUseCustomMeasuringVoltage, (bool)packet.NewValue); 
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_CustomMeasuringVoltage:
                        this.SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_CustomMeasuringVoltage, incomingVersionID, ref _fieldCustomMeasuringVoltage, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue)packet.NewValue); 
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_CheckPolarity:
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_CheckPolarity, incomingVersionID, ref _fieldCheckPolarity, (bool)packet.NewValue); 
                        break;
                    // RatedVoltage has no generated case, so its packets arrive at
                    // OnCustomProcessUpdateNotification, which is empty here.
                    default:
                        // Unmatched packets go to the custom handler one at a time.
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// The obsolete int overload only widens the argument and forwards it.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Widening int to long cannot lose data, so the obsolete overloads behave the same as
            // the long versions.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// The public entry point wraps InternalFindObject with logging.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // Logging in finally records the result even when the search throws. In that case
            // oReturn is still null and "did not find" is logged.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oReturn = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityCapacitorPolarized[{1}]:FindObject({0})", new object[] { nOid, this.OID_Long });
            }
            try
            {
                // InternalFindObject already logs and rethrows, so a failure is logged twice: once
                // there and once here.
                oReturn = InternalFindObject(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (oReturn != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized[{2}].FindObject({0}) found object type: {1}", new object[] { nOid, oReturn.GetType().Name, this.OID_Long });
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized[{1}].FindObject({0}) did not find Object", new object[] { nOid, this.OID_Long });
                }
            }
            // The result is returned after the finally block has logged it.
            return oReturn;
        }


        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This follows the same pattern as FindObject but calls the deep search.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oReturn = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityCapacitorPolarized[{1}]:FindObjectDeep({0})", new object[] { nOid, this.OID_Long });
            }
            try
            {
                // A failure is logged by InternalFindObjectDeep and again here.
                oReturn = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (oReturn != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized[{2}].FindObjectDeep({0}) found object type: {1}", new object[] { nOid, oReturn.GetType().Name, this.OID_Long });
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized[{1}].FindObjectDeep({0}) did not find Object", new object[] { nOid, this.OID_Long });
                }
            }
            return oReturn;
        }


        /// <summary>
        /// The public entry point checks the argument and adds logging around
        /// InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits outside the try so that the finally block can safely read
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                // A null dictionary throws ArgumentNullException before anything is logged.
                throw new System.ArgumentNullException("dictServerObjects");
            }

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityCapacitorPolarized[{2}]:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long });
            }
            try
            {
                // The dictionary is filled in place, and the method returns nothing.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count is logged whether or not the walk threw.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count });
            }
        }

        /// <summary>
        /// Unlike the other public wrappers, this one writes no start or result log.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                // The null check comes before the walk, so a null list fails with
                // ArgumentNullException and not inside the walk.
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                // The walk appends to the list and keeps any entries it already holds.
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// The public entry point wraps InternalFindServerObject with logging.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oReturn = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityCapacitorPolarized[{1}]:FindServerObject({0})", new object[] { nServerObjectId, this.OID_Long });
            }
            try
            {
                // This object's own id is never compared, so a lookup of its own server object id
                // can still return null.
                oReturn = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (oReturn != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized[{2}].FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, oReturn.GetType().Name, this.OID_Long });
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized[{1}].FindServerObject({0}) did not find Object", new object[] { nServerObjectId, this.OID_Long });
                }
            }
            return oReturn;
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// The public entry point wraps InternalIsReferencedInHierarchy with logging.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // The result is logged in finally. If the check throws, false is logged before the
            // exception propagates.
            bool bReturn = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityCapacitorPolarized[{1}]:IsReferencedInHierarchy({0})", new object[] { nOid, this.OID_Long });
            }
            try
            {
                // A failure inside the walk is logged there and again here before it propagates.
                bReturn = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, bReturn, this.OID_Long });
            }
            return bReturn;
        }

        /// <summary>
        /// Undo is reached through the IUndo interface, which the class implements explicitly, so
        /// it is not callable on the class type.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first entry of the operation is used, and the field is set straight back to
            // the recorded value without a server call. Only the three flags are handled here.
            // Every other property goes to OnCustomUndo.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
            // The property id picks the field to restore.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
            // The recorded value arrives as an object and is cast in each case.
            object o = property.Value;

            switch (propertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_UseCustomMeasuringFrequency:
                    // The log shows the field's current value next to the recorded value. A null
                    // recorded value prints as empty in the concatenation.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldUseCustomMeasuringFrequency.ToString() + "] Orig Value = [" + (o != null ? o.ToString() : null) + "].", new object[] { "Undo" });
                    // The current value is boxed into a local before being overwritten.
                    object oldUseCustomMeasuringFrequency = _fieldUseCustomMeasuringFrequency;
                    // The cast fails if the recorded value is null or not a bool.
                    _fieldUseCustomMeasuringFrequency = (bool)o;
                    o = oldUseCustomMeasuringFrequency;
                    return;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_UseCustomMeasuringVoltage:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldUseCustomMeasuringVoltage.ToString() + "] Orig Value = [" + (o != null ? o.ToString() : null) + "].", new object[] { "Undo" });
                    object oldUseCustomMeasuringVoltage = _fieldUseCustomMeasuringVoltage;
                    _fieldUseCustomMeasuringVoltage = (bool)o;
                    o = oldUseCustomMeasuringVoltage;
                    return;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorPolarized_CheckPolarity:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldCheckPolarity.ToString() + "] Orig Value = [" + (o != null ? o.ToString() : null) + "].", new object[] { "Undo" });
                    object oldCheckPolarity = _fieldCheckPolarity;
                    _fieldCheckPolarity = (bool)o;
                    o = oldCheckPolarity;
                    return;
                default:
                    // Other properties, including RatedVoltage and the three child objects, go to
                    // OnCustomUndo. The flag cases return earlier and never reach it.
                    o = OnCustomUndo(propertyId, o);
                    break;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // The obsolete int overload widens and forwards.
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// The search order is this object, then each child and its subtree in field order, then
        /// the custom hook. The first match wins, so a duplicate OID deeper down is never returned.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object's own OID is checked first, so a child sharing it is never returned.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // oReturn is reused for each child's result.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oReturn = null;

                if (this._fieldCapacity != null)
                {
                    // The child's own OID is checked before its subtree.
                    if (this._fieldCapacity.OID_Long == nOid)
                    {
                        return this._fieldCapacity;
                    }
                    // The shallow search is passed down, so each child applies its own shallow
                    // rules.
                    oReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCapacity).InternalFindObject(nOid);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                if (this._fieldCustomMeasuringFrequency != null)
                {
                    if (this._fieldCustomMeasuringFrequency.OID_Long == nOid)
                    {
                        return this._fieldCustomMeasuringFrequency;
                    }
                    oReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringFrequency).InternalFindObject(nOid);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                if (this._fieldCustomMeasuringVoltage != null)
                {
                    if (this._fieldCustomMeasuringVoltage.OID_Long == nOid)
                    {
                        return this._fieldCustomMeasuringVoltage;
                    }
                    oReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringVoltage).InternalFindObject(nOid);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                // The hook adds RatedVoltage to the search, and its result is returned as is.
                oReturn = OnInternalFindObject(nOid);
                return oReturn;
            }
            catch (System.Exception exception)
            {
                // The exception is logged here and rethrown to the public wrapper, which logs it
                // again.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This has the same order as InternalFindObject, but the children are searched with their
        /// deep variant.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oReturn = null;

                // As in the shallow search, a match on this object's own OID ends the search at
                // once.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                if (this._fieldCapacity != null)
                {
                    if (this._fieldCapacity.OID_Long == nOid)
                    {
                        return this._fieldCapacity;
                    }
                    oReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCapacity).InternalFindObjectDeep(nOid);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                if (this._fieldCustomMeasuringFrequency != null)
                {
                    if (this._fieldCustomMeasuringFrequency.OID_Long == nOid)
                    {
                        return this._fieldCustomMeasuringFrequency;
                    }
                    oReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringFrequency).InternalFindObjectDeep(nOid);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                if (this._fieldCustomMeasuringVoltage != null)
                {
                    if (this._fieldCustomMeasuringVoltage.OID_Long == nOid)
                    {
                        return this._fieldCustomMeasuringVoltage;
                    }
                    oReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringVoltage).InternalFindObjectDeep(nOid);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                // RatedVoltage is searched deep through the hook, last of all.
                oReturn = OnInternalFindObjectDeep(nOid);
                return oReturn;
            }
            catch (System.Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// This object's own id is never compared. Only children and the custom hook can produce a
        /// match.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oReturn = null;

                // The children are asked whatever their resource status, unlike in
                // InternalGetChildServerObjects.
                if (this._fieldCapacity != null)
                {
                    oReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCapacity).InternalFindServerObject(nServerObjectId);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                if (this._fieldCustomMeasuringFrequency != null)
                {
                    oReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringFrequency).InternalFindServerObject(nServerObjectId);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                if (this._fieldCustomMeasuringVoltage != null)
                {
                    oReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringVoltage).InternalFindServerObject(nServerObjectId);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                // The hook supplies RatedVoltage's subtree, last.
                oReturn = OnInternalFindServerObject(nServerObjectId);
                return oReturn;
            }
            catch (System.Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// The level is raised once before descending, so every child gets this object's level plus
        /// one. The increment is local and does not reach the caller.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (this._fieldCapacity != null)
                {
                    // Resource children are skipped and do not add server objects to the
                    // dictionary.
                    if (!this._fieldCapacity.IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCapacity).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (this._fieldCustomMeasuringFrequency != null)
                {
                    if (!this._fieldCustomMeasuringFrequency.IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringFrequency).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (this._fieldCustomMeasuringVoltage != null)
                {
                    if (!this._fieldCustomMeasuringVoltage.IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringVoltage).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                // The hook receives the raised level as well.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is always added first, even when it has no children. Resource or
                // named children are not walked.
                childObjects.Add(this);
                // The list is built in pre-order: this object, then each walkable child's subtree,
                // then RatedVoltage's.
                if (this._fieldCapacity != null)
                {
                    if (!this._fieldCapacity.IsResourceObject && !this._fieldCapacity.IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCapacity).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (this._fieldCustomMeasuringFrequency != null)
                {
                    if (!this._fieldCustomMeasuringFrequency.IsResourceObject && !this._fieldCustomMeasuringFrequency.IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringFrequency).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (this._fieldCustomMeasuringVoltage != null)
                {
                    if (!this._fieldCustomMeasuringVoltage.IsResourceObject && !this._fieldCustomMeasuringVoltage.IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringVoltage).InternalGetChildSubObjects(childObjects);
                    }
                }
                // The hook appends RatedVoltage's subtree after the generated children.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// This returns true if the OID is this object's own or appears anywhere in a child's
        /// subtree. RatedVoltage is checked last, through the custom hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Any match on this object's own OID ends the check with true.
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                if (this._fieldCapacity != null)
                {
                    if (this._fieldCapacity.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCapacity).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldCustomMeasuringFrequency != null)
                {
                    if (this._fieldCustomMeasuringFrequency.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringFrequency).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldCustomMeasuringVoltage != null)
                {
                    if (this._fieldCustomMeasuringVoltage.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldCustomMeasuringVoltage).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The hook's answer becomes the result when no generated field matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }
}
