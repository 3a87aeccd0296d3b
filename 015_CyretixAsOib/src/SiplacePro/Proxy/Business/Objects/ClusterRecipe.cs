/*
 * Fetches LotSize from the server on each read and sends each changed value back, then reattaches
 * a deserialized instance to a session. Both accessors hold LockObject for their whole retry loop.
 * The setter does its server write inside a TransactionScope. It changes the local field only
 * after the server call has returned. OnDeserialization must bind the session first, because the
 * cache step and the parent step both read it.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    
    
    /// <summary>
    /// There are no comments for ClusterRecipe in the schema.
    /// </summary>
    [global::System.Serializable()]
    public sealed partial class ClusterRecipe : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        
        
        #region Properties
        
        /// <summary>
        /// Quantity of PCBs (Printed Circuit Boards) to be produced.  Default: 1.Note: -1 indicates an infinite number of boards shall be produced. Caution: Do not use '0' as it is not used by optimization.on ZENVERIX, BoardStopCount--[0, 500]
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Quantity of PCBs (Printed Circuit Boards) to be produced.  Default: 1.Note: -1 indicates an infinite number of boards shall be produced. Caution: Do not use '0' as it is not used by optimization.on ZENVERIX, BoardStopCount--[0, 500]")]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int LotSize
        {
            // Each read goes to the server, so the value can differ from the last one set through
            // this proxy if another client changed it.
            get
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LotSize"))
                {
                	// The cached value is cleared first. If the loop ends without a successful
                	// call, the getter returns 0 rather than an older value.
                	_fieldLotSize = default(int);
                    int attempt = 0;
                    lock (LockObject)
                    {
                        // attempt changes only through the ref parameter of the two helper calls.
                        // A return, a rethrow or reaching MaxNumberOfRetryAttempts ends the loop.
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked dead and is not initializing, this
                                // pass only runs the liveness check and makes no service call.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    // The object is addressed by its own OID, its parent's OID and
                                    // the server object id together.
                                    _fieldLotSize = GetChannel().get_LotSize_Long(this.OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    return _fieldLotSize;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Anything other than a communication or socket error is logged
                                // and rethrown at once, with no further attempts.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:int LotSize: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return _fieldLotSize;
            }
            set
            {
				// This compares against the field that the last read or load filled, not against a
				// fresh server value.
				if (_fieldLotSize.Equals(value))
				{
					return;
				}
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LotSize"))
                {
					// The scope's Commit is reached only after the loop; a rethrown exception
					// leaves the scope without it.
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// The old value goes to RollbackManager before the field is
									// overwritten, and both steps come after the server call. A
									// failed call leaves both unchanged.
									GetChannel().set_LotSize_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldLotSize, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_LotSize, this);
									_fieldLotSize = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
							}
							catch (System.Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:int LotSize: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
							transaction.Commit();
						}
                }
            }
        }

        #endregion Properties

        #region IDeserializationCallback Members
    
        /// <summary>
        /// Runs once the serializer has rebuilt the object graph, so fields and OID are already
        /// restored when this starts.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
    
            // Only resource objects go back into the static cache, under the restored OID.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
    
            // Parents are set last, after the session and cache are in place.
            SetParentsAfterDeserialization();
        }
        
        #endregion IDeserializationCallback Members
    }
}

#pragma warning restore 1591
