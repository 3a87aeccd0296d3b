/*
 * Exposes part of the component shape's properties as a proxy over a backend service channel; each
 * setter pushes the new value to the server inside a transaction scope and under the object's
 * lock, then updates a locally cached field. Most getters return the cached field without a server
 * call, while TravelProfileTypePlaceRaise reads the server on every get and BarcodeFiducialType
 * resolves its referenced object lazily from a stored id. Every channel call sits in the same
 * loop, which is bounded by the session's MaxNumberOfRetryAttempts and defers to
 * ReliableChannelHelper when the service is marked down. Communication and socket failures go to
 * that helper, and any other exception is logged and rethrown. After a successful call the session
 * is marked alive, and setters with a cached field first give the previous value to the
 * RollbackManager and then overwrite the field.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;

    /// <summary>
    /// Represents a component shape.
    /// </summary>
    public sealed partial class ComponentShape
    {
        /// <summary>
        /// <para>Z axis movement profile of the upward motion, when placing a component on the board.</para>
        /// </summary>		
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveUp.Standard)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Z axis movement profile of the upward motion, when placing a component on the board.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveUp TravelProfileTypePlaceRaise
        {
            // Unlike the other primitive properties here, this getter keeps no cached field and
            // makes a server round trip on every read, under the same lock and retry loop that the
            // setters use.
            get
            {
                // Undefined is what the caller gets back if the loop never reaches a successful
                // channel call, for example when MaxNumberOfRetryAttempts is 0, or when the error
                // handlers let retry reach the limit without throwing.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveUp result = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveUp.Undefined;
                // Nothing in this method increments the counter; only the ReliableChannelHelper
                // calls that receive it by ref can advance it, so the loop ends through break, an
                // escaping exception, or those helpers raising retry to the limit.
                int retry = 0;

                // Synchronize access to the channel via the backendservices.
                lock (this.LockObject)
                {
                    // The bound is read from the session on each pass, so a session whose
                    // MaxNumberOfRetryAttempts is 0 or negative skips the loop entirely and the
                    // default result is returned.
                    while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Prevents each access in case the connection is lost. When connection exists, the system will throw CommunicationException or an ObjectNotFoundException.
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                // ForceCheckAlive receives retry by ref, which lets it count this
                                // pass as an attempt; the channel call below is not made on this
                                // pass.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                // continue goes back to the loop condition, so the liveness check
                                // runs again on the next pass before any channel call is tried.
                                continue;
                            }
						
                            // The backend returns the enum as an integer, and the cast does not
                            // validate it, so a number with no matching
                            // TravelProfileTypePlacementMoveUp member still comes back as that raw
                            // value.
                            result = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TravelProfileTypePlacementMoveUp)this.GetChannel().get_TravelProfileTypePlaceRaise_Int_Long(this.OID_Long);

                            // A completed call shows that the connection works, so the flag is
                            // restored here and later accesses on the session skip the
                            // ForceCheckAlive path.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication failures are not rethrown here: the helper gets retry
                            // by ref together with the session, and the loop tries again while
                            // retry stays below the limit.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Socket failures take the same path as communication failures, so
                            // both kinds count against one shared retry budget.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception type is not retried; it is logged with the
                            // property name and rethrown unchanged, and the lock is released as
                            // the exception leaves the lock block.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePlacementMoveUp TravelProfileTypePlaceRaise: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Holds the server value from the successful pass, or Undefined if no pass
                // succeeded.
                return result;
            }

            // This setter has no equality check and no cached field, so every assignment, even of
            // the value already on the server, sends a channel call, and nothing is registered
            // with the RollbackManager.
            set
            {
                // The scope is opened before the lock is taken and committed only after the lock
                // is released; the using block disposes it whether the write succeeds or an
                // exception escapes.
                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;

                    // Synchronize access to the channel via the backendservices.
                    lock (this.LockObject)
                    {
                        // Same bounded loop as the getter; a rethrown exception leaves it before
                        // the Commit below is reached.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Prevents each access in case the connection is lost. When connection exists, the system will throw CommunicationException or an ObjectNotFoundException.
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    // When the service is marked down and no initialization is
                                    // running, the write is deferred to the helper's liveness
                                    // check instead of being sent on a channel that is believed
                                    // dead.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // The enum is sent as its underlying integer, which is the same
                                // representation the getter casts back from.
                                this.GetChannel().set_TravelProfileTypePlaceRaise_Int_Long(this.OID_Long, (int)value);

                                // Marking the service alive happens only after the write returns,
                                // so a throwing call leaves the flag as it was.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // As in the getter, the helper decides through retry whether
                                // another pass is made; the write is repeated in full on the next
                                // pass.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The message names the property and its enum type so a failed
                                // write can be traced to this setter in the log.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePlacementMoveUp TravelProfileTypePlaceRaise: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commit runs whenever the loop ends without an exception, which includes the
                    // case where retries are used up without a successful write; an escaping
                    // exception skips it and leaves only the Dispose from the using block.
                    transactionScope.Commit();
                }
            }
        }
    
        /// <summary>
        /// <para>Determines if components of this shape need to be handled by a special process, due to accuracy and precision reasons.</para>
        /// </summary>	
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass.Undefined)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if components of this shape need to be handled by a special process, due to accuracy and precision reasons.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass RequiredPrecisionClass
        {
            // Returns the cached field; no channel call is made on read, unlike
            // TravelProfileTypePlaceRaise above.
            get
            {
                return _fieldRequiredPrecisionClass;
            }

            // Write path: equality check, then a server write under a transaction and lock, then
            // the rollback entry and the cached field.
            set
            {
                // Check if the value will be changed.
                if (_fieldRequiredPrecisionClass.Equals(value))
                {
                    // Assigning the current value returns before any transaction, lock or server
                    // call is made, so repeated identical assignments send nothing and record no
                    // rollback entry.
                    return;
                }

                // Each assignment gets its own transaction scope; it is created only once the
                // value is known to differ.
                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;

                    // Synchronize access to the channel via the backendservices.
                    lock (this.LockObject)
                    {
                        // The loop bound and the retry handling are the same as in
                        // TravelProfileTypePlaceRaise.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Prevents each access in case the connection is lost. When connection exists, the system will throw CommunicationException or an ObjectNotFoundException.
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
						
                                // The server is written first; the rollback entry and the cached
                                // field are touched only after this call returns, so a failed call
                                // leaves both as they were.
                                this.GetChannel().set_RequiredPrecisionClass_Int_Long(this.OID_Long, (int)value);

                                // For rollback purposes update the internal field and the rollback manager.
                                this.RollbackManager.Set(_fieldRequiredPrecisionClass, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RequiredPrecisionClass, this);
                                
                                // Because RollbackManager.Set runs before this assignment, it
                                // receives the old value; for example, changing from Undefined to
                                // another class records Undefined. Swapping the two lines would
                                // record the new value instead.
                                _fieldRequiredPrecisionClass = value;

                                this.SessionInstance.IsServiceAlive = true;
                                // break is reached only after the server write, the rollback entry
                                // and the cache update have all completed on this pass.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // A communication error after a successful server write cannot
                                // happen on this pass, because nothing that follows the write
                                // calls the channel.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Non-communication failures, including any raised by
                                // RollbackManager.Set, are logged and rethrown; if Set throws, the
                                // server already holds the new value while the cached field keeps
                                // the old one.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:ProxyBizTypes.PrecisionClass RequiredPrecisionClass: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commit is skipped if an exception escaped the loop.
                    transactionScope.Commit();
                }
            }
        }
    
        /// <summary>
        /// <para>Specifies the orientation of the nozzle, when the component is picked.
        /// Default is 0 degrees.
        /// 
        /// Station software version less than 60x only support 0 and 90 degrees. In case a component shape is downloaded to such a station, the values 180 and 270 degrees will
        /// be converted to 0 and 90 degrees.
        /// </para>
        /// </summary>	
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees.Value0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies the orientation of the nozzle, when the component is picked. Default is 0 degrees. Station software version less than 60x only support 0 and 90 degrees. In case a component shape is downloaded to such a station, the values 180 and 270 degrees will be converted to 0 and 90 degrees.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees NozzleOrientation
        {
            get
            {
                // Returns the cached orientation without contacting the server.
                return _fieldNozzleOrientation;
            }

            set
            {
                // Check if the value will be changed.
                if (_fieldNozzleOrientation.Equals(value))
                {
                    // Orientation90Degrees values are compared with Equals, so only an actual
                    // change of member reaches the server.
                    return;
                }

                // The transaction scope wraps the lock and the retry loop, and it is committed
                // after both are done.
                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;

                    // Synchronize access to the channel via the backendservices.
                    lock (this.LockObject)
                    {
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Prevents each access in case the connection is lost. When connection exists, the system will throw CommunicationException or an ObjectNotFoundException.
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    // While the service is marked down outside initialization,
                                    // each pass goes through the helper instead of writing.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
						
                                // The value is passed through unchanged as its integer; any
                                // conversion of 180 or 270 degrees for older stations, as
                                // described in the summary, is not done in this setter.
                                this.GetChannel().set_NozzleOrientation_Int_Long(this.OID_Long, (int)value);

                                // For rollback purposes update the internal field and the rollback manager.
                                this.RollbackManager.Set(_fieldNozzleOrientation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_NozzleOrientation, this);
                                
                                // Updating the cache last means a failed write leaves the getter
                                // returning the old orientation.
                                _fieldNozzleOrientation = value;

                                this.SessionInstance.IsServiceAlive = true;
                                // Leaves the loop after the first successful write, so the server
                                // is not written twice for one assignment.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket errors are counted against the same retry budget as
                                // communication errors.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Logged with the property name, then rethrown so the caller sees
                                // the original exception.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:ProxyBizTypes.Orientation90Degrees NozzleOrientation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // The commit covers the single write made by this setter.
                    transactionScope.Commit();
                }
            }
        }
    
        /// <summary>
        /// <para>Collection which contains references to external documents.</para>
        /// </summary>		
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
        {
            get
            {
                // Returns the cached collection proxy; there is no setter, so callers change the
                // links through the ListProxy rather than by replacing the collection, and no
                // channel call is made here.
                return _fieldExternalLinks;
            }
        }
    
        /// <summary>
        /// <para>Defines the distance, the component shape is to be compressed.
        /// This is used in order to place soft springs in the solder paste.</para>
        /// </summary>	
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-1000, 1000)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the distance, the component shape is to be compressed. This is used in order to place soft springs in the solder paste.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CompressionDistance
        {
            get
            {
                // Returns the cached distance without a server call.
                return _fieldCompressionDistance;
            }

            // Double values are compared exactly with Equals: 0.1 + 0.2 differs from 0.3 and
            // triggers a write, while 0.0 and -0.0 compare equal, and NaN equals NaN, so both of
            // those return early.
            set
            {
                // Check if the value will be changed.
                if (_fieldCompressionDistance.Equals(value))
                {
                    return;
                }

                // A new scope is opened per assignment, so setting several doubles in a row
                // produces one transaction each.
                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;

                    // Synchronize access to the channel via the backendservices.
                    lock (this.LockObject)
                    {
                        // The loop bound comes from the session, as for every other property here.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Prevents each access in case the connection is lost. When connection exists, the system will throw CommunicationException or an ObjectNotFoundException.
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    // The helper gets retry by ref, so a down service uses up
                                    // attempts without any write being made.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
						
                                // The RangeValue attribute of -1000 to 1000 is metadata only; this
                                // setter does not compare value with it before the call.
                                this.GetChannel().set_CompressionDistance_Long(this.OID_Long, value);

                                // For rollback purposes update the internal field and the rollback manager.
                                this.RollbackManager.Set(_fieldCompressionDistance, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CompressionDistance, this);
                                
                                // The cache is written after RollbackManager.Set has recorded the
                                // previous distance; for example, 0 becomes 0.5 with 0 recorded.
                                _fieldCompressionDistance = value;

                                // The flag is set only after the write, the rollback entry and the
                                // cache update have all succeeded.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // After this handler returns, the loop condition decides whether
                                // the write is retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The log text identifies the property and its double type.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double CompressionDistance: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // The commit is reached only when no exception escaped the lock block.
                    transactionScope.Commit();
                }
            }
        }
    
        /// <summary>
        /// <para>Specifies if the user must teach the component shape in a way, that the Pin1 can be checked by the vision system.</para>
        /// </summary>	
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies if the user must teach the component shape in a way, that the Pin1 can be checked by the vision system.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool RequiresPin1Check
        {
            get
            {
                // Returns the cached flag; no server round trip.
                return _fieldRequiresPin1Check;
            }

            // For a bool, the early return means only a real flip from true to false or back
            // reaches the server.
            set
            {
                // Check if the value will be changed.
                if (_fieldRequiresPin1Check.Equals(value))
                {
                    return;
                }

                // The scope is created only after the flag is known to change.
                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;

                    // Synchronize access to the channel via the backendservices.
                    lock (this.LockObject)
                    {
                        // Passes continue until a write succeeds, an exception escapes, or the
                        // helpers bring retry to the session limit.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Prevents each access in case the connection is lost. When connection exists, the system will throw CommunicationException or an ObjectNotFoundException.
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    // This pass ends here without writing; the check repeats on
                                    // the next pass.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
						
                                // The bool is passed directly, with no enum cast as in the enum
                                // properties.
                                this.GetChannel().set_RequiresPin1Check_Long(this.OID_Long, value);

                                // For rollback purposes update the internal field and the rollback manager.
                                this.RollbackManager.Set(_fieldRequiresPin1Check, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RequiresPin1Check, this);
                                
                                // Example: with the flag false and true assigned, the channel gets
                                // true, RollbackManager.Set records false, and then the field
                                // becomes true.
                                _fieldRequiresPin1Check = value;

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication errors are passed to the shared helper, not
                                // rethrown to the caller.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Other failures are logged with the property name and rethrown.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool RequiresPin1Check: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Committed once the write loop has finished without an exception.
                    transactionScope.Commit();
                }
            }
        }
    
        /// <summary>
        /// <para>Offset Vector X of optional barcode fiducial.</para>
        /// </summary>	
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-500, 500)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Vector X of optional barcode fiducial.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetBarcodeFiducialX
        {
            get
            {
                // Returns the cached X offset without contacting the server.
                return _fieldOffsetBarcodeFiducialX;
            }

            // X and Y offsets are separate properties, and each setter opens and commits its own
            // TransactionScope, so setting both runs two writes and two commits.
            set
            {
                // Check if the value will be changed.
                if (_fieldOffsetBarcodeFiducialX.Equals(value))
                {
                    return;
                }

                // This scope covers only the X write.
                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;

                    // Synchronize access to the channel via the backendservices.
                    lock (this.LockObject)
                    {
                        // The session bound and the retry handling are the same as for the other
                        // primitive setters.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Prevents each access in case the connection is lost. When connection exists, the system will throw CommunicationException or an ObjectNotFoundException.
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    // While the service is marked down and not initializing, the
                                    // helper's liveness check runs in place of the write.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
						
                                // The RangeValue of -500 to 500 is metadata only; this setter does
                                // not check value against it.
                                this.GetChannel().set_OffsetBarcodeFiducialX_Long(this.OID_Long, value);

                                // For rollback purposes update the internal field and the rollback manager.
                                this.RollbackManager.Set(_fieldOffsetBarcodeFiducialX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_OffsetBarcodeFiducialX, this);
                                
                                // The old X was handed to the rollback manager before this line
                                // replaces it.
                                _fieldOffsetBarcodeFiducialX = value;

                                // A successful X write also marks the session alive for every
                                // other property that shares the session.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The message names OffsetBarcodeFiducialX, which tells this
                                // failure apart from the Y setter's identical code path.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double OffsetBarcodeFiducialX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits the X write; the Y offset is untouched by this transaction.
                    transactionScope.Commit();
                }
            }
        }
    
        /// <summary>
        /// <para>Offset Vector Y of optional barcode fiducial.</para>
        /// </summary>	
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-500, 500)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Vector Y of optional barcode fiducial.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetBarcodeFiducialY
        {
            get
            {
                // Returns the cached Y offset without contacting the server.
                return _fieldOffsetBarcodeFiducialY;
            }

            // Mirrors the X setter with a separate rollback property id, so the two offsets are
            // rolled back independently.
            set
            {
                // Check if the value will be changed.
                if (_fieldOffsetBarcodeFiducialY.Equals(value))
                {
                    return;
                }

                // Opened only for a changed Y value.
                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;

                    // Synchronize access to the channel via the backendservices.
                    lock (this.LockObject)
                    {
                        // The loop bound is the session's MaxNumberOfRetryAttempts.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Prevents each access in case the connection is lost. When connection exists, the system will throw CommunicationException or an ObjectNotFoundException.
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    // The helper may advance retry, so repeated passes here can
                                    // use up the budget without any write.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
						
                                // The value is sent unchanged; the declared -500 to 500 range is
                                // not checked in this setter.
                                this.GetChannel().set_OffsetBarcodeFiducialY_Long(this.OID_Long, value);

                                // For rollback purposes update the internal field and the rollback manager.
                                this.RollbackManager.Set(_fieldOffsetBarcodeFiducialY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_OffsetBarcodeFiducialY, this);
                                
                                // Set after the rollback entry so the entry holds the previous Y.
                                _fieldOffsetBarcodeFiducialY = value;

                                // Marked alive only after the whole write sequence of this pass
                                // has succeeded.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The message names the Y property for tracing.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double OffsetBarcodeFiducialY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits the Y write only.
                    transactionScope.Commit();
                }
            }
        }
    
        /// <summary>
        /// <para>Reference to the optional barcode fiducial type.</para>
        /// </summary>	
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the optional barcode fiducial type.")]
        [System.ComponentModel.DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType BarcodeFiducialType
        {
            // Coupler getter: it returns a cached object, or resolves one from the stored id when
            // nothing is cached yet.
            get
            {
                try
                {
                    // Check for orphaned child and if couplee is loaded but client couplee reference is not available.
                    if (this._fieldBarcodeFiducialType == null && this._fieldBarcodeFiducialTypeId.IsLoaded)
                    {
                        // The referenced object is resolved only on the first read after the id is
                        // loaded; the result is cached, so later reads skip this call until the
                        // setter changes the field.
                        this._fieldBarcodeFiducialType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(this.SessionInstance, this._fieldBarcodeFiducialTypeId);
                    }

                    // Null when no object is cached and the stored id is not loaded.
                    return _fieldBarcodeFiducialType;
                }
                catch (System.Exception ex)
                {
                    // The getter adds no retry loop, so any failure while resolving is logged and
                    // reaches the caller directly.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // Write path: skip unchanged values, check the sessions, then either point the server
            // at the new object's OID or clear the reference.
            set
            {
                // Check if the object is existing before.
                if (_fieldBarcodeFiducialType != null && _fieldBarcodeFiducialType.Equals(value) == true || _fieldBarcodeFiducialTypeId.IsLoaded == false && value == null)
                {
                    // && binds tighter than ||, so this returns when the cached object equals
                    // value, or when no id is loaded and value is null. Example: cached null with
                    // a loaded id and value null does not return, and the server reference is
                    // cleared.
                    return;
                }

				// Runs before the transaction and the lock, so if it throws, no scope is created
				// and nothing is sent to the server.
				this.ValidateObjectSessionInstances(value);

                // One scope covers both the set and the clear branch.
                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;

                    // Synchronize access to the channel via the backendservices.
                    lock (this.LockObject)
                    {
                        // The same bounded retry loop as the primitive setters, around whichever
                        // branch applies.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Prevents each access in case the connection is lost. When connection exists, the system will throw CommunicationException or an ObjectNotFoundException.
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    // While the service is marked down outside initialization,
                                    // neither branch is attempted on this pass.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
						
                                // Set reference if value exist, else clear reference.
                                if (value != null)
								{

									// Setting uses the Ref channel method with the target's OID,
									// while clearing below uses a different method with a null id.
									this.GetChannel().set_BarcodeFiducialTypeRef_Long(this.OID_Long, value.OID_Long);
									// Keeps the stored id in step with the OID just sent; this is
									// the id the getter resolves from when no object is cached.
									this._fieldBarcodeFiducialTypeId.SetOID(value.OID_Long, this.SessionInstance);
									
									// For rollback purposes update the internal field and the rollback manager.
									this.RollbackManager.Set(_fieldBarcodeFiducialType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BarcodeFiducialTypeRef, this);
									
									// The caller's instance is cached directly, so the getter
									// returns it without going through the id.
									_fieldBarcodeFiducialType = value;
								}
								else
								{
									// A null nullable long is sent to remove the reference on the
									// server.
									this.GetChannel().set_BarcodeFiducialType_Long(this.OID_Long, default(System.Nullable<System.Int64>));
									// The stored id is reset with OID 0 in step with the cleared
									// server reference.
									this._fieldBarcodeFiducialTypeId.SetOID(0, this.SessionInstance);
									
									// For rollback purposes update the internal field and the rollback manager.
									this.RollbackManager.Set(_fieldBarcodeFiducialType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BarcodeFiducialTypeRef, this);
									
									// The previous object was already given to RollbackManager.Set
									// above, so the cache can be dropped here.
									_fieldBarcodeFiducialType = null;
								}

                                // Reached after either branch completes, so both set and clear
                                // restore the alive flag.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // A communication error in either branch leads to a retry of that
                                // same branch, because value does not change between passes.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Logged under the same message as the getter's failures.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits the single set or clear done by the loop.
                    transactionScope.Commit();
                }
            }
        }
    
        /// <summary>
        /// <para>Angle of the barcode fiducial in [rad]</para>
        /// </summary>	
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Angle of the barcode fiducial in [rad]")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double BarcodeFiducialAngle
        {
            get
            {
                // Returns the cached angle without a server call.
                return _fieldBarcodeFiducialAngle;
            }

            // The angle is compared exactly; any difference, however small, starts a transaction
            // and a server write.
            set
            {
                // Check if the value will be changed.
                if (_fieldBarcodeFiducialAngle.Equals(value))
                {
                    return;
                }

                // Each angle change gets its own transaction, separate from the fiducial offsets
                // and the fiducial type.
                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retry = 0;

                    // Synchronize access to the channel via the backendservices.
                    lock (this.LockObject)
                    {
                        // The loop bound is read from the session on every pass.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Prevents each access in case the connection is lost. When connection exists, the system will throw CommunicationException or an ObjectNotFoundException.
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    // The helper receives retry by ref, and the loop condition
                                    // decides whether another pass is made.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }
						
                                // No RangeValue is declared for this angle, and the setter passes
                                // any double, such as 7.0 or a negative angle, through unchanged.
                                this.GetChannel().set_BarcodeFiducialAngle_Long(this.OID_Long, value);

                                // For rollback purposes update the internal field and the rollback manager.
                                this.RollbackManager.Set(_fieldBarcodeFiducialAngle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BarcodeFiducialAngle, this);
                                
                                // Replaces the cache only after the previous angle has been
                                // recorded for rollback.
                                _fieldBarcodeFiducialAngle = value;

                                // Restores the session's alive flag after a complete, successful
                                // write.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket errors go to the same handler as communication errors and
                                // count against the same retry budget.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Logged with the property name and rethrown; the using block
                                // still disposes the scope without a commit.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double BarcodeFiducialAngle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits once the loop has finished without an exception.
                    transactionScope.Commit();
                }
            }
        }
    }
}
