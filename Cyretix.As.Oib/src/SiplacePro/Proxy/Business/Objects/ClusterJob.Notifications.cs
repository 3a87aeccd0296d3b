/*
 * Implements part of the ClusterJob proxy: properties that read and write values through a remote
 * service channel, handlers that apply server notifications to local state, and logging wrappers
 * for object lookup and child enumeration. Each property setter opens a TransactionScope, takes
 * LockObject, and retries the channel call until it succeeds or the shared exception counter
 * reaches SessionInstance.MaxNumberOfRetryAttempts. After a successful write the setter updates
 * the local id, records the old value with RollbackManager, and then caches the new value. Create,
 * delete and update notifications from the server are routed by association or property id to the
 * matching collection or field, and unknown ids go to the OnCustom hooks.
 */
using System;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Logging = Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Cluster Job
    /// </summary>
    public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject, IProxy
    {
		#region Properties
		/// <summary>
		/// The FeederInvetory for the Cluster Job
		/// </summary>
		[Documentation("The FeederInvetory for the Cluster Job")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		public Objects.Inventory Inventory
		{
			// The getter resolves the reference lazily. The coupler id is kept apart from the
			// cached instance, and the instance is fetched through ObjectInstanceHelper only when
			// the cache is null and the id reports IsLoaded. Otherwise the cached value, or null,
			// is returned. Any exception is logged and rethrown unchanged.
			get
			{
				try
				{
					if (_fieldInventory == null && _fieldInventoryId.IsLoaded)
					{
						_fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Objects.Inventory>(SessionInstance, _fieldInventoryId);
					}
					return _fieldInventory;
				}
				catch (Exception ex)
				{
					Logging.Logger.DoLog(
						"ClusterJob:ProxyBiz.Inventory Inventory: Got exception!",
						Logging.Logger.LogLevel.Error,
						ex);
					throw;
				}
			}
			set
			{
                // Returns early, with no server call, when the cached object equals the new value,
                // or when no id is loaded and null is assigned, meaning the reference is already
                // empty.
                if ((_fieldInventory != null && _fieldInventory.Equals(value)) ||
                    (!_fieldInventoryId.IsLoaded && value == null))
				{
					return;
				}

				// The session check runs before the transaction is created, so a value it rejects
				// never opens a TransactionScope.
				ValidateObjectSessionInstances(value);
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					// The counter is passed by ref to the ReliableChannelHelper methods, which are
					// the only code in the loop that can change it. The loop therefore ends either
					// by break after a successful call or when those helpers push the counter to
					// MaxNumberOfRetryAttempts.
					int nExceptionCounter = 0;
					// Holding LockObject across the whole retry loop keeps the channel write, the
					// id, the rollback record and the cached field changing together for this
					// object.
					lock (LockObject)
					{
						while (nExceptionCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked dead and the session is not
								// initializing, no write is tried. ForceCheckAlive updates the
								// counter, and continue re-tests the loop condition, so repeated
								// failed checks can end the loop.
								if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,
										ref nExceptionCounter);
									continue;
								}
								if (value != null)
								{
									// The server write comes first. If it throws, the id, the
									// rollback record and the cache are all left untouched, so the
									// next attempt starts from the same local state.
									GetChannel().set_InventoryRef_Long(OID_Long,
										value.OID_Long);
									_fieldInventoryId.SetOID(value.OID_Long, SessionInstance);
									// RollbackManager receives the previous cached object, which
									// may be null, before it is overwritten. The entry is keyed by
									// the property id and this object.
									RollbackManager.Set(_fieldInventory, PropertyId.ClusterJob_InventoryRef, this);
									_fieldInventory = value;
								}
								else
								{
									// Clearing the reference calls set_Inventory_Long with null
									// instead of the Ref call, and resets the local id to OID 0.
									GetChannel().set_Inventory_Long(OID_Long,
										null);
									_fieldInventoryId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldInventory, PropertyId.ClusterJob_InventoryRef, this);
									_fieldInventory = null;
								}
								// Marking the service alive after a success lets later loops skip
								// the alive check.
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								// Communication and socket errors are passed to
								// HandleCommunicationError with the counter, and then the loop
								// tries again. Any other exception is logged and rethrown, which
								// skips Commit.
								ReliableChannelHelper.HandleCommunicationError(ref nExceptionCounter,
									ex,
									SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nExceptionCounter,
									ex,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog(
									"ClusterJob:ProxyBiz.Inventory Inventory: Got exception!",
									Logging.Logger.LogLevel.Error,
									ex);
								throw;
							}
						}
					}

					transaction.Commit();
				}
			}
		}
		/// <summary>
		/// Restriction object containing all the Restricition rules.
		/// </summary>
		[Documentation("Restriction object containing all the Restricition rules.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		public Objects.OptRestrictions Restriction
		{
			// Uses the same lazy pattern as Inventory: the OptRestrictions instance is fetched
			// only when nothing is cached and the restriction id is loaded.
			get
			{
				try
				{
					if (_fieldRestriction == null && _fieldRestrictionId.IsLoaded)
					{
						_fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Objects.OptRestrictions>(SessionInstance, _fieldRestrictionId);
					}
					return _fieldRestriction;
				}
				catch (Exception ex)
				{
					Logging.Logger.DoLog(
						"ClusterJob:ProxyBiz.OptRestrictions Restriction: Got exception!",
						Logging.Logger.LogLevel.Error,
						ex);
					throw;
				}
			}
			set
			{
                // Skips the server call when the same object is assigned again, or when null is
                // assigned while no restriction id is loaded.
                if ((_fieldRestriction != null && _fieldRestriction.Equals(value)) ||
                    (!_fieldRestrictionId.IsLoaded && value == null))
				{
					return;
				}

				ValidateObjectSessionInstances(value);
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int nExceptionCounter = 0;
					lock (LockObject)
					{
						while (nExceptionCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,
										ref nExceptionCounter);
									continue;
								}
								if (value != null)
								{
									// Mirrors the Inventory setter. The call order is channel
									// write, then SetOID, then RollbackManager with the old
									// object, then the cache, so a failed call changes nothing
									// locally.
									GetChannel().set_RestrictionRef_Long(OID_Long,
										value.OID_Long);
									_fieldRestrictionId.SetOID(value.OID_Long, SessionInstance);
									RollbackManager.Set(_fieldRestriction, PropertyId.ClusterJob_RestrictionRef, this);
									_fieldRestriction = value;
								}
								else
								{
									// Clearing goes through set_Restriction_Long with null, and
									// the restriction id is set to OID 0.
									GetChannel().set_Restriction_Long(OID_Long,
										null);
									_fieldRestrictionId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldRestriction, PropertyId.ClusterJob_RestrictionRef, this);
									_fieldRestriction = null;
								}
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nExceptionCounter,
									ex,
									SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nExceptionCounter,
									ex,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog(
									"ClusterJob:ProxyBiz.OptRestrictions Restriction: Got exception!",
									Logging.Logger.LogLevel.Error,
									ex);
								throw;
							}
						}
					}

					transaction.Commit();
				}
			}
		}
		/// <summary>
		/// Comments
		/// </summary>
		[Documentation("Comments")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Architecture.Collections.DictionaryProxy<int, string> Comments
		{
			// The property has no setter. Entries change only through the collection itself or
			// through notifications that ProcessCreateNotification and
			// ProcessDeleteSubObjectNotification route to _fieldComments.
			get
			{
				return _fieldComments;
			}
		}
		/// <summary>
		/// Controls the Split Table Mode of the optimizer.
		/// </summary>
		[Documentation("Controls the Split Table Mode of the optimizer.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(Types.SplitTableMode.IgnoreSplitLevel)]
		public Types.SplitTableMode SplitTableModeSetting
		{
			get
			{
				return _fieldSplitTableModeSetting;
			}
			set
			{
				// Assigning the current enum value ends here without opening a transaction or
				// calling the server.
				if (_fieldSplitTableModeSetting.Equals(value))
				{
					return;
				}
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int nExceptionCounter = 0;
					lock (LockObject)
					{
						while (nExceptionCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,
										ref nExceptionCounter);
									continue;
								}
								// The enum crosses the channel as its underlying int value. For
								// example, a member whose underlying value is 2 is sent as 2.
								GetChannel().set_SplitTableModeSetting_Int_Long(OID_Long,
									(int)value);
								// The old enum value is handed to RollbackManager before the field
								// takes the new value.
								RollbackManager.Set(_fieldSplitTableModeSetting, PropertyId.ClusterJob_SplitTableModeSetting, this);
								_fieldSplitTableModeSetting = value;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nExceptionCounter,
									ex,
									SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nExceptionCounter,
									ex,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog(
									"ClusterJob:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!",
									Logging.Logger.LogLevel.Error,
									ex);
								throw;
							}
						}
					}

					transaction.Commit();
				}
			}
		}
		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				// Read-only like Comments. The list proxy is filled and trimmed by the
				// notification handlers below.
				return _fieldExternalLinks;
			}
		}
		/// <summary>
		/// The Initial Setup's Line
		/// </summary>
		[Documentation("The Initial Setup's Line")]
		[Model(false)]
		public Objects.Line InitialLine
		{
			// Nothing is cached. Each read makes a fresh channel call under LockObject with the
			// same retry rules as the setters. When SessionInstance is null, no call is made and
			// null is returned.
			get
			{
				Objects.Line _dummyReturnValue = null;
				Contracts.Data.Business.Objects.Line nObject = null;
				int nExceptionCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nExceptionCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,
										ref nExceptionCounter);
									continue;
								}
								// The call returns a data contract object, not a proxy. It is
								// converted only after the lock is released.
								nObject = GetChannel().get_InitialLineNi_Long(OID_Long);
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nExceptionCounter,
									ex,
									SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nExceptionCounter,
									ex,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog(
									"ClusterJob:ProxyBiz.Line InitialLine: Got exception!",
									Logging.Logger.LogLevel.Error,
									ex);
								throw;
							}
						}
					}
				}
				// A null reply, an empty session, or a loop that ended without a successful call
				// all give null. Otherwise ObjectInstanceHelper maps the contract to a Line proxy
				// for this session.
				if (nObject != null)
				{
					_dummyReturnValue = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Line, Objects.Line>(SessionInstance, nObject);
				}				
				
				return _dummyReturnValue;
			}
		}
		#endregion

		#region Property Activities

		/// <summary>
		/// Every call asks SessionManager for the channel under the key "IClusterJob" for this
		/// session. Each retry attempt therefore looks the channel up again instead of keeping one
		/// from a failed attempt.
		/// </summary>
		private Contracts.Service.Business.Objects.IClusterJob GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IClusterJob>
						("IClusterJob", SessionInstance);
		}
		/// <summary>
		/// The explicit IProxy implementation hands out the same channel object that GetChannel
		/// returns.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Notification Handling

		/// <summary>
		/// The AID_Int of the notification picks the target. Collection associations forward to
		/// their collection proxies, the key-data association sets a single field, and any unlisted
		/// id goes to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.ClusterJob_m_spJobs:
					_fieldJobs.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ClusterJob_m_spCompMaxSetupCounts:
					_fieldCompMaxSetupCounts.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ClusterJob_m_spXMLClusterParams:
					_fieldXMLClusterParams.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ClusterJob_m_spXMLClusterKeyData:
					// Key data is a single object, not a collection. A StreamWrapper is created
					// only when the field is null or holds OID 0, so a create notification for an
					// already-set, non-zero object is ignored.
					if (_fieldXMLClusterKeyData == null || _fieldXMLClusterKeyData.OID_Long == 0)
					{
						_fieldXMLClusterKeyData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Objects.StreamWrapper>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.ClusterJob_m_spClusterRecipes:
					_fieldClusterRecipes.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ClusterJob_m_spRecipesInAllClusters:
					_fieldRecipesInAllClusters.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ClusterJob_m_spRecipesInclusive:
					_fieldRecipesInclusive.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ClusterJob_m_spRecipesExclusive:
					_fieldRecipesExclusive.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ClusterJob_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ClusterJob_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Child containers are asked in a fixed order, and the first one that claims the OID ends
		/// the search with true. When none does, the custom hook decides the result.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldJobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldCompMaxSetupCounts.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldXMLClusterParams.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			// The single key-data object is matched by OID. It is removed from ServerParentNamed
			// when a parent exists, and the field is always cleared.
			if (_fieldXMLClusterKeyData != null && 
				_fieldXMLClusterKeyData.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldXMLClusterKeyData);
				}
				_fieldXMLClusterKeyData = null;
				return true;
			}
			if (_fieldClusterRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldRecipesInAllClusters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldRecipesInclusive.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldRecipesExclusive.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Packets are applied one by one in their given order, each carrying its own version to
		/// the SetVersionAndUpdate helpers. Reference properties pass both the cached object and
		/// its id holder, with NewValue taken as the new OID.
		/// </summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packetData in notificationUpdate.Packets)
			{
				int version = packetData.Version;
				switch ((PropertyId)packetData.PropertyId_Int)
				{
					case PropertyId.ClusterJob_SetupRefRef:
						// Unboxing needs NewValue to hold exactly a boxed long. A boxed int in a
						// reference packet would throw InvalidCastException and stop the remaining
						// packets.
						SetVersionAndUpdateReference(PropertyId.ClusterJob_SetupRefRef, version, ref _fieldSetupRef, _fieldSetupRefId, (long)packetData.NewValue);
						break;
					case PropertyId.ClusterJob_OptimizerId:
						SetVersionAndUpdate(PropertyId.ClusterJob_OptimizerId, version, ref _fieldOptimizerId, (string)packetData.NewValue);
						break;
					case PropertyId.ClusterJob_XMLClusterKeyData:
						// Unlike the other cases, this one replaces the key-data field with a
						// StreamWrapper taken straight from the packet, not with an OID.
						SetVersionAndUpdate(PropertyId.ClusterJob_XMLClusterKeyData, version, ref _fieldXMLClusterKeyData, (Objects.StreamWrapper)packetData.NewValue);
						break;
					case PropertyId.ClusterJob_JobFolder:
						SetVersionAndUpdateReference(PropertyId.ClusterJob_JobFolder, version, ref _fieldJobFolder, _fieldJobFolderId, (long)packetData.NewValue);
						break;
					case PropertyId.ClusterJob_RecipeFolder:
						SetVersionAndUpdateReference(PropertyId.ClusterJob_RecipeFolder, version, ref _fieldRecipeFolder, _fieldRecipeFolderId, (long)packetData.NewValue);
						break;
					case PropertyId.ClusterJob_SetupFolder:
						SetVersionAndUpdateReference(PropertyId.ClusterJob_SetupFolder, version, ref _fieldSetupFolder, _fieldSetupFolderId, (long)packetData.NewValue);
						break;
					case PropertyId.ClusterJob_TableFolder:
						SetVersionAndUpdateReference(PropertyId.ClusterJob_TableFolder, version, ref _fieldTableFolder, _fieldTableFolderId, (long)packetData.NewValue);
						break;
					case PropertyId.ClusterJob_InventoryRef:
						SetVersionAndUpdateReference(PropertyId.ClusterJob_InventoryRef, version, ref _fieldInventory, _fieldInventoryId, (long)packetData.NewValue);
						break;
					case PropertyId.ClusterJob_RestrictionRef:
						SetVersionAndUpdateReference(PropertyId.ClusterJob_RestrictionRef, version, ref _fieldRestriction, _fieldRestrictionId, (long)packetData.NewValue);
						break;
					case PropertyId.ClusterJob_SplitTableModeSetting:
						// The packet value is cast directly to the SplitTableMode enum.
						SetVersionAndUpdate(PropertyId.ClusterJob_SplitTableModeSetting, version, ref _fieldSplitTableModeSetting, (Business.Types.SplitTableMode)packetData.NewValue);
						break;
					default:
						// Property ids not listed here are passed to the custom hook packet by
						// packet, so the remaining packets are still processed.
						OnCustomProcessUpdateNotification(packetData);
						break;
				}
			}
		}
		#endregion

        #region Finding an object
        /// <summary>
        /// Finds a child object in the sub tree or this object
        /// </summary>
        /// <param name="nOid">Oid</param>
        /// <returns>Found object if any, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// The int OID is widened to long and sent to the long overload. For example, 42
			// becomes 42L, so both overloads log and search the same way.
			return this.FindObject((long)nOid);
		}

		/// <summary>
		/// Finds a child object in the sub tree or this object
		/// </summary>
		/// <param name="nOid">Oid</param>
		/// <returns>Found object if any, otherwise null</returns>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Architecture.Interfaces.IObject _dummyReturnValue = null;

            // The start message is written only at debug level. The finally block writes its
            // result message on every call.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {                
                // The search itself is done by InternalFindObject. This wrapper adds only logging
                // and rethrowing.
                _dummyReturnValue = InternalFindObject(nOid);
                return _dummyReturnValue;
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog(
                    "ClusterJob.FindObject(): Got exception!",
                    Logging.Logger.LogLevel.Error,
                    ex);
                throw;
            }
            finally
            {
                // When InternalFindObject throws, _dummyReturnValue is still null, so the finally
                // block logs "did not find" before the exception moves on.
                if (_dummyReturnValue != null)
                {
                    Logging.Logger.DoLog(
                        "{2}.FindObject({0}) found object type: {1}",
                        nOid, _dummyReturnValue.GetType().Name, ToString());
                }
                else
                {
                    Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// Finds a child object in the sub tree or this object
        /// </summary>
        /// <param name="nOid">Oid</param>
        /// <returns>Found object if any, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// The int overload widens its argument and calls the long version, as FindObject does.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds a child object in the sub tree or this object
		/// </summary>
		/// <param name="nOid">Oid</param>
		/// <returns>Found object if any, otherwise null</returns>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Architecture.Interfaces.IObject _dummyReturnValue = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {                
                // The deep search is done by InternalFindObjectDeep. Exceptions are logged under
                // the FindObjectDeep name and rethrown.
                _dummyReturnValue = InternalFindObjectDeep(nOid);
                return _dummyReturnValue;
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog(
                    "ClusterJob.FindObjectDeep(): Got exception!",
                    Logging.Logger.LogLevel.Error,
                    ex);
                throw;
            }
            finally
            {
                // As in FindObject, a thrown exception leaves the result null, so the "did not
                // find" line is also written in that case.
                if (_dummyReturnValue != null)
                {
                    Logging.Logger.DoLog(
                        "{2}.FindObjectDeep({0}) found object type: {1}",
                        nOid, _dummyReturnValue.GetType().Name, ToString());
                }
                else
                {
                    Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }
        #endregion
        #region GetChildServerObjects
        /// <summary>
        /// Adds all child server objects of this server object to the given dictionary.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only loaded child server objects of this object are returned.</param>
        /// <param name="nHierarchyLevel">All objects up to and including the given hierarchy level are added to the dictionary.</param>
        /// <param name="dictServerObjects">All found objects are added to this dictionary.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block because the finally block reads
            // dictServerObjects.Count, which would fail on a null dictionary.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {                
                // InternalGetChildServerObjects adds entries into the caller's dictionary in
                // place, using the hierarchy level and the loaded-only flag as given.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog(
                    "ClusterJob.GetChildServerObjects(): Got exception!",
                    Logging.Logger.LogLevel.Error,
                    ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, not the number added by this
                // call. For example, a dictionary that held 3 entries and gained 2 is logged as 5.
                Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    ToString(),
                    dictServerObjects.Count);
            }
        }
        #endregion
    }
}
