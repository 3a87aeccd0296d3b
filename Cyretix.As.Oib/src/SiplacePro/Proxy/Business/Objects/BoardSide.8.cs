/*
 * Forwards board-side operations to a remote service channel and keeps this proxy's sub-object
 * references in step with the server's create and delete notifications. Each remote operation
 * opens a TransactionScope on the session, locks LockObject and runs a retry loop. The loop either
 * runs a liveness check or calls the matching *_Long channel method with this object's identity,
 * then marks the service alive and stops. Communication and socket errors go to
 * ReliableChannelHelper. Results are wrapped into proxy objects, the scope is committed and the
 * value is passed through an OnXxxBusinessRuleCheck hook. Notification handlers dispatch on the
 * association id to single-object fields or to the collection fields.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Clients.Common.Helpers;
using Cyretix.As.Oib.SiplacePro.Clients.Common.Helpers.CoordinateTransformations;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArgs;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Client proxy wrapper (master object) for: Siplace.ECAP.NET.Business.Objects.CBoardSide
    /// </summary>
    public sealed partial class BoardSide: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region CBoardSide methods

		#region AddNewInkspot
		
		
        /// <summary>
        /// Proxy Method for CBoardSide.AddNewInkspot
		/// <para/>
		/// Attributes: [OperationContract, FaultContract(BusinessException)]
        /// </summary>
		/// <returns>global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement</returns>
        public FiducialPlacement AddNewInkspot(FiducialType fiducialType,System.String strKeyRef)
        {
            // The whole body sits in one try, so an exception from the retry loop, the wrapping,
            // the commit or the hook is logged with the method name. It is then rethrown with a
            // bare throw, which keeps the original stack trace.
            try {
                // A null fiducialType does not throw here; the server is sent a null type id
                // instead of fiducialType.OID_Long.
                var ftOid = (fiducialType != null) ?  (long?) fiducialType.OID_Long: null;
                var inKeyRef = strKeyRef;

                // Holds the contract-level data object returned by the channel, not the proxy type
                // handed back to callers.
                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement outFPlacement = null;
                FiducialPlacement returnValue = null;

                // Commit is reached only when nothing throws inside the block; on an exception the
                // using disposes the scope without Commit having been called.
                using( TransactionScope scope = new TransactionScope( SessionInstance ) ) {
				
				    // This counter is passed by ref to both helpers, so they decide how many
				    // attempts are used up.
				    var numberOfAttempts = 0;
				
				    // LockObject serialises remote calls and the later wrapping on this object, so
				    // two threads cannot interleave calls through the same proxy.
				    lock( LockObject ) {
				
				        // The loop ends either at the break after a successful call or once
				        // numberOfAttempts, advanced by the helpers, reaches the session's
				        // maximum.
				        while ( numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts ) {
				
				            try {
				
				                // While the session reports the service down and is not
				                // initializing, no operation call is made on this pass; only the
				                // liveness check runs, and the next pass tries again. During
				                // initialization the call is attempted even if the service is not
				                // marked alive.
				                if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
				                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref numberOfAttempts );
				                } else {
				                    // The object is identified to the server by the triple
				                    // OID_Long, ParentId_Long and ServerObjectId, followed by the
				                    // operation's own arguments.
				                    outFPlacement = GetChannel().AddNewInkspot_Long( OID_Long, ParentId_Long, ServerObjectId,ftOid,inKeyRef);
				                    // Marking the service alive after any successful call lets
				                    // later calls on this session skip the liveness branch.
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				
				            } catch ( System.ServiceModel.CommunicationException communicationException ) {
				                // Both exception types are handled alike. Any other exception
				                // leaves the loop and the lock and reaches the outer catch.
				                ReliableChannelHelper.HandleCommunicationError( ref numberOfAttempts, communicationException, SessionInstance );
				            } catch ( System.Net.Sockets.SocketException communicationException ) {
				                ReliableChannelHelper.HandleCommunicationError( ref numberOfAttempts, communicationException, SessionInstance );
				            }

				    	}
				    	// Reload is called after the loop whether or not a call succeeded, and
				    	// while the lock is still held, so it runs before the result is wrapped.
				    	Reload();


                        // If every attempt was used up without a successful call and no exception
                        // escaped, outFPlacement is still null. returnValue then stays null and
                        // the hook receives null.
                        if (outFPlacement != null) {
                            // Maps the returned contract object to its proxy FiducialPlacement,
                            // with this board side passed as the owning object.
                            returnValue =
                                ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(
                                    SessionInstance,
                                    outFPlacement,
                                    this,
                                    true);
                        }

				    }//lock
                    // Commit happens after the lock has been released but before the business rule
                    // hook runs.
                    scope.Commit();
                }//using

                // The hook receives the wrapped result plus the original arguments and may replace
                // the value that is returned.
                returnValue = OnAddNewInkspotBusinessRuleCheck(returnValue, fiducialType, strKeyRef);
				return returnValue;
            } catch (System.Exception exc) {
                Logger.DoLog("BoardSide.AddNewInkspot(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }//method AddNewInkspot
		#endregion AddNewInkspot



		
		#region AddNewGlobalInkspot
		
		
        /// <summary>
        /// Proxy Method for CBoardSide.AddNewGlobalInkspot
		/// <para/>
		/// Attributes: [OperationContract, FaultContract(BusinessException)]
        /// </summary>
		/// <returns>global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement</returns>
        public FiducialPlacement AddNewGlobalInkspot(FiducialType fiducialType)
        {
            try {
                // Same null handling as in AddNewInkspot: a missing fiducial type is sent as a
                // null id.
                var inType = (fiducialType != null) ?  (long?) fiducialType.OID_Long: null;

                FiducialPlacement retVal = null;

                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement outFPlacement = null;
                // Follows the same scope, lock, retry, Reload and wrap sequence as AddNewInkspot,
                // without the key reference argument.
                using( TransactionScope scope = new TransactionScope( SessionInstance ) ) {
				
				    var numberOfAttempts = 0;
				
				    lock( LockObject ) {
				
				        while ( numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts ) {
				
				            try {
				
				                if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
				                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref numberOfAttempts );
				                } else {
				                    // Only the type id is sent besides the identity triple.
				                    outFPlacement = GetChannel().AddNewGlobalInkspot_Long( OID_Long, ParentId_Long, ServerObjectId,inType);
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				
				            } catch ( System.ServiceModel.CommunicationException communicationException ) {
				                ReliableChannelHelper.HandleCommunicationError( ref numberOfAttempts, communicationException, SessionInstance );
				            } catch ( System.Net.Sockets.SocketException communicationException ) {
				                ReliableChannelHelper.HandleCommunicationError( ref numberOfAttempts, communicationException, SessionInstance );
				            }

				    	}
				    	// As in AddNewInkspot, Reload runs even when no call succeeded.
				    	Reload();

                        if (outFPlacement != null) {
                            retVal =
                                ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(
                                    SessionInstance,
                                    outFPlacement,
                                    this,
                                    true);
                        }
				    }//lock
                    scope.Commit();
                }//using

                // The hook may replace the result; it sees null when no placement was returned.
                retVal = OnAddNewGlobalInkspotBusinessRuleCheck(retVal, fiducialType);		   	
				return retVal;
            } catch (System.Exception exc) {
                Logger.DoLog("BoardSide.AddNewGlobalInkspot(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }//method AddNewGlobalInkspot
		#endregion AddNewGlobalInkspot



		
		#region IsBoardSideEmpty
		
		
        /// <summary>
        /// Proxy Method for CBoardSide.IsBoardSideEmpty
		/// <para/>
		/// Attributes: [OperationContract, FaultContract(BusinessException)]
        /// </summary>
		/// <returns>System.Boolean</returns>
        public bool IsBoardSideEmpty()
        {
            try {
            	// Stays false unless a call succeeds, so after the attempts run out without an
            	// escaping exception the hook receives false.
            	bool retVal = false;
            	// ret is assigned only in the success branch, which is why the loop result is
            	// copied into retVal before breaking.
            	bool ret;
                using( TransactionScope scope = new TransactionScope( SessionInstance ) ) {
				
				    var numberOfAttempts = 0;
				
				    lock( LockObject ) {
				
				        while ( numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts ) {
				
				            try {
				
				                if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
				                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref numberOfAttempts );
				                } else {
				                    // Unlike the two Add methods, this query is not followed by
				                    // Reload or any wrapping.
				                    ret = GetChannel().IsBoardSideEmpty_Long(OID_Long, ParentId_Long, ServerObjectId);
				                    SessionInstance.IsServiceAlive = true;
                            		retVal = ret;
				                    break;
				                }
				
				            } catch ( System.ServiceModel.CommunicationException communicationException ) {
				                ReliableChannelHelper.HandleCommunicationError( ref numberOfAttempts, communicationException, SessionInstance );
				            } catch ( System.Net.Sockets.SocketException communicationException ) {
				                ReliableChannelHelper.HandleCommunicationError( ref numberOfAttempts, communicationException, SessionInstance );
				            }
				    	}
				    }
                    scope.Commit();
                }
                 // The hook may override the server's answer before it is returned.
                 retVal = OnIsBoardSideEmptyBusinessRuleCheck(retVal);
           	    return retVal;
            } catch (System.Exception exc) {
                Logger.DoLog("BoardSide.IsBoardSideEmpty(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }//method IsBoardSideEmpty
		#endregion IsBoardSideEmpty

		#endregion end of CBoardSide method region


        #region OnUpdatedAssociation 
        /// <summary>
        /// Tells the server that the association held in _aid changed. It uses the same liveness
        /// and retry loop but no TransactionScope and no Reload.
        /// </summary>
        protected override void OnUpdatedAssociation() {

            // Checking IsDebugEnabled first skips the log call entirely when debug logging is off.
            if( Logger.IsDebugEnabled ) {
                Logger.DoLog("Starting BoardSide.OnUpdatedAssociation()");
            }

            var numberOfAttempts = 0;

            lock (LockObject) {

                while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts) {

                    try {

                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                        } else {
                            // ServerObjectId is passed as both the first and the third argument,
                            // and the association id is sent cast to int.
                            GetChannel().AssociationChanged_Int_Long(
                                ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                    } catch (System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, communicationException, SessionInstance);
                    } catch (System.Net.Sockets.SocketException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, communicationException, SessionInstance);
                    } catch (System.Exception exc) {
                        Logger.DoLog("BoardSide.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }

                }
            }
        }
        #endregion OnUpdatedAssociation

        #region private method for getting the proxied interface

        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the interface name
        /// and this session; nothing is cached in this class.
        /// </summary>
        private  IBoardSide GetChannel() {
            return SessionManager.GetChannel<IBoardSide>( "IBoardSide", SessionInstance );
        }

        /// <summary>
        /// The explicit IProxy implementation exposes the same channel that the proxy methods use.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }

        #endregion private method for getting the proxied interface

        #region ProcessCreateNotification
        /// <summary>
        /// Dispatches on the association id in the notification. Single-object associations fill a
        /// field, collection associations delegate to their collection, and unknown ids go to the
        /// custom hook.
        /// </summary>
        internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate ) {
            switch ( (AssociationId)notificationCreate.AID_Int ) {
                case AssociationId.BoardSide_m_spBoardDIB:
					// A field is only filled when it is unset or still has OID 0. A create
					// notification for a slot already holding a resolved object leaves that object
					// in place.
					if (_fieldBoardDIB == null || _fieldBoardDIB.OID_Long == 0) {
                       _fieldBoardDIB = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<BoardDIB>(SessionInstance, notificationCreate, this);
                    }
                	break;
                case AssociationId.BoardSide_m_spChildPanels:
                	// Collection-backed associations let the collection decide how to add the new
                	// sub-object.
                	_fieldChildPanels.ProcessCreateNotification( notificationCreate );
                	break;
                case AssociationId.BoardSide_m_spFiducialList:
					if (_fieldFiducialList == null || _fieldFiducialList.OID_Long == 0) {
                       _fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
                    }
                	break;
                case AssociationId.BoardSide_m_spInkSpotList:
					if (_fieldInkSpotList == null || _fieldInkSpotList.OID_Long == 0) {
                       // The ink spot list is held as a FiducialList, as are the fiducial list and
                       // the height measurement points.
                       _fieldInkSpotList = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
                    }
                	break;
                case AssociationId.BoardSide_m_spBarcodes:
                	_fieldBarcodes.ProcessCreateNotification( notificationCreate );
                	break;
                case AssociationId.BoardSide_m_spGerberData:
					if (_fieldGerberData == null || _fieldGerberData.OID_Long == 0) {
                       _fieldGerberData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<GerberData>(SessionInstance, notificationCreate, this);
                    }
                	break;
                case AssociationId.BoardSide_m_spProcessAttributes:
                	_fieldProcessAttributes.ProcessCreateNotification( notificationCreate );
                	break;
                case AssociationId.BoardSide_m_spHeightMeasurementPoints:
					if (_fieldHeightMeasurementPoints == null || _fieldHeightMeasurementPoints.OID_Long == 0) {
                       _fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
                    }
                	break;
                case AssociationId.BoardSide_m_spVacuumToolList:
                	_fieldVacuumToolList.ProcessCreateNotification( notificationCreate );
                	break;
                case AssociationId.BoardSide_m_spPrecedenceCalculationParameters:
					if (_fieldPrecedenceCalculationParameters == null || _fieldPrecedenceCalculationParameters.OID_Long == 0) {
                       _fieldPrecedenceCalculationParameters = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrecedenceCalculationParameters>(SessionInstance, notificationCreate, this);
                    }
                	break;
                case AssociationId.BoardSide_m_spBoardHoles:
                	_fieldBoardHoles.ProcessCreateNotification( notificationCreate );
                	break;
				// Association ids not listed above are passed to
				// OnCustomProcessCreateNotification.
				default:
                	OnCustomProcessCreateNotification(notificationCreate);
					break;
            }
        }
        #endregion ProcessCreateNotification

        #region ProcessDeleteSubObjectNotification
        /// <summary>
        /// Checks the single-object fields and collections in a fixed order and returns true at the
        /// first one that owns the deleted OID. It returns false only when neither these nor the
        /// custom hook claim it.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid ) {
            if ( _fieldBoardDIB != null && _fieldBoardDIB.OID_Long == nDeleteSubObjectOid ) {
                // The sub-object is removed from ServerParentNamed only when that parent exists,
                // but the local field is cleared in either case.
                if ( ServerParentNamed != null ) {
                    ServerParentNamed.RemoveSubObject( _fieldBoardDIB );
                }
                _fieldBoardDIB = null;
                return true;
            }
            // Each collection reports whether it held the deleted OID. A true result stops the
            // search, so later fields are not checked.
            if( _fieldChildPanels.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) ) {
                return true;
            }
            if ( _fieldFiducialList != null && _fieldFiducialList.OID_Long == nDeleteSubObjectOid ) {
                if ( ServerParentNamed != null ) {
                    ServerParentNamed.RemoveSubObject( _fieldFiducialList );
                }
                _fieldFiducialList = null;
                return true;
            }
            if ( _fieldInkSpotList != null && _fieldInkSpotList.OID_Long == nDeleteSubObjectOid ) {
                if ( ServerParentNamed != null ) {
                    ServerParentNamed.RemoveSubObject( _fieldInkSpotList );
                }
                _fieldInkSpotList = null;
                return true;
            }
            if( _fieldBarcodes.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) ) {
                return true;
            }
            if ( _fieldGerberData != null && _fieldGerberData.OID_Long == nDeleteSubObjectOid ) {
                if ( ServerParentNamed != null ) {
                    ServerParentNamed.RemoveSubObject( _fieldGerberData );
                }
                _fieldGerberData = null;
                return true;
            }
            if( _fieldProcessAttributes.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) ) {
                return true;
            }
            if ( _fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == nDeleteSubObjectOid ) {
                if ( ServerParentNamed != null ) {
                    ServerParentNamed.RemoveSubObject( _fieldHeightMeasurementPoints );
                }
                _fieldHeightMeasurementPoints = null;
                return true;
            }
            if( _fieldVacuumToolList.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) ) {
                return true;
            }
            if ( _fieldPrecedenceCalculationParameters != null && _fieldPrecedenceCalculationParameters.OID_Long == nDeleteSubObjectOid ) {
                if ( ServerParentNamed != null ) {
                    ServerParentNamed.RemoveSubObject( _fieldPrecedenceCalculationParameters );
                }
                _fieldPrecedenceCalculationParameters = null;
                return true;
            }
            if( _fieldBoardHoles.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) ) {
                return true;
            }
			// Sub-objects not held by any field above are offered to the custom hook before false
			// is returned.
			if(OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
            return false;
        }
        #endregion ProcessDeleteSubObjectNotification
    }//class BoardSide
}//namespace
