/*
 * Forwards operations on a panel to a remote service channel and keeps this proxy's fields in step
 * with the results and with server notifications. Every channel call runs in the same loop under
 * LockObject. If the session reports the service down and is not initializing, a liveness check is
 * forced and the attempt starts over. Otherwise the call is made, IsServiceAlive is set true and
 * the loop exits; communication and socket failures go to a retry helper that shares retryCount by
 * ref. Mutating calls wrap the loop in a TransactionScope, commit it, and then run an
 * On...BusinessRuleCheck hook; reads skip both.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects 
{    
    #region Class      
    public sealed partial class Panel : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {        
        #region Property Implementation
              
        /// <summary>
        /// PlacementList accessor
		/// 
		/// Type: PlacementList
		/// Default: 
		/// 
        /// Placement list of the panel
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"A Placement list contains all the necessary component placement data to place components on a board (via board sides and panels).  Use this type of link to maintain a live connection to a placement list.")]
        public PlacementList PlacementList 
        { 
            // Resolves the placement list lazily. The object is built from the stored coupler id
            // only on a read where nothing is cached and the id is loaded, and later reads return
            // the cached object. While the id is not loaded and nothing is cached, null is
            // returned.
            get
            {
                try 
                {
                    if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                    {
						_fieldPlacementList = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                    }

	                return _fieldPlacementList; 
				}
                catch(System.Exception e) 
                {
                    // A failure during resolution is logged under the property's name and rethrown
                    // with throw, so the caller sees the original exception and stack.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:ProxyBiz.PlacementList PlacementList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            } 
            // Sends the new reference to the server first. Only after that call returns does it
            // update the stored id, record the old object for rollback and replace the cache. All
            // of this happens inside one transaction that is committed after the retry loop.
            set
            {
                // notify the object to check its identity, if so return
                if ((_fieldPlacementList != null && _fieldPlacementList.Equals(value)) || (!_fieldPlacementListId.IsLoaded && value == null))
                {
                    return;
                }
                
                // Runs before the transaction opens and before any channel call, so an exception
                // here leaves the server reference, the stored id and the cache as they were.
                ValidateObjectSessionInstances(value);


                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // retryCount is passed by ref to both helpers, which advance it. The loop ends
                    // on a break after a successful call, on an exception escaping, or when
                    // retryCount reaches MaxNumberOfRetryAttempts. With a maximum of 0 the body
                    // never runs and no channel call is made.
                    int retryCount = 0;
                    // Held across every attempt, so no other operation that locks the same
                    // LockObject can interleave its channel calls or field updates with this
                    // assignment.
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session marks the service dead outside initialization,
                                // this attempt only runs the forced liveness check, which also
                                // gets retryCount. The loop then starts over without calling the
                                // channel.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                if(value != null)
                                {
                                    // A non-null value is sent through the Ref channel method with
                                    // the target's OID_Long. If this call throws, the id, rollback
                                    // record and cache below are not touched, because they come
                                    // after it.
                                    GetChannel().set_PlacementListRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);                                    
                                    _fieldPlacementListId.SetOID(value.OID_Long, SessionInstance);
                                    // Called before the cache is overwritten, so the rollback
                                    // manager receives the previous object, possibly null, under
                                    // the Panel_PlacementListRef property id, together with this
                                    // panel.
                                    RollbackManager.Set(_fieldPlacementList, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_PlacementListRef, this);
                                    _fieldPlacementList = value;
                                }
                                else
                                {
                                    // Clearing uses a different channel method that is passed
                                    // null. Locally the stored id is set to OID 0, and the old
                                    // object is recorded for rollback before the cache is cleared.
                                    GetChannel().set_PlacementList_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldPlacementListId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldPlacementList, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_PlacementListRef, this);
                                    _fieldPlacementList = null;
                                }
                                // Set after every successful call, so the next operation on the
                                // session skips the forced liveness check.
                                SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                // CommunicationException and SocketException are the only errors
                                // that are retried. The helper advances retryCount, and the loop tries
                                // again.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch(System.Exception e) 
                            {
                                // Any exception other than a communication or socket error is
                                // logged and rethrown at once, with no retry. Leaving the using
                                // block this way disposes the scope without reaching Commit.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:ProxyBiz.PlacementList PlacementList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Reached both after a successful break and when retryCount hits the maximum
                    // without success. In either case the scope is committed.
                    trans.Commit();
                }
            } 
        }     
                #endregion

        #region Methods

        /// <summary>
        /// RotateCenter method        
        /// 
        /// 
        /// </summary>
        public void RotateCenter()
        {
            // The outer try logs and rethrows every exception that escapes. That includes
            // exceptions from opening the transaction, the channel call, Commit and the
            // business-rule hook.
            try 
            {
                // The rotation is a server-side mutation, so it runs in a transaction that is
                // committed once the retry loop ends.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                
                                // Each attempt fetches the channel again through GetChannel. The
                                // panel is identified to the server by OID_Long, ParentId_Long and
                                // ServerObjectId.
                                GetChannel().RotateCenter_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                // Only communication and socket exceptions are retried. Any other
                                // exception leaves the loop and the using block without Commit and
                                // is handled by the outer catch.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                        }
                    }
                    trans.Commit();
                }

                // Runs after Commit and after the lock is released, so the hook does not hold
                // LockObject. An exception it throws is logged and rethrown by the outer catch.
                OnRotateCenterBusinessRuleCheck();
			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.RotateCenter(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// RotateOrigin method        
        /// 
        /// 
        /// </summary>
        public void RotateOrigin()
        {
            try 
            {
                // Follows the same pattern as RotateCenter: a transaction around the retry loop,
                // then Commit, then the hook. Only the channel method and the hook differ.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                
                                // The panel is identified to the server by the same three ids as
                                // every other call in this class.
                                GetChannel().RotateOrigin_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                        }
                    }
                    trans.Commit();
                }

                // Runs only after the transaction has committed. If the hook throws, the rotation
                // on the server is not undone by this method.
                OnRotateOriginBusinessRuleCheck();
			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.RotateOrigin(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// SetNameAt method        
        /// 
        /// 
        /// </summary>
        public void SetNameAt(System.String strName, System.Int32 nRow, System.Int32 nColumn)
        {
            try 
            {
                // The arguments are copied into locals with identity casts. The locals are sent to
                // the server, and the hook at the end receives the original arguments, which hold
                // the same values.
                System.String localStrName = (System.String)strName;
                System.Int32 localNRow = (System.Int32)nRow;
                System.Int32 localNColumn = (System.Int32)nColumn;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                
                                // Name, row and column go to the server as given. No range or null
                                // check on them is made in this method.
                                GetChannel().SetNameAt_Long(OID_Long, ParentId_Long, ServerObjectId, localStrName, localNRow, localNColumn);
                                SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                        }
                    }
                    trans.Commit();
                }

                // The hook gets the same name, row and column that were sent, and runs after
                // Commit outside the lock.
                OnSetNameAtBusinessRuleCheck(strName, nRow, nColumn);
			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.SetNameAt(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// GetNameAt method        
        /// 
        /// 
        /// </summary>
        public System.String GetNameAt(System.Int32 nRow, System.Int32 nColumn)
        {
            // A read. It takes the lock and retries like the mutating methods, but opens no
            // transaction and runs no business-rule hook.
            try 
            {
                // Stays null if the loop ends without a successful call, for example when
                // MaxNumberOfRetryAttempts is 0. In that case the method returns null instead of
                // throwing.
                System.String returnGetNameAt = null; 
                System.Int32 localNRow = (System.Int32) nRow;
                System.Int32 localNColumn = (System.Int32) nColumn;
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            
                            // The only assignment of the result. A call that throws leaves the
                            // previous value, which is still null.
                            returnGetNameAt = GetChannel().GetNameAt_Long(OID_Long, ParentId_Long, ServerObjectId, localNRow, localNColumn);
                            SessionInstance.IsServiceAlive = true;
                            
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                    }
                }

                return returnGetNameAt;   

			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.GetNameAt(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// AddNewFiducial method        
        /// 
        /// 
        /// </summary>
        public FiducialPlacement AddNewFiducial(FiducialType fiducialType, System.String strKeyRef)
        {
            try 
            {
                // A null fiducialType is sent as a null OID, so the server receives no type.
                // Otherwise the type's OID_Long is sent.
                System.Nullable<System.Int64> localFiducialType = (fiducialType != null ? (System.Nullable<System.Int64>) fiducialType.OID_Long : null );
                System.String localStrKeyRef = (System.String)strKeyRef;
                FiducialPlacement returnAddNewFiducial = null;
				// Holds the data-contract object the server returns. It is turned into a proxy
				// object only after the loop and after Reload.
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement transferNewObjectNew = null; 
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                
                                // The key reference string is passed through unchanged. Creating
                                // the fiducial happens on the server, which returns the new
                                // object's data.
                                transferNewObjectNew = GetChannel().AddNewFiducial_Long(OID_Long, ParentId_Long, ServerObjectId, localFiducialType, localStrKeyRef);
                                SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                        }
						// Reload runs inside the lock after the loop, whether the call succeeded
						// or the retries ran out. It precedes the proxy lookup below.
						Reload();
						// If the server returned nothing, or no attempt succeeded, no proxy is
						// created and the result stays null for the hook.
						if(transferNewObjectNew != null)
						{
							// Looks up or creates the FiducialPlacement proxy for the returned
							// data, with this panel passed as its parent. It runs before Commit,
							// so the proxy exists by the time the transaction completes.
							returnAddNewFiducial = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(SessionInstance, transferNewObjectNew, this, true);
						}
                    }
                    trans.Commit();
                }

				// The hook receives the created fiducial and the original arguments. Its return
				// value replaces the result, so it can substitute another object or return null.
				returnAddNewFiducial = OnAddNewFiducialBusinessRuleCheck(returnAddNewFiducial, fiducialType, strKeyRef);
				return returnAddNewFiducial;   

			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.AddNewFiducial(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// UpdateInkspotsFromMatrixDimensionChange method        
        /// 
        /// 
        /// </summary>
        public void UpdateInkspotsFromMatrixDimensionChange()
        {
            try 
            {
                // A mutation with no arguments, wrapped in a transaction like the rotations.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                
                                // All matrix and inkspot data stays on the server. This proxy
                                // sends only the panel's ids and reloads nothing afterwards.
                                GetChannel().UpdateInkspotsFromMatrixDimensionChange_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                        }
                    }
                    trans.Commit();
                }

                // Runs after Commit and outside the lock, like the other mutation hooks.
                OnUpdateInkspotsFromMatrixDimensionChangeBusinessRuleCheck();
			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.UpdateInkspotsFromMatrixDimensionChange(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// GetMaxThicknessOfPanels method        
        /// 
        /// 
        /// </summary>
        public System.Double GetMaxThicknessOfPanels()
        {
            try 
            {
                // Returned as 0.0 if the loop ends without a successful call. A caller cannot tell
                // that from a real maximum thickness of zero.
                System.Double returnGetMaxThicknessOfPanels = 0.0; 
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            
                            // The value is computed by the server. This proxy neither caches nor
                            // checks it.
                            returnGetMaxThicknessOfPanels = GetChannel().GetMaxThicknessOfPanels_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                    }
                }

                return returnGetMaxThicknessOfPanels;   

			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.GetMaxThicknessOfPanels(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Mirror method        
        /// 
        /// 
        /// </summary>
        public void Mirror()
        {
            try 
            {
                // Same transaction, retry and hook pattern as the rotations.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                
                                // The mirroring itself happens on the server. This method changes
                                // no local field.
                                GetChannel().Mirror_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                        }
                    }
                    trans.Commit();
                }

                // Runs after the mirrored state is committed and after LockObject is released.
                OnMirrorBusinessRuleCheck();
			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.Mirror(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// IsLeftCoordSys method        
        /// 
        /// 
        /// </summary>
        public System.Boolean IsLeftCoordSys()
        {
            try 
            {
                // Defaults to false when no attempt succeeds, which reads the same as the server
                // answering false.
                System.Boolean returnIsLeftCoordSys = false; 
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            
                            // Each call asks the server again. The answer is not stored on the
                            // panel.
                            returnIsLeftCoordSys = GetChannel().IsLeftCoordSys_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                    }
                }

                return returnIsLeftCoordSys;   

			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.IsLeftCoordSys(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// GetFullName method        
        /// 
        /// 
        /// </summary>
        public System.String GetFullName()
        {
            try 
            {
                // Remains null if the loop ends without a successful call, for example when the
                // retry count runs out.
                System.String returnGetFullName = null; 
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            
                            // The full name is built by the server and returned as is.
                            returnGetFullName = GetChannel().GetFullName_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                    }
                }

                return returnGetFullName;   

			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.GetFullName(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// CreateSubPanel method        
        /// 
        /// 
        /// </summary>
        public PanelMatrix CreateSubPanel(System.Double dSizeX, System.Double dSizeY, System.Double dOffsetX, System.Double dOffsetY)
        {
            try 
            {
                // The four size and offset values are copied into locals with identity casts. The
                // hook later receives the original arguments with the same values.
                System.Double localDSizeX = (System.Double)dSizeX;
                System.Double localDSizeY = (System.Double)dSizeY;
                System.Double localDOffsetX = (System.Double)dOffsetX;
                System.Double localDOffsetY = (System.Double)dOffsetY;
                PanelMatrix returnCreateSubPanel = null;
				// Receives the new sub-panel matrix as a data-contract object. It is wrapped into
				// a proxy only after Reload.
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix transferNewObjectNew = null; 
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                
                                // Sizes and offsets are sent unchecked. Creating the sub-panel
                                // happens on the server, which returns the new matrix's data.
                                transferNewObjectNew = GetChannel().CreateSubPanel_Long(OID_Long, ParentId_Long, ServerObjectId, localDSizeX, localDSizeY, localDOffsetX, localDOffsetY);
                                SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                        }
						// Runs inside the lock after the loop, even when no attempt succeeded, and
						// before the returned matrix is looked up.
						Reload();
						if(transferNewObjectNew != null)
						{
							// Creates or reuses the PanelMatrix proxy for the returned data, with
							// this panel as parent. Nothing is created if the server returned
							// nothing.
							returnCreateSubPanel = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix>(SessionInstance, transferNewObjectNew, this, true);
						}
                    }
                    trans.Commit();
                }

				// The hook may replace or clear the created matrix. Whatever it returns is what
				// the caller gets.
				returnCreateSubPanel = OnCreateSubPanelBusinessRuleCheck(returnCreateSubPanel, dSizeX, dSizeY, dOffsetX, dOffsetY);
				return returnCreateSubPanel;   

			}
            catch(System.Exception e) 
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.CreateSubPanel(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
       
       #endregion      

       #region Channel & Co

		/// <summary>
        /// OnUpdatedAssociation
        /// Handle updated associations.
        /// 
        /// </summary>
        protected override void OnUpdatedAssociation()
		{
			// The start message is written only when debug logging is enabled.
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Panel.OnUpdatedAssociation()");
			}

			// No transaction is opened here. The catch for other exceptions sits inside the loop,
			// so such an exception is logged and rethrown at once, with no retry.
			int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
                        
                        // ServerObjectId fills both the first and the third argument. The
                        // association id _aid is narrowed to int for the call.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);                                                                
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch(System.Exception e) 
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

		/// <summary>
		/// Not cached in a field. Each attempt asks the session manager again for the "IPanel"
		/// channel of this panel's session.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanel GetChannel()
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanel>("IPanel", SessionInstance);
		}

		/// <summary>
		/// Explicit IProxy implementation. It exposes the typed channel as a plain object through
		/// the same lookup.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return(GetChannel());
		}

        #endregion Channel

		#region Notifications

		#region Process Notifications

		/// <summary>
		/// ProcessCreateNotification
		/// </summary>
		/// <param name="notificationCreate">The Create Notification that should be processed.</param>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// AID_Int is cast to AssociationId to pick which association of this panel the newly
			// created sub-object belongs to.
			switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Panel_m_spChildPanels:
					// Collection-valued associations hand the notification to the collection,
					// which does its own handling.
					_fieldChildPanels.ProcessCreateNotification(notificationCreate);
					return;                    
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Panel_m_spFiducialList:
					// A single-valued reference is created only when it is missing or still has
					// OID 0. A later create notification for an already set reference is ignored.
					if (_fieldFiducialList == null || _fieldFiducialList.OID_Long == 0)
					{
						_fieldFiducialList = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
					}                                
					return;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Panel_m_spPolygonPoints:
					_fieldPolygonPoints.ProcessCreateNotification(notificationCreate);
					return;                    
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Panel_m_spHeightMeasurementPoints:
					if (_fieldHeightMeasurementPoints == null || _fieldHeightMeasurementPoints.OID_Long == 0)
					{
						// The height measurement points are created as a FiducialList, the same
						// type as the fiducial list, under the same missing-or-OID-0 rule.
						_fieldHeightMeasurementPoints = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
					}                                
					return;
                // Association ids not listed here are passed to the custom create handler.
                default: OnCustomProcessCreateNotification(notificationCreate);
                    break;
			}
		}

        /// <summary>
        /// ProcessDeleteSubObjectNotification
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID of the sub-object that was deleted.</param>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Owners are checked in a fixed order, and the first one that claims the OID ends the
            // search, so each notification removes at most one sub-object. _fieldChildPanels and
            // _fieldPolygonPoints are dereferenced without a null check, so they must be set
            // before notifications arrive.
            if (_fieldChildPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            // For example, if the fiducial list has OID 42 and 42 is deleted, the list is removed
            // from the named server parent when one exists, and the field is cleared.
            if (_fieldFiducialList != null && _fieldFiducialList.OID_Long == nDeleteSubObjectOid)
            {
				if(this.ServerParentNamed != null)
				{
					this.ServerParentNamed.RemoveSubObject(_fieldFiducialList);
				}
                _fieldFiducialList = null;
                return true;
            }
            
            if (_fieldPolygonPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            // Same rule as the fiducial list: match by OID, detach from the named server parent if
            // present, then clear the field.
            if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == nDeleteSubObjectOid)
            {
				if(this.ServerParentNamed != null)
				{
					this.ServerParentNamed.RemoveSubObject(_fieldHeightMeasurementPoints);
				}
                _fieldHeightMeasurementPoints = null;
                return true;
            }
            // The custom handler is asked last. The method returns false only when no field and no
            // custom handler claims the OID.
            if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            return false;
        }
		#endregion Process Notifications

		#endregion Notifications
    }
  	#endregion Class
}
