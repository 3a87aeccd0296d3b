/*
 * Keeps the proxy-side ClusterJob in step with a remote ClusterJob service object. Property
 * setters call the service through a channel inside a TransactionScope and a retry loop. After a
 * successful call they record the old value with RollbackManager and then update the local field.
 * Getters mostly return cached fields, which the internal notification handlers update when the
 * server reports creates, deletes or property changes. InitialLine is the exception and asks the
 * service on every read. The public search and child-listing methods wrap Internal* counterparts
 * with logging and rethrow any exception.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Diagnostics.CodeAnalysis;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Services;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using System.ServiceModel;


	/// <summary>
	/// Class representing a Cluster Job
	/// </summary>
	public sealed partial class ClusterJob: ServerObjectBase, IReferableNamedObject, IProxy
	{
		#region Reference Properties

		/// <summary>
		/// Getter / Setter.
		/// </summary>
		/// <value>Restriction object containing all the Restricition rules.</value>
		/// <returns>Restriction object containing all the Restricition rules.</returns>
		[System.ComponentModel.DefaultValue(null)]
		[Model(true)]
		[Documentation("Restriction object containing all the Restricition rules.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[PropertyStereoType(PropertyType.Coupler)]
		public  OptRestrictions Restriction
		{
			// Resolves the Restriction object lazily and caches it in _fieldRestriction. Once it
			// is resolved, later reads return the cached object without asking the session again.
			get
			{
				try
				{
					if( _fieldRestriction == null )
					{
						// If the coupler id was never loaded, the getter resolves nothing and
						// returns null rather than failing.
						if( _fieldRestrictionId.IsLoaded)
						{
							_fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
						}
					}

					return _fieldRestriction;
				}
				catch(Exception e)
				{
					// Exceptions from resolving are logged and rethrown unchanged, so callers
					// still see the original failure.
					Logger.DoLog("ClusterJob:ProxyBiz.OptRestrictions Restriction: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			set
			{
				// Skips all work when the value is already the cached object, or when no id is
				// loaded and null is assigned. For example, assigning null to a ClusterJob that
				// never had a restriction opens no transaction and makes no service call.
				if( (_fieldRestriction != null && _fieldRestriction.Equals(value))  ||
					( _fieldRestrictionId.IsLoaded == false && value == null ) ) {
					return;
				}

				// Runs before the transaction scope is opened and before any channel call is made.
				ValidateObjectSessionInstances(value);

				using( var txScope = new TransactionScope(SessionInstance) )
				{
					// The retries counter is passed by ref to the ReliableChannelHelper methods,
					// so those calls can change how many attempts remain.
					for(int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts; ++retries)
					{
						try
						{
							// When the session has marked the service as down and is not
							// initializing, the loop asks the helper to check liveness and moves
							// to the next attempt without calling the channel.
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								continue;
							}

							if( value != null )
							{
								// The remote set comes first. If it throws, the id holder, the
								// rollback record and the cached object all stay unchanged for the
								// next attempt.
								GetChannel().set_RestrictionRef( OID, value.OID );
								_fieldRestrictionId.SetOID( value.OID, SessionInstance);
								// RollbackManager must receive the previous _fieldRestriction
								// before it is overwritten on the next line. Swapping these two
								// lines would record the new object instead of the old one.
								RollbackManager.Set( _fieldRestriction, PropertyId.ClusterJob_RestrictionRef, this );
								_fieldRestriction = value;
							}
							else
							{
								// Clearing calls a different channel method with null and resets
								// the stored OID to 0. This matches how the getter and the
								// create-notification code treat 0 or an unloaded id as meaning no
								// object.
								GetChannel().set_Restriction( OID, null );
								_fieldRestrictionId.SetOID( 0, SessionInstance);
								RollbackManager.Set( _fieldRestriction, PropertyId.ClusterJob_RestrictionRef, this );
								_fieldRestriction = null;
							}

							// A successful call marks the service alive again, so the liveness
							// check on the next attempt or next setter passes.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch( System.ServiceModel.CommunicationException ce ) {
							ReliableChannelHelper.HandleCommunicationError( ref retries, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException ce ) {
							ReliableChannelHelper.HandleCommunicationError( ref retries, ce, SessionInstance );
						}
						catch(Exception e)
						{
							Logger.DoLog("ClusterJob:ProxyBiz.OptRestrictions Restriction: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}

					// Commit runs only after the retry loop has exited.
					txScope.Commit();
				}
			}
		}
		#endregion

		/// <summary>
		/// Getter.
		/// </summary>
		/// <returns>Comments</returns>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[Documentation("Comments")]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
		public DictionaryProxy<int, string> Comments
		{
			// Returns the live dictionary proxy without a service call. Create and delete
			// notifications routed to _fieldComments keep its contents current.
			get
			{
				return _fieldComments;
			}
		}
		/// <summary>
		/// Getter / Setter.
		/// </summary>
		/// <value>Controls the Split Table Mode of the optimizer.</value>
		/// <returns>Controls the Split Table Mode of the optimizer.</returns>
		[System.ComponentModel.DefaultValue(Types.SplitTableMode.IgnoreSplitLevel)]
		[Model(true)]
		[Documentation("Controls the Split Table Mode of the optimizer.")]
		public Types.SplitTableMode SplitTableModeSetting {
			// Returns the cached enum value with no service round trip. The setter and
			// ClusterJob_SplitTableModeSetting update notifications keep it current.
			get {
				return _fieldSplitTableModeSetting;
			}
			set {
				// Assigning the current value returns at once, with no transaction, remote call or
				// rollback entry.
				if (_fieldSplitTableModeSetting.Equals(value) ) {
					return;
				}

				using( var txScope = new TransactionScope(SessionInstance) )
				{
					for(int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts; ++retries)
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								continue;
							}

							// The enum is sent to the service as its int value. The old value goes
							// to RollbackManager before the field takes the new one.
							GetChannel().set_SplitTableModeSetting_Int(OID,(int)value);
							RollbackManager.Set(_fieldSplitTableModeSetting, PropertyId.ClusterJob_SplitTableModeSetting, this);
							_fieldSplitTableModeSetting = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch( System.ServiceModel.CommunicationException ce ) {
							ReliableChannelHelper.HandleCommunicationError( ref retries, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException ce ) {
							ReliableChannelHelper.HandleCommunicationError( ref retries, ce, SessionInstance );
						}
						catch (Exception e) {
							// Non-communication failures are logged with this property's name and
							// rethrown.
							Logger.DoLog("ClusterJob:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}

					txScope.Commit();
				}
			}
		}

		/// <summary>
		/// Getter.
		/// </summary>
		/// <returns>Collection which contains references to external documents.</returns>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[Documentation("Collection which contains references to external documents.")]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				// Exposes the live list proxy, which create and delete notifications for
				// ClusterJob_m_spExternalLinks keep in sync.
				return _fieldExternalLinks;
			}
		}

		/// <summary>
		/// Getter.
		/// </summary>
		/// <returns>The Initial Setup's Line</returns>
		[Model(false)]
		[Documentation("The Initial Setup's Line")]
		public Line InitialLine
		{
			// Nothing is cached here, so every read makes a service call through the same retry
			// pattern as the setters.
			get
			{
				Line returnObject  = null;
				Contracts.Data.Business.Objects.Line tmpObject  = null;

				for(int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts; ++retries)
				{
					try
					{
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// A successful call leaves the contract-side Line in tmpObject. If every
						// attempt is used up without success, tmpObject stays null and the getter
						// returns null.
						tmpObject = GetChannel().get_InitialLineNi( OID );

						SessionInstance.IsServiceAlive = true;
						break;					}
					catch( System.ServiceModel.CommunicationException ce ) {
						ReliableChannelHelper.HandleCommunicationError( ref retries, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException ce ) {
						ReliableChannelHelper.HandleCommunicationError( ref retries, ce, SessionInstance );
					}
					catch(Exception e)
					{
						Logger.DoLog("ClusterJob:ProxyBiz.Line InitialLine: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}

				if(tmpObject != null)
				{
					// Turns the contract data object into the session's proxy Line instance.
					// Identity and creation are left to ObjectInstanceHelper.
					returnObject = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Line,Line> (SessionInstance, tmpObject);
				}

				return returnObject;
			}
		}
		/// <summary>
		/// Every remote call fetches the IClusterJob channel from SessionManager for this object's
		/// session under the key "IClusterJob". No channel reference is kept in the object.
		/// </summary>
		private Contracts.Service.Business.Objects.IClusterJob GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IClusterJob>("IClusterJob", SessionInstance);
		}

		/// <summary>
		/// The explicit IProxy implementation hands out the same channel that the property code
		/// uses.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#region Internal notification processing

		/// <summary>
		/// Processes CreateNotifications for Subobjects
		/// </summary>
		/// <param name="notificationCreate">Create Notifcation</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id arrives as an int and is cast to AssociationId. Each known
			// association passes the notification to the collection proxy that owns it.
			switch((AssociationId)notificationCreate.AID_Int)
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
					// XMLClusterKeyData is a single sub-object, not a collection. It is created
					// only when the field is null or holds OID 0, so a notification arriving after
					// the object already exists keeps the current instance.
					if(_fieldXMLClusterKeyData == null || _fieldXMLClusterKeyData.OID == 0) {
					_fieldXMLClusterKeyData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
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
					// Association ids not listed above go to the custom hook, which can handle
					// them elsewhere in the partial class.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Processes Delete-Subobject-Notification
		/// </summary>
		/// <param name="nDeleteSubObjectOid">Oid of Object to delete</param>
		internal override Boolean ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
		{
			// Offers the OID to each owner in a fixed order and stops at the first that reports
			// handling it. A later owner is never asked once an earlier one returns true.
			if( _fieldJobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) {
				return true;
			}
			if( _fieldCompMaxSetupCounts.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) {
				return true;
			}
			if( _fieldXMLClusterParams.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) {
				return true;
			}
			// The single key-data sub-object is matched by OID. It is detached from
			// ServerParentNamed when a parent exists, and the field is cleared in either case.
			if(_fieldXMLClusterKeyData != null) {
				if(_fieldXMLClusterKeyData.OID == nDeleteSubObjectOid) {
					if(ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldXMLClusterKeyData);
					}
					_fieldXMLClusterKeyData = null;
					return true;
				}
			}
			if( _fieldClusterRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) {
				return true;
			}
			if( _fieldRecipesInAllClusters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) {
				return true;
			}
			if( _fieldRecipesInclusive.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) {
				return true;
			}
			if( _fieldRecipesExclusive.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) {
				return true;
			}
			if( _fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) {
				return true;
			}
			if( _fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) {
				return true;
			}
			// If no owner here claims the OID, the custom hook decides the result, so false means
			// nobody handled the delete.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes Update-Property-Notification
		/// </summary>
		/// <param name="notificationUpdate">Update Notification</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// An update notification can carry several packets. Each one is applied on its own
			// with its own version.
			foreach(NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				var version = notificationUpdatePacket.Version;

				switch ((PropertyId) notificationUpdatePacket.PropertyId_Int) {
					case PropertyId.ClusterJob_SetupRefRef:
					 // Reference properties carry the new target's OID as an int and are updated
					 // through both the cached object field and its id holder. Plain values use
					 // SetVersionAndUpdate instead.
					 SetVersionAndUpdateReference(PropertyId.ClusterJob_SetupRefRef, version, ref _fieldSetupRef, _fieldSetupRefId, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ClusterJob_OptimizerId:
					 SetVersionAndUpdate(PropertyId.ClusterJob_OptimizerId, version, ref _fieldOptimizerId, (string)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ClusterJob_XMLClusterKeyData:
					 // The key-data packet's NewValue is cast directly to StreamWrapper. This
					 // differs from the create path, which builds the object through
					 // ObjectInstanceHelper.
					 SetVersionAndUpdate(PropertyId.ClusterJob_XMLClusterKeyData, version, ref _fieldXMLClusterKeyData, (StreamWrapper)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ClusterJob_JobFolder:
					 SetVersionAndUpdateReference(PropertyId.ClusterJob_JobFolder, version, ref _fieldJobFolder, _fieldJobFolderId, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ClusterJob_RecipeFolder:
					 SetVersionAndUpdateReference(PropertyId.ClusterJob_RecipeFolder, version, ref _fieldRecipeFolder, _fieldRecipeFolderId, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ClusterJob_SetupFolder:
					 SetVersionAndUpdateReference(PropertyId.ClusterJob_SetupFolder, version, ref _fieldSetupFolder, _fieldSetupFolderId, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ClusterJob_TableFolder:
					 SetVersionAndUpdateReference(PropertyId.ClusterJob_TableFolder, version, ref _fieldTableFolder, _fieldTableFolderId, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ClusterJob_InventoryRef:
					 SetVersionAndUpdateReference(PropertyId.ClusterJob_InventoryRef, version, ref _fieldInventory, _fieldInventoryId, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ClusterJob_RestrictionRef:
					 // Server-side changes to Restriction arrive here, not through the setter, so
					 // no channel call or rollback entry is made on this path.
					 SetVersionAndUpdateReference(PropertyId.ClusterJob_RestrictionRef, version, ref _fieldRestriction, _fieldRestrictionId, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ClusterJob_SplitTableModeSetting:
					 // The split mode arrives as a boxed value and is cast back to the enum before
					 // it is stored.
					 SetVersionAndUpdate(PropertyId.ClusterJob_SplitTableModeSetting, version, ref _fieldSplitTableModeSetting, (Types.SplitTableMode)notificationUpdatePacket.NewValue);
						break;
					default:
						// Property ids not handled in this class go to the custom update hook.
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}
		}

		#endregion

		#region Public interface implementation
		/// <summary>
		/// Searches for an Object of a given ID.
		/// </summary>
		/// 
		/// <param name="nOid">The ID to be searched for.</param>
		/// 
		/// <returns>The Object found with the corresponding ID or null if object was not found</returns>
		/// <seealso cref="FindObjectDeep"/>
		public override IObject FindObject(Int32 nOid)
		{
			// The starting message is written only when debug logging is enabled. The result
			// message in finally is written on every call.
			IObject foundObject = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
			}
			try {
				// The search itself is done by InternalFindObject; this wrapper only adds logging.
				foundObject = InternalFindObject(nOid);
			} catch (Exception e) {
				Logger.DoLog("ClusterJob.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally {
				// On an exception, foundObject is still null, so "did not find Object" is logged
				// before the exception is rethrown.
				if (foundObject != null) {
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this);
				}
				else {
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Searches for an Object of a given ID.
		/// </summary>
		/// 
		/// <param name="nOid">The ID to be searched for.</param>
		/// 
		/// <returns>The Object found with the corresponding ID or null if object was not found</returns>
		/// <seealso cref="FindObject"/>
		public override IObject FindObjectDeep(Int32 nOid)
		{
			// Same wrapper pattern as FindObject, but the search is delegated to
			// InternalFindObjectDeep.
			IObject foundObject = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
			}
			try {
				foundObject = InternalFindObjectDeep(nOid);
			} catch (Exception e) {
				Logger.DoLog("ClusterJob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally {
				if (foundObject != null) {
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this);
				}
				else {
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Returns a Dictionary with Server Objects that are children of this Object with the number of references to it
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">States weather only objects should be added that have already been loaded</param>
		/// <param name="nHierarchyLevel">States in which depth a object should be ignored in order to avoid circular references</param>
		/// <param name="dictServerObjects">Dictionary to be filled with ServerObjects</param>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			// A null dictionary is rejected before any logging. It has to be checked first because
			// the finally block reads dictServerObjects.Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
			}
			try {
				// Fills the caller's dictionary in place. bOnlyIncludeLoaded and nHierarchyLevel
				// pass through unchanged to InternalGetChildServerObjects.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch (Exception e) {
				Logger.DoLog("ClusterJob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally {
				// Logs the dictionary's count after the call, including entries the caller had
				// before and any partial fill left by an exception.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Returns a list with the child sub objects.
		/// </summary>
		/// <param name="childObjects">the list to be filled with the child sub objects</param>
		public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			// Rejects a null list. Unlike the other public wrappers, this one writes no start or
			// result log, only the error log.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try {
				InternalGetChildSubObjects(childObjects);
			} catch (Exception e) {
				Logger.DoLog("ClusterJob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Finds an server object with the corresponding ID in the hierarchy
		/// </summary>
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
			}
			try {
				// The lookup by server object id is delegated to InternalFindServerObject, with
				// the same logging as FindObject.
				foundObject = InternalFindServerObject(nServerObjectId);
			} catch (Exception e) {
				Logger.DoLog("ClusterJob.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally {
				if (foundObject != null) {
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this);
				}
				else {
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Is the given object directly or indirectly referenced in the hierarchy.
		/// </summary>
		/// <param name="nOid">Oid of the referenced object</param>
		/// <returns>Returns true if the given object is referenciated directly or indirectly in the hierarchy.</returns>
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			// Starts at false. If the internal check throws, the finally block logs false before
			// the exception is rethrown.
			Boolean foundReference = false;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
			}
			try {
				// Whether the OID is referenced directly or indirectly is decided entirely by
				// InternalIsReferencedInHierarchy.
				foundReference = InternalIsReferencedInHierarchy(nOid);
			} catch (Exception e) {
				Logger.DoLog("ClusterJob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally {
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, foundReference, this);
			}
			return foundReference;
		}
		#endregion

	}
}

#pragma warning restore 1591
