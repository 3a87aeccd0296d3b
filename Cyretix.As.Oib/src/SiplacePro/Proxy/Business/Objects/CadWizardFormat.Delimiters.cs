/*
 * Exposes the delimiter settings of a CadWizardFormat server object as properties that read and
 * write their values through a remote service channel, and routes sub-object create and delete
 * notifications to the object's child collections. Every accessor follows the same pattern: it
 * takes LockObject, then loops, either probing the service through ReliableChannelHelper while the
 * session is marked dead or calling the channel with OID_Long. Setters also wrap the loop in a
 * TransactionScope and commit it once the loop ends without an exception. The channel is looked up
 * through SessionManager for the current SessionInstance. Notifications are dispatched by
 * association id or tried against each child collection in turn.
 */
using System;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	public sealed partial class CadWizardFormat : ServerObjectBase, IProxy, IDeserializationCallback, IUndo {
		
		#region ChildOIDs extension

		#endregion

		#region Getters and Setters
		#region public bool SpaceDelimiter
	/// <summary>
	/// Documentation for property CadWizardFormat.SpaceDelimiter
	/// represents control Separator options and data type Boolean which is used for fields containing more than one value
	/// </summary>
			[Model(false)]	public bool SpaceDelimiter { 
			// With no SessionInstance the getter returns false without touching the server, and
			// the setter below has no such check.
			get {
				// If the retry budget runs out without a successful call, this default (false) is
				// what the caller gets, with no exception raised.
				var __ret = default(bool);
				var retryCount = 0;
				if(SessionInstance != null) {
					// The lock is held across the whole retry loop, including liveness probes, so
					// a second accessor on this object waits until every attempt of the first has
					// finished.
					lock(LockObject){
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
							// Each pass either probes the service or makes the call; only
							// ReliableChannelHelper advances retryCount, so the loop ends on success,
							// when the helper has used up the MaxNumberOfRetryAttempts budget, or
							// on a rethrown exception.
							try {
								// While the service is marked dead and the session is not
								// initializing, the pass probes liveness instead of calling the
								// server, and the probe may consume an attempt through retryCount.
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else {
									// GetChannel is called on every attempt rather than once
									// before the loop, so each retry asks SessionManager for the
									// channel again.
									__ret = GetChannel().get_SpaceDelimiter_Long(OID_Long);

									// Marking the session alive after a successful call means the
									// next accessor on any object of this session skips the probe
									// branch and calls the server directly.
									SessionInstance.IsServiceAlive = true;
									break;	// success => return;
								}								
							} catch (CommunicationException excep) {
								// Communication and socket errors are not rethrown here; the
								// helper receives retryCount by reference and decides whether the
								// loop tries again.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (SocketException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (Exception ex) {
								// Any other exception is logged with the property name and type,
								// then rethrown unchanged, which ends the loop and releases the
								// lock.
								Logger.DoLog("CadWizardFormat:" + "bool" + " SpaceDelimiter: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
								throw;
							}
						}
					}
				}
				return __ret;
			}
			// Same retry loop as the getter, but it reads SessionInstance directly without a null
			// check before the loop.
			set {				
				// Everything inside this using block belongs to one scope for this session; an
				// exception thrown from the loop leaves the block before Commit is reached.
				using (var scope = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock(LockObject){
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else {
									// Sends the new value for the object identified by OID_Long;
									// nothing is read back, so the getter must be called again to
									// see the stored value.
									GetChannel().set_SpaceDelimiter_Long(OID_Long, value);

									SessionInstance.IsServiceAlive = true;
									
									break;	// success => return;
								}								
							} catch (CommunicationException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (SocketException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:" + "bool" + " SpaceDelimiter: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
								throw;
							}
						}
					}
					// Commit is reached whenever the while loop exits without an exception,
					// whether by the break after a successful call or because retryCount reached
					// MaxNumberOfRetryAttempts.
					scope.Commit();
				}
			}
		}
		#endregion
		#region public bool SemiColonDelimiter
	/// <summary>
	/// Documentation for property CadWizardFormat.SemiColonDelimiter
	/// represents control Separator options and data type Boolean which is used for fields containing more than one value
	/// </summary>
			[Model(false)]	public bool SemiColonDelimiter { 
			// Same pattern as SpaceDelimiter: returns false with no session or when the retry
			// budget runs out without a successful call.
			get {
				var __ret = default(bool);
				var retryCount = 0;
				if(SessionInstance != null) {
					lock(LockObject){
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else {
									// The value comes from the service's SemiColonDelimiter getter
									// for this OID_Long.
									__ret = GetChannel().get_SemiColonDelimiter_Long(OID_Long);

									SessionInstance.IsServiceAlive = true;
									break;	// success => return;
								}								
							} catch (CommunicationException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (SocketException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:" + "bool" + " SemiColonDelimiter: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
								throw;
							}
						}
					}
				}
				return __ret;
			}
			// Writes through the retry loop inside a TransactionScope, exactly as the
			// SpaceDelimiter setter does.
			set {				
				using (var scope = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock(LockObject){
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else {
									GetChannel().set_SemiColonDelimiter_Long(OID_Long, value);

									SessionInstance.IsServiceAlive = true;
									
									break;	// success => return;
								}								
							} catch (CommunicationException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (SocketException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:" + "bool" + " SemiColonDelimiter: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
								throw;
							}
						}
					}
					// Committed only if the loop finished without rethrowing.
					scope.Commit();
				}
			}
		}
		#endregion
		#region public bool CommaDelimiter
	/// <summary>
	/// Documentation for property CadWizardFormat.CommaDelimiter
	/// represents control Separator options and data type Boolean which is used for fields containing more than one value
	/// </summary>
			[Model(false)]	public bool CommaDelimiter { 
			// Returns false when there is no session or no call succeeds.
			get {
				var __ret = default(bool);
				var retryCount = 0;
				if(SessionInstance != null) {
					lock(LockObject){
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else {
									// Reads the comma flag for OID_Long from the channel.
									__ret = GetChannel().get_CommaDelimiter_Long(OID_Long);

									SessionInstance.IsServiceAlive = true;
									break;	// success => return;
								}								
							} catch (CommunicationException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (SocketException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:" + "bool" + " CommaDelimiter: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
								throw;
							}
						}
					}
				}
				return __ret;
			}
			set {				
				// A scope per write, so each flag change is committed on its own.
				using (var scope = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock(LockObject){
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else {
									// Sends the flag for OID_Long; communication errors here may
									// lead to the same value being sent again on a later attempt.
									GetChannel().set_CommaDelimiter_Long(OID_Long, value);

									SessionInstance.IsServiceAlive = true;
									
									break;	// success => return;
								}								
							} catch (CommunicationException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (SocketException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:" + "bool" + " CommaDelimiter: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion
		#region public string FieldDelimiterExt
	/// <summary>
	/// Documentation for property CadWizardFormat.FieldDelimiterExt
	/// represents control Separator options and data type String which is used for fields containing more than one value
	/// </summary>
			[Model(false)]	public string FieldDelimiterExt { 
			// FieldDelimiterExt has only a getter, so this value is read-only through the proxy.
			get {
				// For a string property the fallback is null, so callers see null both with no
				// session and after every attempt has failed.
				var __ret = default(string);
				var retryCount = 0;
				if(SessionInstance != null) {
					lock(LockObject){
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else {
									// Whatever string the service returns, including null or
									// empty, is passed to the caller as is.
									__ret = GetChannel().get_FieldDelimiterExt_Long(OID_Long);

									SessionInstance.IsServiceAlive = true;
									break;	// success => return;
								}								
							} catch (CommunicationException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (SocketException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:" + "string" + " FieldDelimiterExt: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
								throw;
							}
						}
					}
				}
				return __ret;
			}
		}
		#endregion
		#region public string OtherDelimiter
	/// <summary>
	/// Documentation for property CadWizardFormat.OtherDelimiter
	/// represents control Separator options and data type String which is used for fields containing more than one value
	/// </summary>
			[Model(false)]	public string OtherDelimiter { 
			// Returns null when there is no session or no call succeeds within the retry budget.
			get {
				var __ret = default(string);
				var retryCount = 0;
				if(SessionInstance != null) {
					lock(LockObject){
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else {
									// Reads the free-form delimiter text for OID_Long.
									__ret = GetChannel().get_OtherDelimiter_Long(OID_Long);

									SessionInstance.IsServiceAlive = true;
									break;	// success => return;
								}								
							} catch (CommunicationException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (SocketException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:" + "string" + " OtherDelimiter: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
								throw;
							}
						}
					}
				}
				return __ret;
			}
			// Writes the delimiter text through the same locked retry loop inside a
			// TransactionScope.
			set {				
				using (var scope = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock(LockObject){
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else {
									// The value is passed to the service unchanged; nothing here
									// checks it for null or length.
									GetChannel().set_OtherDelimiter_Long(OID_Long, value);

									SessionInstance.IsServiceAlive = true;
									
									break;	// success => return;
								}								
							} catch (CommunicationException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (SocketException excep) {
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, excep, SessionInstance);								
							} catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:" + "string" + " OtherDelimiter: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
								throw;
							}
						}
					}
					// Commits the scope after the loop exits without an exception.
					scope.Commit();
				}
			}
		}
		#endregion
		#endregion

		#region Services
		#region Channel
		/// <summary>
		/// Resolves the service contract for this object type under the name "ICadWizardFormat",
		/// scoped to the current SessionInstance.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICadWizardFormat GetChannel() {
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICadWizardFormat>("ICadWizardFormat", SessionInstance);
		}
		#endregion

		#region IProxy Members

		/// <summary>
		/// Explicit IProxy implementation that hands out the same channel the accessors use, typed
		/// as object.
		/// </summary>
		object IProxy.GetProxy() {
			return GetChannel();
		}
		#endregion

		#endregion

		#region Notifications
		#region ProcessCreateNotification
		/// <summary>
		/// Casts the notification's AID_Int to AssociationId and routes it to the child collection
		/// that owns that association.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
			switch ((AssociationId)notificationCreate.AID_Int)
			{
			case AssociationId.CadWizardFormat_m_spComments:
				_fieldComments.ProcessCreateNotification(notificationCreate);
				break;
			case AssociationId.CadWizardFormat_m_spExternalLinks:
				_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
				break;
			case AssociationId.CadWizardFormat_m_spIllegalChars:
				_fieldIllegalChars.ProcessCreateNotification(notificationCreate);
				break;
			case AssociationId.CadWizardFormat_m_spSystemIllegalChars:
				_fieldSystemIllegalChars.ProcessCreateNotification(notificationCreate);
				break;

			// Associations not handled by the four collections here go to the custom hook, so
			// notifications for them are not dropped.
			default:
				OnCustomProcessCreateNotification(notificationCreate);
				break;
		}
		}
		#endregion

		#region OnDeleteSubObjectNotification(long nDeleteSubObjectOid)

		/// <summary>
		/// Each child collection is asked in turn whether it holds the deleted sub-object; the
		/// first one that reports true ends the search and the method returns true.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldIllegalChars.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldSystemIllegalChars.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			// If no collection claimed the OID, the custom hook decides the result, and its return
			// value becomes this method's answer.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion

		#endregion

	}
}
