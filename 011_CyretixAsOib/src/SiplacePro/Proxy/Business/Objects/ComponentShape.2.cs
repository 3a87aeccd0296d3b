/*
 * Keeps a local copy of a component shape object that lives on a server and keeps that copy in
 * step with the server. Each constructor asks the server, through a channel, to create the object,
 * either in the session's temporary folder or in a given folder. It does this inside a transaction
 * with a retry loop and hands the returned data object to LoadData, which fills the fields in
 * OnLoadData. Update notifications and undo swaps later write to those same private fields. The
 * business rule hooks reload the object or its identity after certain changes, and deserialization
 * binds the object to a session again and restores its parents.
 */
#region Using
using System;
using System.Runtime.Serialization    ;
using System.ServiceModel             ;
using Cyretix.As.Oib.Common.Proxy.Logging ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes  ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces  ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects     ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Validators  ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Windows  ;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types           ;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces      ;
#endregion Using

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class ComponentShape : ServerObjectBase , IRestrictionObjectBase , IObject , IDeserializationCallback , IProxy , IUndo
	{
		#region Fields

                /// <summary>
                /// Starting values for the local copy. In this part of the class, OnLoadData
                /// overwrites only the force, vertical nozzle and four travel profile fields. Every
                /// other field keeps the value given here until other code sets it.
                /// </summary>
                private int _fieldTravelProfilePickupLower = 1;
        private int _fieldTravelProfilePickupRaise = 2;
        private int _fieldTravelProfilePlaceLower = 5;
        private int _fieldTravelProfilePlaceRaise = 9;
        private bool _fieldVerticalNozzle = false;
        /// <summary>
        /// Kept exactly as given. The number is stored as a plain int with no meaning defined here.
        /// </summary>
        private int _fieldHandlingInfo = 16386;
        private int _fieldComponentsPerReel = 0;
        private int _fieldBlastAirPlacement = 150;
        private int _fieldPickupWaitingTime = 0;
        private int _fieldBlastAirPutdown = 150;
        private int _fieldPlaceWaitingTime = 0;
        private PickupMode _fieldPickupMode = PickupMode.WithContact;
        private VacuumSwitchMode _fieldVACSwitchMode = VacuumSwitchMode.Vacuum;
        private double _fieldThickness = 0;
        private double _fieldThicknessTolerance = 0;
        private bool _fieldRejectFeeder = false;
        private ComponentPresenceCheckMode _fieldTestModeBeforePlacement = ComponentPresenceCheckMode.PresenceOnly;
        private PickupComponentPresenceCheckMode _fieldTestModeAfterPickup = PickupComponentPresenceCheckMode.PresenceOnly;
        private bool _fieldStopAfterPickupError = false;
        private bool _fieldDoInspection = false;
        private bool _fieldDoFaceDownRecognition = false;
        private double _fieldWeight = 0;
        private double _fieldVacuumLeackage = 0;
        private bool _fieldSuppressLimitCheck = false;
        private VisionSystemType _fieldVisionCompatibility = VisionSystemType.SiplaceVision;
        private SpecialPlacementProcess _fieldSpecialPlacementProcess = SpecialPlacementProcess.Standard;
        private double _fieldCoplanarityTolerance = 0;
        private bool _fieldDoNotReject3DCoplanarity = false;
        private double _fieldCustomMass = 0;
        private bool _fieldUseCustomMassDefinition = false;
        private bool _fieldCheckColinearity = false;
        private bool _fieldCheckLeadLength = false;
        private bool _fieldCheckLeadWidth = false;
        private int _fieldPitch = 0;
        private double _fieldCreepDistanceZ = 0;
        private bool _fieldCheckForUprightPickedComponents = false;
        private PrecisionClass _fieldRequiredPrecisionClass = PrecisionClass.Undefined;
        private Orientation90Degrees _fieldNozzleOrientation = Orientation90Degrees.Value0;
        private double _fieldCompressionDistance = 0;
        private bool _fieldRequiresPin1Check = false;
        private double _fieldOffsetBarcodeFiducialX = 0;
        private double _fieldOffsetBarcodeFiducialY = 0;
        /// <summary>
        /// Readonly, so the Coupler instance is fixed for the life of the object. Only its contents
        /// can change.
        /// </summary>
        private readonly Coupler _fieldBarcodeFiducialTypeId = new Coupler();
        private double _fieldBarcodeFiducialAngle = 0;
        private StandardDeviationClass _fieldPlacementAccuracyStandardDeviation = StandardDeviationClass.Sigma_3;
        private int _fieldPlacementAccuracy = 25;
        private bool _fieldEnableOddShapedHandling = false;
        private bool _fieldCheckBoardLockSnapIn = false;
        private double _fieldSnapInCheckZThreshold = 0.5;
        private double _fieldTouchlessPlacementZDistance = 0.05;
        private PlacementForceSetting _fieldPlacementForceSetting = PlacementForceSetting.Standard;
        private PickupForceSetting _fieldPickupForceSetting = PickupForceSetting.Standard;
        /// <summary>
        /// Pickup force and placement force both start at 2. Of the two, only _fieldForce is
        /// refreshed from server data in this part of the class.
        /// </summary>
        private double _fieldPickupForce = 2;
        /// <summary>
        /// Written by OnLoadData and by update notifications for ComponentShape_Force. OnCustomUndo
        /// has no case for it, so undo leaves this field as it is.
        /// </summary>
        private double _fieldForce = 2;

		#endregion Fields
            
		#region Methods	


		#region Public


/// <summary>
/// Convenience overload that builds a new FeederOffset from the current SessionInstance for every
/// call, so each reserve type gets its own offset object.
/// </summary>
public void AssignReserveType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType reserveType)
{
        AssignReserveType(reserveType,new FeederOffset(SessionInstance));
}
/// <summary>
/// Adds the pair to the ReserveTypes collection, keyed by the reserve type with the offset as its
/// value. Any rule for duplicate keys belongs to that collection.
/// </summary>
public void AssignReserveType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType reserveType,FeederOffset spOffset)
{
	ReserveTypes.Add(reserveType, spOffset);
}
		#region Business Rule Checks
                /// <summary>
                /// Each OnCreate*BusinessRuleCheck below returns the object it receives, unchanged,
                /// so the value passed in is the value returned.
                /// </summary>
                private static ComponentShape OnCreateChipBusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                private static ComponentShape OnCreateMelfBusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                private static ComponentShape OnCreateTantalBusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                private static ComponentShape OnCreateECSBusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                private static ComponentShape OnCreateSO2BusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                private static ComponentShape OnCreateSO2JBusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                private static ComponentShape OnCreateQFPBusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                private static ComponentShape OnCreateLcc2BusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                private static ComponentShape OnCreatePlcc4BusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                private static ComponentShape OnCreateLcc4BusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                private static ComponentShape OnCreateBGABusinessRuleCheck(ComponentShape proxyReturn)
                {
                        return proxyReturn;
                }
                /// <summary>
                /// Reloads first so the local fields match the server again. It then registers this
                /// object with the session's reload-on-rollback list, so a rolled-back transaction
                /// can reload it once more.
                /// </summary>
                private void OnBusinessRuleCheckSetTestModeBeforePlacement()
                {
                        Reload();
                        SessionInstance.RequiresReloadOnRollback(this);
                }
                /// <summary>
                /// Takes the removed reserve type but does not use it. The whole object is
                /// refreshed through BusinessRuleReload instead.
                /// </summary>
                private void OnRemovePackageBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType reserveType)
                {
                        BusinessRuleReload();
                }
                /// <summary>
                /// The cast requires the dictionary value to be a FeederOffset. Any other value
                /// type throws InvalidCastException before Reload runs. A null value passes the
                /// cast but then fails on the Reload call.
                /// </summary>
                private void OnReserveTypesAddingBusinessRuleCheck(DictionaryChangeArgs args)
                {
                        ((FeederOffset)args.Value).Reload();
                }
                /// <summary>
                /// Removal refreshes the whole object, whereas adding reloads only the new offset
                /// value.
                /// </summary>
                private void OnReserveTypesRemovingBusinessRuleCheck(DictionaryChangeArgs args)
                {
                        BusinessRuleReload();
                }
                /// <summary>
                /// Same two steps as the test mode hook: reload now, then ask the session to reload
                /// this object again if the transaction rolls back.
                /// </summary>
                private void OnBusinessRuleCheckSetDefaultReserveType()
                {
                        Reload();
                        SessionInstance.RequiresReloadOnRollback(this);
                }
                /// <summary>
                /// Only the Identity part is reloaded here, not the whole object.
                /// </summary>
                private void OnBusinessRuleCheckSetLRUNumber()
                {
                        Identity.Reload();
                }
		#endregion Business Rule Checks
		#endregion Public


		#region Protected 
		/// <summary>
		/// This function loads the Object with its attributes.
		/// </summary>
		///
		protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
		{
			// Uses "as" rather than a cast, so a data object of another type becomes null and is
			// silently skipped instead of throwing.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataObject = dataObjectBase as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape;
			// When the data is missing or of the wrong type, every field keeps its current value
			// or its starting value.
			if (dataObject != null)
			{
				#region Code for OnLoadData
				// Copies six values from the data object: force, vertical nozzle and the four
				// pickup and place travel profiles.
				_fieldForce = dataObject.Force;
				_fieldVerticalNozzle = dataObject.VerticalNozzle;
				_fieldTravelProfilePickupLower = dataObject.TravelProfilePickupLower;
				_fieldTravelProfilePickupRaise = dataObject.TravelProfilePickupRaise;
				_fieldTravelProfilePlaceLower = dataObject.TravelProfilePlaceLower;
				_fieldTravelProfilePlaceRaise = dataObject.TravelProfilePlaceRaise;

				#endregion
			}
		}
	
		#endregion Protected


		#region Internal
		/// <summary>
		/// Applies one server-pushed property change to the matching field. The integer id is first
		/// cast to PropertyId, and ids with no case here are ignored.
		/// </summary>
		internal override void OnCustomProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet)
		{
			// Unboxing needs the exact boxed type. For example, a boxed int 3 sent for
			// ComponentShape_Force would throw InvalidCastException, because that case unboxes to
			// double.
			switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Force:
					_fieldForce = (double)packet.NewValue;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VerticalNozzle:
					_fieldVerticalNozzle = (bool)packet.NewValue;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TravelProfilePickupLower:
					_fieldTravelProfilePickupLower = (int)packet.NewValue;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TravelProfilePickupRaise:
					_fieldTravelProfilePickupRaise = (int)packet.NewValue;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TravelProfilePlaceLower:
					_fieldTravelProfilePlaceLower = (int)packet.NewValue;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TravelProfilePlaceRaise:
					_fieldTravelProfilePlaceRaise = (int)packet.NewValue;
					break;
				// These two ids are matched but change no field, so the notification is accepted
				// and dropped.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VACSwitchMode:
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VacuumCheck:
					break;
			}
		}
  /// <summary>
  /// Swaps the stored value of a property with the given value and returns the one that was there
  /// before. The caller can pass that result back in to reverse the swap.
  /// </summary>
  internal override object OnCustomUndo(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, object value)
	{
		// Ids with no case fall through, and the incoming value is returned unchanged with no
		// field touched.
		switch (propertyId)
		{
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VerticalNozzle:
				// Logs the current field value and the value about to be restored, tagged "Undo",
				// before the swap.
				Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVerticalNozzle + "] Orig Value = [" + value + "].",new object[]{"Undo"});
				// Boxes the old value before overwriting the field. For example, with the field at
				// false and value true, the field becomes true and false is returned.
				object originalVerticalNozzle = _fieldVerticalNozzle;
				_fieldVerticalNozzle = (bool)value;
				value = originalVerticalNozzle;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TravelProfilePickupLower:
				Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePickupLower + "] Orig Value = [" + value + "].",new object[]{"Undo"});
				// Example: with the field at 1 and value 4, the field becomes 4 and the method
				// returns 1.
				object originalTravelProfilePickupLower = _fieldTravelProfilePickupLower;
				_fieldTravelProfilePickupLower = (int)value;
				value = originalTravelProfilePickupLower;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TravelProfilePickupRaise:
				Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePickupRaise + "] Orig Value = [" + value + "].",new object[]{"Undo"});
				object originalTravelProfilePickupRaise = _fieldTravelProfilePickupRaise;
				// The unbox throws InvalidCastException unless value holds a boxed int.
				_fieldTravelProfilePickupRaise = (int)value;
				value = originalTravelProfilePickupRaise;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TravelProfilePlaceLower:
				Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePlaceLower + "] Orig Value = [" + value + "].",new object[]{"Undo"});
				object originalTravelProfilePlaceLower = _fieldTravelProfilePlaceLower;
				// Same swap pattern for the place-lower travel profile. The field takes the given
				// int, and the old value goes back to the caller.
				_fieldTravelProfilePlaceLower = (int)value;
				value = originalTravelProfilePlaceLower;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TravelProfilePlaceRaise:
				Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePlaceRaise + "] Orig Value = [" + value + "].",new object[]{"Undo"});
				object originalTravelProfilePlaceRaise = _fieldTravelProfilePlaceRaise;
				// Last handled case. After this, every handled id has returned its previous value
				// through "value".
				_fieldTravelProfilePlaceRaise = (int)value;
				value = originalTravelProfilePlaceRaise;
				break;
		}
		return value;
	}
  #region Business Rule Checks
  /// <summary>
  /// Both placement force hooks refresh the whole object through BusinessRuleReload.
  /// </summary>
  private void OnBusinessRuleCheckSetPlacementForceRaw()
  {
        BusinessRuleReload();
  }
  private void OnBusinessRuleCheckSetPlacementForceInteger()
  {
        BusinessRuleReload();
  }
  #endregion Business Rule Checks
		#endregion Internal
	
		#region Msil 

			#region System.Runtime.Serialization.IDeserializationCallback Members

		/// <summary>
		/// Runs after the serializer has rebuilt the object's fields, and binds it to the session
		/// used during deserialization.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Must come before the cache check below, because that check reads _session, which
			// this call is expected to set.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects with a session are put in the session's object cache, under
			// their OID. Other objects are not added to the cache.
			if(_session != null && IsResourceObject)
			{
				// add new object which not existing in the session cache
				_session.ObjectCache.AddStaticObject(OID, this);
			}

			// reset all internal parents
			SetParentsAfterDeserialization();
		}

	#endregion
	#region Constructors

		#region Public
		/// <summary>
		/// Create an instance of ComponentShape
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentShape()
		{
			// Without a session argument, the base class's parameterless constructor runs, and
			// SessionInstance is whatever session that provides. The transaction wraps the
			// server-side create. If an unhandled exception leaves this block, the scope is
			// disposed without Commit.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				// Counts attempts. The helpers below receive it by reference, so they can move the
				// counter this loop tests. If MaxNumberOfRetryAttempts is 0, the body never runs.
				int sentCount = 0;
				while(sentCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the service is marked down and the session is not initializing, the
						// loop checks the connection instead of calling the server. It then
						// restarts the loop without trying the create.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref sentCount);
							continue;
						}

						// No folder is given, so the object is created in the session's temporary
						// folder for component shapes.
						int folderOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ComponentShape).OID;
						// The create happens on the server, and its returned data fills this
						// instance through LoadData, which reaches OnLoadData.
						LoadData(GetChannel().CreateFromFolder(folderOID));

						// A successful create marks the service as alive again and leaves the
						// loop.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						// Communication and socket failures are handed to the shared handler,
						// which may change sentCount, and the loop then tries again.
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						// Any other exception is logged and rethrown unchanged, which ends
						// construction without a commit.
						Logger.DoLog("ComponentShape(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Reached after a successful break or when the counter reaches the limit. In the
				// second case, no data has been loaded.
				transaction.Commit();
			}
		}

		/// <summary>
		/// Create an instance of ComponentShape
		/// </summary>
		/// <param name="folder">Parent Folder</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShapeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentShape(Folder folder)
		{
			// Same retry and commit flow as the constructor without a folder, but the object is
			// created in the folder passed in.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int sentCount = 0;
				while(sentCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref sentCount);
							continue;
						}

						// Reads folder.OID inside the try, so a null folder throws
						// NullReferenceException. That exception reaches the general handler,
						// which logs and rethrows it.
						LoadData(GetChannel().CreateFromFolder(folder.OID));

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						Logger.DoLog("ComponentShape(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Create an instance of ComponentShape
		/// </summary>
		/// <param name="strName">Name</param>
		/// <param name="strUserText">UserText</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentShape (string strName ,string strUserText)
		{
			// Same flow, with a name and user text passed to the server at creation.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int sentCount = 0;
				while(sentCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref sentCount);
							continue;
						}

						// With no folder given, the temporary folder for component shapes is used
						// again.
						int folderOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ComponentShape).OID;
						// Name and user text go to the server unchanged. Any check on them happens
						// there.
						LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOID,strName, strUserText));

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						Logger.DoLog("ComponentShape(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Create an instance of ComponentShape
		/// </summary>
		/// <param name="folder">Parent Folder</param>
		/// <param name="strName">Name</param>
		/// <param name="strUserText">UserText</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentShape (Folder folder,string strName ,string strUserText)
		{
			// Combines an explicit parent folder with name and user text in one server call.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int sentCount = 0;
				while(sentCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref sentCount);
							continue;
						}

						// Both the folder OID and the two strings are sent in a single create
						// request.
						LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID,strName, strUserText));

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Create an instance of ComponentShape
		/// </summary>
		/// <param name="folder">Parent Folder</param>
		/// <param name="strName">Name</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentShape (Folder folder,string strName)
		{
			// Takes a folder and a name but no user text, and uses the name-only create call.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int sentCount = 0;
				while(sentCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref sentCount);
							continue;
						}

						// The server creates the object in the given folder with only a name.
						LoadData(GetChannel().CreateFromFolderWithName(folder.OID,strName));

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Create an instance of ComponentShape
		/// </summary>
		/// <param name="session">session</param>
		public ComponentShape(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) 
		{
			// Passes the session to the base constructor, so SessionInstance is this session
			// before the transaction opens. The retry loop is the same as in the other
			// constructors.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int sentCount = 0;
				while(sentCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref sentCount);
							continue;
						}

						// Creates the object in this session's temporary folder for component
						// shapes.
						int folderOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ComponentShape).OID;
						LoadData(GetChannel().CreateFromFolder(folderOID));

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						Logger.DoLog("ComponentShape(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Create an instance of ComponentShape
		/// </summary>
		/// <param name="folder">Parent Folder</param>
		/// <param name="session">session</param>
		public ComponentShape(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) 
		{
			// Explicit session and explicit parent folder. The folder OID is sent to the server
			// through this session's channel.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int sentCount = 0;
				while(sentCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref sentCount);
							continue;
						}

						// A null folder throws at folder.OID, is logged by the general handler and
						// then rethrown.
						LoadData(GetChannel().CreateFromFolder(folder.OID));

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						Logger.DoLog("ComponentShape(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Create an instance of ComponentShape
		/// </summary>
		/// <param name="strName">Name</param>
		/// <param name="strUserText">UserText</param>
		/// <param name="session">session</param>
		public ComponentShape (string strName ,string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Explicit session with a name and user text. The object goes into the session's
			// temporary folder.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int sentCount = 0;
				while(sentCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref sentCount);
							continue;
						}

						int folderOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ComponentShape).OID;
						// Sends the temporary folder's OID together with both strings in one
						// create request.
						LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOID,strName, strUserText));

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref sentCount, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						Logger.DoLog("ComponentShape(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// As in every constructor, this commit runs once the loop ends, whether the create
				// succeeded or the retry limit was reached.
				transaction.Commit();
			}
		}
	

	#endregion Public
	#endregion Constructors

	#endregion Msil
		#endregion Methods
	}
}
