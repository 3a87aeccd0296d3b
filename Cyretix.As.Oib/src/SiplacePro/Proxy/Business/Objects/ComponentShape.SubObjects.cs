/*
 * Client-side part of a ComponentShape proxy: it forwards factory and instance calls to a remote
 * IComponentShape service and keeps the proxy's sub-object fields in step with server
 * notifications. Every remote call takes the same path. It enters a logging context scope and, for
 * the factories and RemovePackage, opens a TransactionScope on the session. It then loops over
 * attempts while the session reports the service alive or initializing, passing communication and
 * socket failures to ReliableChannelHelper together with the loop counter. Factory results become
 * proxies through ObjectInstanceHelper and then pass a business rule hook after the commit. The
 * notification handlers route create and delete events, by association id or OID, into
 * single-valued fields, collections or custom hooks.
 */
#pragma warning disable

using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ComponentShapeContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Implementation of the QUATATEC.AS.Business.Objects.ComponentShape.  
    /// </summary>
    public sealed partial class ComponentShape : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IRestrictionObjectBase, IProxy
   {
		
	#region Static factory methods

		/// <summary>
		/// Create a new instance of ComponentShape.
		/// </summary>
		/// <returns>New object instance</returns>
		/// <exception cref="NoConnectionException">Could not connect to SPI service</exception>
		public static ComponentShape CreateLcc4(Session session)
		{
			// The scope is disposed when the method leaves, including when an exception is
			// rethrown below, so the context name covers the whole call.
			using (new Log4NetRuntimeContextScope("CreateLcc4"))
			{
				try
				{
		
					ComponentShape newObject = null;
					ComponentShapeContract result = null;

                    // The transaction wraps only the remote call and the proxy lookup. The
                    // business rule hook further down runs after this scope has closed.
                    using (TransactionScope thisTransaction = new TransactionScope(session))
					{
					    int loopCounter;
					    // The loop header has no increment, so loopCounter changes only inside the
					    // ReliableChannelHelper calls that take it by ref. With
					    // MaxNumberOfRetryAttempts of 3, the loop keeps going until a call
					    // succeeds or those helpers have pushed the counter to 3.
					    for (loopCounter = 0; loopCounter < session.MaxNumberOfRetryAttempts; )
					    {
					        try
					        {
					            // When the session is neither alive nor initializing, the service
					            // is not called on this pass. The liveness check runs instead and
					            // the flags are tested again on the next pass.
					            if (session.IsServiceAlive || session.IsInitializing)
					            {
					                result = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreateLcc4();
					                // A successful call marks the session alive again, so later
					                // calls on the same session go straight to the service without
					                // a liveness check.
					                session.IsServiceAlive = true;
							       break; //logical End of Do loop
					            }
					            else
					            {
                                    // The counter is passed by ref, so this check is what advances
                                    // or ends the loop while the service is down.
                                    ReliableChannelHelper.ForceCheckAlive(session, ref loopCounter);
					            }
					        }
					        catch (System.ServiceModel.CommunicationException e)
					        {
                                // Only communication and socket exceptions are retried here. Any
                                // other exception leaves the loop and the transaction scope
                                // without Commit and reaches the outer catch.
                                ReliableChannelHelper.HandleCommunicationError(ref loopCounter, e, session);
					        }
					        catch (System.Net.Sockets.SocketException e)
					        {
                                ReliableChannelHelper.HandleCommunicationError(ref loopCounter, e, session);
					        }
					    }

					    // If the attempts run out without a successful call, result stays null,
					    // newObject stays null, and null is what reaches the business rule check.
					    if (result != null)
					    {
						    ComponentShapeContract contract = result;
						    // The contract goes to ObjectInstanceHelper, which hands back the
						    // proxy for it within this session instead of constructing one here.
						    newObject = ObjectInstanceHelper.GetOrCreateServer<ComponentShapeContract, ComponentShape>(session, contract);
					    }

					    // Commit runs whether or not a result was obtained. It is skipped only
					    // when an exception escapes the loop or the lookup.
					    thisTransaction.Commit();
					}

		
				    // The hook's return value replaces newObject, so the object the caller
				    // receives is whatever the business rule check returns, possibly null.
				    newObject = OnCreateLcc4BusinessRuleCheck(newObject);
        	
					return newObject;
				}
				catch (Exception e)
				{
					// The exception is logged with the method name and then rethrown unchanged, so
					// callers still see the original exception and stack.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.CreateLcc4(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Create a new instance of ComponentShape.
		/// </summary>
		/// <returns>New object instance</returns>
		/// <exception cref="NoConnectionException">Could not connect to SPI service</exception>
        [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateBGA( Session session)' if you are connecting to more than one adapter.")]
		public static ComponentShape CreateBGA()
		{
			// The session is taken from Session.CurrentSession rather than passed in. Apart from
			// that, the steps match the CreateBGA overload that takes a session.
			Session session = Session.CurrentSession;

			using (new Log4NetRuntimeContextScope("CreateBGA"))
			{
				try
				{
		
					ComponentShape newObject = null;
					ComponentShapeContract result = null;

                    using (TransactionScope thisTransaction = new TransactionScope(session))
					{
					    int loopCounter;
					    for (loopCounter = 0; loopCounter < session.MaxNumberOfRetryAttempts; )
					    {
					        try
					        {
					            if (session.IsServiceAlive || session.IsInitializing)
					            {
					                result = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreateBGA();
					                session.IsServiceAlive = true;
							       break; //logical End of Do loop
					            }
					            else
					            {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref loopCounter);
					            }
					        }
					        catch (System.ServiceModel.CommunicationException e)
					        {
                                ReliableChannelHelper.HandleCommunicationError(ref loopCounter, e, session);
					        }
					        catch (System.Net.Sockets.SocketException e)
					        {
                                ReliableChannelHelper.HandleCommunicationError(ref loopCounter, e, session);
					        }
					    }

					    if (result != null)
					    {
						    ComponentShapeContract contract = result;
						    newObject = ObjectInstanceHelper.GetOrCreateServer<ComponentShapeContract, ComponentShape>(session, contract);
					    }

					    thisTransaction.Commit();
					}

		
				    // This is the same hook that the session overload of CreateBGA calls, so both
				    // routes apply identical post-create rules.
				    newObject = OnCreateBGABusinessRuleCheck(newObject);
        	
					return newObject;
				}
				catch (Exception e)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.CreateBGA(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Create a new instance of ComponentShape.
		/// </summary>
		/// <returns>New object instance</returns>
		/// <exception cref="NoConnectionException">Could not connect to SPI service</exception>
		public static ComponentShape CreateBGA(Session session)
		{
			using (new Log4NetRuntimeContextScope("CreateBGA"))
			{
				try
				{
		
					ComponentShape newObject = null;
					ComponentShapeContract result = null;

                    using (TransactionScope thisTransaction = new TransactionScope(session))
					{
					    int loopCounter;
					    for (loopCounter = 0; loopCounter < session.MaxNumberOfRetryAttempts; )
					    {
					        try
					        {
					            if (session.IsServiceAlive || session.IsInitializing)
					            {
					                // The channel is looked up by the name "IComponentShape" for
					                // the given session on each attempt, so a channel replaced
					                // between retries is picked up.
					                result = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreateBGA();
					                session.IsServiceAlive = true;
							       break; //logical End of Do loop
					            }
					            else
					            {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref loopCounter);
					            }
					        }
					        catch (System.ServiceModel.CommunicationException e)
					        {
                                ReliableChannelHelper.HandleCommunicationError(ref loopCounter, e, session);
					        }
					        catch (System.Net.Sockets.SocketException e)
					        {
                                ReliableChannelHelper.HandleCommunicationError(ref loopCounter, e, session);
					        }
					    }

					    if (result != null)
					    {
						    ComponentShapeContract contract = result;
						    newObject = ObjectInstanceHelper.GetOrCreateServer<ComponentShapeContract, ComponentShape>(session, contract);
					    }

					    thisTransaction.Commit();
					}

		
				    newObject = OnCreateBGABusinessRuleCheck(newObject);
        	
					return newObject;
				}
				catch (Exception e)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.CreateBGA(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


	#endregion

	#region Methods

		/// <summary>
		/// Determines the maximum number of leads for this component shape
		/// based on its pitch and lead width and the user selected length.
		/// </summary>
		/// <param name="val">The user selected length.</param>
		/// <param name="dPitch">Pitch.</param>
		/// <param name="leadWidth">Lead width.</param>
		public int GetMaxLeadCount(double val, double dPitch, double leadWidth)
		{
			// Unlike the factories, this query opens no transaction; it only reads a computed
			// count from the server object identified by OID_Long.
			using (new Log4NetRuntimeContextScope("GetMaxLeadCount_Long"))
			{
				try
				{

                    double valueTemp = (double) val;
                    double dPitchTemp = (double) dPitch;
                    double leadWidthTemp = (double) leadWidth;
				    int result = 0;

                    int loopCounter = 0;
                    // The lock covers the entire retry loop, so concurrent calls on the same proxy
                    // instance run their remote requests one after another, including any liveness
                    // checks and error handling.
                    lock (LockObject) 
				    for (loopCounter = 0; loopCounter < SessionInstance.MaxNumberOfRetryAttempts; )
				    {
				        try
				        {
				            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
				            {
				                // The server computes the count from this object's OID_Long and
				                // the three doubles; no arithmetic on them happens in this proxy.
				                result = GetChannel().GetMaxLeadCount_Long(OID_Long, valueTemp, dPitchTemp, leadWidthTemp);
				                
                                SessionInstance.IsServiceAlive = true;
                                break; //logical End of Do loop
				            }
				            else
				            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
				            }
				        }
				        catch (System.ServiceModel.CommunicationException e)
				        {
				            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, e, SessionInstance);
				        }
				        catch (System.Net.Sockets.SocketException e)
				        {
                            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, e, SessionInstance);
				        }
				    }

				    // If every attempt ends without a successful call, result keeps its initial
				    // value, so the caller receives 0 and cannot tell it from a genuine count of
				    // zero.
				    return result;
				}
				catch (Exception e)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.GetMaxLeadCount(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Removes the package of a given component shape.
		/// </summary>
		public void RemovePackage(IReserveType reserveType)
		{
			using (new Log4NetRuntimeContextScope("RemovePackage_Long"))
			{
				try
				{
		
					// The reserve type goes into a plain object cast to ObjectBase to read its
					// OID_Long. A null argument or an implementation that is not an ObjectBase
					// throws here, before any transaction is opened, and the exception is logged
					// and rethrown below.
					long objectParameter_Long = (long)((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(object)reserveType).OID_Long;
        			// The removal runs inside a transaction on this proxy's session, and the retry
        			// loop inside it is serialized on LockObject, as in GetMaxLeadCount.
        			using (TransactionScope thisTransaction = new TransactionScope(SessionInstance))
					{
					    int loopCounter = 0;
                        lock (LockObject) 
                        for (loopCounter = 0; loopCounter < SessionInstance.MaxNumberOfRetryAttempts; )
					    {
					        try
					        {
					            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
					            {
					                // The server receives both OIDs: this shape's own and the
					                // reserve type's. The proxy's local fields are not changed
					                // here, so local state follows only through the notification
					                // handlers.
					                GetChannel().RemovePackage_Long(OID_Long, objectParameter_Long);
					                
                                    SessionInstance.IsServiceAlive = true;
                                    break; //logical End of Do loop
					            }
					            else
					            {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
					            }
					        }
					        catch (System.ServiceModel.CommunicationException e)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref loopCounter, e, SessionInstance);
					        }
					        catch (System.Net.Sockets.SocketException e)
					        {
                                ReliableChannelHelper.HandleCommunicationError(ref loopCounter, e, SessionInstance);
					        }
					    }

					    // Commit is reached even when no attempt succeeded, because running out of
					    // attempts does not throw in this method.
					    thisTransaction.Commit();
					}

		
        			// The hook receives the original reserveType argument after the transaction
        			// has closed. It does not run if an exception escaped earlier.
        			OnRemovePackageBusinessRuleCheck(reserveType);
				}
				catch (Exception e)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.RemovePackage(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// The channel is looked up on every call and not cached in a field, so each retry and each
		/// GetProxy call goes through SessionManager for the current SessionInstance.
		/// </summary>
		IComponentShape GetChannel()
		{
			return SessionManager.GetChannel<IComponentShape>("IComponentShape", SessionInstance);
		}

		/// <summary>
		/// Gets the channel to create the backend remoting object.
		/// </summary>
		/// <returns>Channel as IComponentShape</returns>
		object IProxy.GetProxy()
		{
			// The explicit IProxy implementation exposes the same channel GetChannel returns, so
			// IProxy callers reach the same IComponentShape endpoint as the methods above.
			return GetChannel();
		}
	#endregion
	
	#region Notification handler methods

		/// <summary>
		/// Local object create notifications.
		/// </summary>
		/// <param name="notificationCreate">Notification create</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id on the notification chooses the target field. Single-valued
			// fields are filled only when they are empty, collection fields forward the
			// notification to their own handler, and unknown ids go to the custom hook.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.ComponentShape_m_spDIPF:
        			// An existing sub-object is replaced only when it is missing or has OID 0. A
        			// field holding, for example, OID 42 keeps its object, and the notification is
        			// ignored for it.
        			if (_fieldDIPF == null || _fieldDIPF.OID_Long == 0)
        			{
        				_fieldDIPF = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DIPF>(
        					SessionInstance, notificationCreate, this);
        				break;
        			}
        			break;
				// The collection field is dereferenced without a null check, so it must already
				// exist before any create notification arrives.
				case AssociationId.ComponentShape_m_spReserveTypes:
					_fieldReserveTypes.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ComponentShape_m_spNozzleCameraRel:
        			if (_fieldNozzleCameraRel == null || _fieldNozzleCameraRel.OID_Long == 0)
        			{
        				_fieldNozzleCameraRel = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.NozzleCameraRel>(
        					SessionInstance, notificationCreate, this);
        				break;
        			}
        			break;
				case AssociationId.ComponentShape_m_spMTCAccel:
        			if (_fieldMTCAccel == null || _fieldMTCAccel.OID_Long == 0)
        			{
        				_fieldMTCAccel = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.MTCAcceleration>(
        					SessionInstance, notificationCreate, this);
        				break;
        			}
        			break;
				case AssociationId.ComponentShape_m_spDipHandlingInfo:
        			if (_fieldDipHandlingInfo == null || _fieldDipHandlingInfo.OID_Long == 0)
        			{
        				_fieldDipHandlingInfo = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.DipHandlingInfo>(
        					SessionInstance, notificationCreate, this);
        				break;
        			}
        			break;
				case AssociationId.ComponentShape_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ComponentShape_m_spGlueHandlingInfo:
        			if (_fieldGlueHandlingInfo == null || _fieldGlueHandlingInfo.OID_Long == 0)
        			{
        				_fieldGlueHandlingInfo = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.GlueHandlingInfo>(
        					SessionInstance, notificationCreate, this);
        				break;
        			}
        			break;
				case AssociationId.ComponentShape_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ComponentShape_m_spFiducialOnTop:
        			if (_fieldFiducialOnTop == null || _fieldFiducialOnTop.OID_Long == 0)
        			{
        				_fieldFiducialOnTop = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialOnComponent>(
        					SessionInstance, notificationCreate, this);
        				break;
        			}
        			break;
				case AssociationId.ComponentShape_m_spAlternativePlacementProcessParameters:
					_fieldAlternativePlacementProcessParameters.ProcessCreateNotification(notificationCreate);
					break;
				// Any association id not listed above, including those of fields handled only on
				// delete, goes to the custom hook.
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Local object delete notifications.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">Oid of deleted object</param>
		/// <returns>True, if deleted</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Fields are tested in a fixed order and the first one whose OID matches wins, so at
			// most one field is cleared per notification and true stops the search.
			if (_fieldDIPF != null && ((IObject)_fieldDIPF).OID_Long == nDeleteSubObjectOid)
			{
        		if (ServerParentNamed != null)
        		{
        			ServerParentNamed.RemoveSubObject(_fieldDIPF);
        		}
        		_fieldDIPF = null;
				return true;
			}
			
			// The collection decides on its own whether it held the OID. A false result lets the
			// search continue with the next field.
			if(_fieldReserveTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				 return true;
			}
			
			if (_fieldNozzleCameraRel != null && ((IObject)_fieldNozzleCameraRel).OID_Long == nDeleteSubObjectOid)
			{
        		if (ServerParentNamed != null)
        		{
        			ServerParentNamed.RemoveSubObject(_fieldNozzleCameraRel);
        		}
        		_fieldNozzleCameraRel = null;
				return true;
			}
			
			if (_fieldMTCAccel != null && ((IObject)_fieldMTCAccel).OID_Long == nDeleteSubObjectOid)
			{
        		if (ServerParentNamed != null)
        		{
        			ServerParentNamed.RemoveSubObject(_fieldMTCAccel);
        		}
        		_fieldMTCAccel = null;
				return true;
			}
			
			if (_fieldDipHandlingInfo != null && ((IObject)_fieldDipHandlingInfo).OID_Long == nDeleteSubObjectOid)
			{
        		if (ServerParentNamed != null)
        		{
        			ServerParentNamed.RemoveSubObject(_fieldDipHandlingInfo);
        		}
        		_fieldDipHandlingInfo = null;
				return true;
			}
			
			// Default reserve type and default feeder type are cleared here on delete, but no
			// create case above ever sets them.
			if (_fieldDefaultReserveType != null && _fieldDefaultReserveType.OID_Long == nDeleteSubObjectOid)
			{
        		if (ServerParentNamed != null)
        		{
        			ServerParentNamed.RemoveSubObject(_fieldDefaultReserveType);
        		}
        		_fieldDefaultReserveType = null;
				return true;
			}
			
			if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				 return true;
			}
			
			if (_fieldGlueHandlingInfo != null && ((IObject)_fieldGlueHandlingInfo).OID_Long == nDeleteSubObjectOid)
			{
        		if (ServerParentNamed != null)
        		{
        			ServerParentNamed.RemoveSubObject(_fieldGlueHandlingInfo);
        		}
        		_fieldGlueHandlingInfo = null;
				return true;
			}
			
			if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				 return true;
			}
			
			if (_fieldFiducialOnTop != null && ((IObject)_fieldFiducialOnTop).OID_Long == nDeleteSubObjectOid)
			{
        		if (ServerParentNamed != null)
        		{
        			ServerParentNamed.RemoveSubObject(_fieldFiducialOnTop);
        		}
        		_fieldFiducialOnTop = null;
				return true;
			}
			
			if(_fieldAlternativePlacementProcessParameters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				 return true;
			}
			
			// As with the other single-valued fields, the sub-object is removed from
			// ServerParentNamed when a parent exists, and the field is set to null so later
			// lookups see it as absent.
			if (_fieldDefaultFeederType != null && ((IObject)_fieldDefaultFeederType).OID_Long == nDeleteSubObjectOid)
			{
        		if (ServerParentNamed != null)
        		{
        			ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
        		}
        		_fieldDefaultFeederType = null;
				return true;
			}
			
			// When no field matches the OID, the custom hook's result becomes the return value, so
			// false means this shape did not hold the deleted sub-object.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}


	#endregion
	
   }
}
