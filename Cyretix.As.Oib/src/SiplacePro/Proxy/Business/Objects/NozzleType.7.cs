/*
 * Proxy-side operations of NozzleType that forward work to a remote INozzleType service and keep
 * locally cached sub-objects in step with server notifications. Every remote call uses the same
 * retry loop, bounded by the session's MaxNumberOfRetryAttempts. If the service is flagged as down
 * and the session is not initializing, the loop runs a liveness check first. A success sets
 * IsServiceAlive and leaves the loop, and communication or socket errors go to
 * ReliableChannelHelper, which advances the attempt counter by reference. Instance methods hold
 * LockObject around the loop, and any exception is logged and rethrown.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject, IObject, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Static because no proxy exists yet for the new object. Null arguments become null OIDs.
		/// The server returns a data contract, which is turned into a session-cached proxy, and the
		/// out identity is resolved through the session's IdentityCache. After the transaction
		/// scope is closed, the business-rule hook may replace both the result and the identity.
		/// </summary>
		public static NozzleType CreateCustomNozzleType(Folder folder, NozzleType sourceNozzleType, out Identity identity, Session session)
		{
			try
			{
				// A null folder is sent as a null OID rather than raising an error here.
				long? folderOId = (folder != null) ? new long?(folder.OID_Long) : null;
				long? sourceNozzleTypeId = (sourceNozzleType != null) ? new long?(sourceNozzleType.OID_Long) : null;
				global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity2 = null;
				identity = null;
				NozzleType nozzleType = null;
				global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType oibData = null;
				using (TransactionScope transactionScope = new TransactionScope(session))
				{
					int attempts = 0;
					
					// The loop never increments attempts itself, so it only ends through a
					// successful call or through the helpers advancing the counter by reference.
					while (attempts < session.MaxNumberOfRetryAttempts)
					{
						try
						{
							// IsInitializing bypasses the liveness check, so calls made during
							// session start-up go straight to the channel.
							if (!session.IsServiceAlive && !session.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(session, ref attempts);
							}
							else
							{
								// The channel is fetched directly from SessionManager because a
								// static method has no SessionInstance.
								oibData = SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleType>("INozzleType", session).CreateCustomNozzleType_Long(folderOId, sourceNozzleTypeId, out identity2);
								// Marking the service alive lets later calls skip the liveness
								// check.
								session.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, session);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, session);
						}
					}
					// Runs even when no call succeeded, in which case identity2 is still null.
					identity = session.IdentityCache.GetOrCreateIdentityFromDataContract(identity2);
					// If the retries ran out without a successful call, oibData is null and the
					// rule check receives a null nozzleType.
					if (oibData != null)
					{
						global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType nozzleTypeToCreateOn = oibData;
						nozzleType = ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, NozzleType>(session, nozzleTypeToCreateOn);
					}
					// An exception inside the scope skips this Commit.
					transactionScope.Commit();
				}
				// The hook can change both the returned object and the identity, because identity
				// is passed by ref.
				nozzleType = OnCreateCustomNozzleTypeBusinessRuleCheck(nozzleType, folder, sourceNozzleType, ref identity);
				return nozzleType;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleType.CreateCustomNozzleType(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				// A bare throw rethrows the original exception with its stack trace after logging.
				throw;
			}
		}

		/// <summary>
		/// Asks the server to copy default values onto this nozzle type, using the OID of the given
		/// nozzle type (null is sent as null). The business-rule hook runs only after the
		/// transaction has been committed.
		/// </summary>
		public void CopyDefaults(NozzleType nozzleType)
		{
			try
			{
				long? nozzleTypeOID = (nozzleType != null) ? new long?(nozzleType.OID_Long) : null;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int attempts = 0;
					// The lock sits inside the transaction scope and is released before Commit, so
					// concurrent calls on this instance are serialized only while they talk to the
					// channel.
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								}
								else
								{
									GetChannel().CopyDefaults_Long(OID_Long, nozzleTypeOID);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
							}
						}
					}
					transactionScope.Commit();
				}
				OnCopyDefaultsBusinessRuleCheck(nozzleType);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleType.CopyDefaults(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		/// <summary>
		/// Queries the server on every call, with no local caching. If the loop ends without a
		/// successful call, the initial false is returned.
		/// </summary>
		public bool IsCustom()
		{
			try
			{
				bool returnValue = false;

				int attempts = 0;
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								returnValue = GetChannel().IsCustom_Long(OID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
						}
					}
				}
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleType.IsCustom(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		/// <summary>
		/// Gets the string from the server for this object's OID. If the loop ends without a
		/// successful call, the initial null is returned.
		/// </summary>
		public string AlternateToString()
		{
			try
			{
				string returnValue = null;

				int attempts = 0;
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								returnValue = GetChannel().AlternateToString_Long(OID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
						}
					}
				}
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleType.AlternateToString(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		/// <summary>
		/// Resolves the channel on each call, keyed by the contract name "INozzleType" and this
		/// object's session.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleType GetChannel()
		{
			return SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleType>("INozzleType", SessionInstance);
		}

		/// <summary>
		/// Exposes the raw service channel to callers that work through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		
		/// <summary>
		/// Maps a server create notification to a sub-object field by its association id.
		/// Single-valued fields are filled only when they are null or still carry OID 0, so a
		/// notification for a sub-object that is already loaded keeps the existing instance.
		/// Collection fields pass the notification on, and unknown ids go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch ((Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
			case Proxy.Types.AssociationId.NozzleType_m_spCrossSection:
				// Example: a cached cross section with OID 0 counts as not yet loaded, so it is
				// replaced by the instance the notification refers to.
				if (_fieldCrossSection == null || _fieldCrossSection.OID_Long == 0)
				{
					_fieldCrossSection = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleCrossSection>(SessionInstance, notificationCreate, (IObject)this);
				}
				break;
			case Proxy.Types.AssociationId.NozzleType_m_spComments:
				// Comments and external links are collection fields that process the notification
				// themselves.
				_fieldComments.ProcessCreateNotification(notificationCreate);
				break;
			case Proxy.Types.AssociationId.NozzleType_m_spInterferingOutline:
				if (_fieldInterferingOutline == null || _fieldInterferingOutline.OID_Long == 0)
				{
					_fieldInterferingOutline = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<RotationSymetricOutline>(SessionInstance, notificationCreate, (IObject)this);
				}
				break;
			case Proxy.Types.AssociationId.NozzleType_m_spExternalLinks:
				_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
				break;
			case Proxy.Types.AssociationId.NozzleType_m_spNozzleContaminationScan:
				if (_fieldNozzleContaminationScan == null || _fieldNozzleContaminationScan.OID_Long == 0)
				{
					_fieldNozzleContaminationScan = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleContaminationScan>(SessionInstance, notificationCreate, (IObject)this);
				}
				break;
			case Proxy.Types.AssociationId.NozzleType_m_spNozzleTipDIPF:
				if (_fieldNozzleTipDIPF == null || _fieldNozzleTipDIPF.OID_Long == 0)
				{
					_fieldNozzleTipDIPF = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleTipDIPF>(SessionInstance, notificationCreate, (IObject)this);
				}
				break;
			case Proxy.Types.AssociationId.NozzleType_m_spAdvancedSettings:
				if (_fieldAdvancedSettings == null || _fieldAdvancedSettings.OID_Long == 0)
				{
					_fieldAdvancedSettings = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AdvancedNozzleSettings>(SessionInstance, notificationCreate, (IObject)this);
				}
				break;
			default:
				OnCustomProcessCreateNotification(notificationCreate);
				break;
			}
		}

		/// <summary>
		/// Tests each sub-object in a fixed order and stops at the first match, returning true. A
		/// matching single-valued field is removed from the named server parent, if there is one,
		/// and then cleared. Example: deleting the OID of the interfering outline fails the
		/// cross-section test, Comments returns false, and then the outline branch matches. If
		/// nothing matches, the custom hook decides the result.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldCrossSection != null && _fieldCrossSection.OID_Long == nDeleteSubObjectOid)
			{
				// Without a named parent only the local reference is dropped.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldCrossSection);
				}
				_fieldCrossSection = null;
				return true;
			}
			// Collection fields report whether they held the deleted OID, which decides whether
			// the search continues.
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldInterferingOutline != null && _fieldInterferingOutline.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldInterferingOutline);
				}
				_fieldInterferingOutline = null;
				return true;
			}
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldNozzleContaminationScan != null && _fieldNozzleContaminationScan.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldNozzleContaminationScan);
				}
				_fieldNozzleContaminationScan = null;
				return true;
			}
			if (_fieldNozzleTipDIPF != null && _fieldNozzleTipDIPF.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldNozzleTipDIPF);
				}
				_fieldNozzleTipDIPF = null;
				return true;
			}
			if (_fieldAdvancedSettings != null && _fieldAdvancedSettings.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldAdvancedSettings);
				}
				_fieldAdvancedSettings = null;
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
	}
}
