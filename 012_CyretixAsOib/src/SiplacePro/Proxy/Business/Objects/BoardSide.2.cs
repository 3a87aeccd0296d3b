/*
 * Exposes a board side of a panel as a client proxy whose values live on a remote service reached
 * through GetChannel(), with every call keyed by OID_Long, ParentId_Long and ServerObjectId. Five
 * settable properties keep a local field: their setters skip unchanged values, then, inside a
 * TransactionScope on the shared SessionInstance, try the channel call up to
 * MaxNumberOfRetryAttempts times, log the previous value with RollbackManager, store the new one
 * and commit. Mirrored, InkSpotNameList, InkSpotName, InkSpot and BoardSideType hold no field and
 * ask the service on every read. Every loop sends communication and socket errors to
 * ReliableChannelHelper, and logs and rethrows any other exception.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	
	using System;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.Common.Proxy;
	using Cyretix.As.Oib.SiplacePro.Proxy;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Contracts = Cyretix.As.Oib.SiplacePro.Contracts;
	using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
	using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
	using ProxyBizObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

	///<summary>
	/// Represents a Board-Side on a Panel
	///</summary>
	public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback
	{
#region properties

		///<summary>
		/// Determines if the board barcode label for this board side is located on the opposite side and has to be read by a barcode reader from below.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if the board barcode label for this board side is located on the opposite side and has to be read by a barcode reader from below.")]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	    [System.ComponentModel.DefaultValue(false)]
		public bool BarcodeLocatedOnTheOtherSide
		{
			// Reads only the local field and makes no channel call; the setter below changes the
			// field only after the service has accepted the new value.
			get { return _fieldBarcodeLocatedOnTheOtherSide; }
			set
			{
				// An equal value returns before any transaction or channel call, so setting true
				// twice in a row sends one request.
				if (_fieldBarcodeLocatedOnTheOtherSide.Equals(value))
					return;

				// The scope wraps the whole retry loop and is disposed by using; Commit is reached
				// only when the loop ends without an exception escaping.
				using (var scope = new TransactionScope(SessionInstance))
				{
					// The counter i is passed by ref to the helpers below, so they can move it and
					// change how many attempts remain; a successful call leaves through break.
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{	
							// While the service is marked down and the session is not
							// initializing, no request is sent: ForceCheckAlive runs and continue
							// starts the next attempt.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}

							// The server write comes first; if it throws, the lines below are
							// skipped and the local field keeps its old value.
							GetChannel().set_BarcodeLocatedOnTheOtherSide_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							// RollbackManager.Set runs before the assignment so that it receives
							// the previous value, keyed by this property id and object; moving it
							// below the next line would record the new value instead.
							RollbackManager.Set(_fieldBarcodeLocatedOnTheOtherSide, PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide, this);
							_fieldBarcodeLocatedOnTheOtherSide = value;
							// A successful call marks the session alive again, so later calls
							// through this session skip the ForceCheckAlive branch.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// Communication and socket failures are not rethrown here; the helper
							// gets the counter by ref and the session, and the loop goes on with
							// the next attempt unless the helper throws or moves i past the limit.
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							// Any other exception is logged at error level and rethrown unchanged,
							// which leaves the loop and skips scope.Commit.
							Logging.Logger.DoLog("BoardSide:bool BarcodeLocatedOnTheOtherSide: Got exception!", Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					// Reached after a break or after the last attempt; in the second case the
					// field still holds its old value.
					scope.Commit();
				}
			}
		}

		///<summary>
		/// List of fiducial placements which are used for height measurement and not for vision system.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("List of fiducial placements which are used for height measurement and not for vision system.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
	    public FiducialList HeightMeasurementPoints
		{
			// Read-only: the stored list object is returned as it is, so callers change its items
			// through the list rather than by assigning a new one.
			get { return _fieldHeightMeasurementPoints; }
		}

		///<summary>
		/// If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.")]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	    [System.ComponentModel.DefaultValue(false)]
		public bool EnforceMeasureOfHeightMeasurementPoints
		{
			get { return _fieldEnforceMeasureOfHeightMeasurementPoints; }
			set
			{
				// Same pattern as BarcodeLocatedOnTheOtherSide: an unchanged value sends nothing,
				// and the field follows the service only after
				// set_EnforceMeasureOfHeightMeasurementPoints_Long returns.
				if (_fieldEnforceMeasureOfHeightMeasurementPoints.Equals(value))
					return;

				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{	
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}

							GetChannel().set_EnforceMeasureOfHeightMeasurementPoints_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldEnforceMeasureOfHeightMeasurementPoints, PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints, this);
							_fieldEnforceMeasureOfHeightMeasurementPoints = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("BoardSide:bool EnforceMeasureOfHeightMeasurementPoints: Got exception!", Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		///<summary>
		/// List of vacuum tools, where one of those has to be used in each production area where the board side is produced.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("List of vacuum tools, where one of those has to be used in each production area where the board side is produced.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("VacuumToolSettings", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.VacuumToolSettingsCollection_Token1)]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
	    public ListProxy<VacuumToolSettings> VacuumToolList
		{
			// Returns the stored ListProxy with no channel call; the property has no setter, so
			// tools are added or removed through the list itself.
			get { return _fieldVacuumToolList; }
		}

		///<summary>
		/// Determines how the dual gantry alignment has to be done.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines how the dual gantry alignment has to be done.")]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	    [System.ComponentModel.DefaultValue(ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode.Default)]
		public ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode
		{
			get { return _fieldDualGantryAlignmentPositionCorrectionMode; }
			set
			{
				// Equals on the enum compares the underlying values, so reassigning the current
				// mode, such as Default when the field already holds Default, sends nothing.
				if (_fieldDualGantryAlignmentPositionCorrectionMode.Equals(value))
					return;

				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{	
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}

							// The channel takes the mode as an int, so the enum is cast before
							// sending.
							GetChannel().set_DualGantryAlignmentPositionCorrectionMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
							RollbackManager.Set(_fieldDualGantryAlignmentPositionCorrectionMode, PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode, this);
							_fieldDualGantryAlignmentPositionCorrectionMode = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("BoardSide:ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode: Got exception!", Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		///<summary>
		/// Activates the custom vacuum tooling delay time.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Activates the custom vacuum tooling delay time.")]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	    [System.ComponentModel.DefaultValue(false)]
		public bool UseCustomVacuumToolingDelayTime
		{
			get { return _fieldUseCustomVacuumToolingDelayTime; }
			set
			{
				// Only toggles the flag on the service; CustomVacuumToolingDelayTime is a separate
				// property with its own request, so changing both costs two transactions.
				if (_fieldUseCustomVacuumToolingDelayTime.Equals(value))
					return;

				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{	
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}

							GetChannel().set_UseCustomVacuumToolingDelayTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldUseCustomVacuumToolingDelayTime, PropertyId.BoardSide_UseCustomVacuumToolingDelayTime, this);
							_fieldUseCustomVacuumToolingDelayTime = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("BoardSide:bool UseCustomVacuumToolingDelayTime: Got exception!", Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		///<summary>
		/// Custom delay time of the vacuum tooling [sec].
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,9999 )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Custom delay time of the vacuum tooling [sec].")]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	    [System.ComponentModel.DefaultValue((int)8)]
		public int CustomVacuumToolingDelayTime
		{
			// The RangeValue attribute declares 0 to 9999 seconds and the default is 8; the setter
			// below sends the int as it stands.
			get { return _fieldCustomVacuumToolingDelayTime; }
			set
			{
				// Example: with the field at 8, setting 8 returns here; setting 12 sends 12 and,
				// once the call succeeds, RollbackManager gets 8 and the field becomes 12.
				if (_fieldCustomVacuumToolingDelayTime.Equals(value))
					return;

				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{	
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}

							// If this throws a communication error, neither RollbackManager nor
							// the field is touched, and the next attempt resends the same value.
							GetChannel().set_CustomVacuumToolingDelayTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldCustomVacuumToolingDelayTime, PropertyId.BoardSide_CustomVacuumToolingDelayTime, this);
							_fieldCustomVacuumToolingDelayTime = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("BoardSide:int CustomVacuumToolingDelayTime: Got exception!", Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		///<summary>
		/// Specify if the Board is Mirrored or not.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify if the Board is Mirrored or not.")]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
	    [System.ComponentModel.DefaultValue(false)]
		public bool Mirrored
		{
			get
			{
				// Starts as false, so when no attempt completes the channel call and no exception
				// escapes, the getter returns false.
				bool bRes=false;
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{	
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}

						// No field backs Mirrored, so each read is a round trip to the service for
						// this board side.
						bRes = GetChannel().get_Mirrored_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logging.Logger.DoLog("BoardSide:bool Mirrored: Got exception!", Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}

				return bRes;
			}
			set
			{
				// Unlike the cached properties, there is no equality check, no RollbackManager
				// entry and no local field, so every assignment, even of the current value, sends
				// a request inside its own transaction.
				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{	
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}

							// Nothing local is updated after this call, so the next read of
							// Mirrored reports whatever the service now holds.
							GetChannel().set_Mirrored_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("BoardSide:bool Mirrored: Got exception!", Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		///<summary>
		/// Returns a static string Array of the available InkSpots for this Panel
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns a static string Array of the available InkSpots for this Panel")]
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public System.Collections.ArrayList InkSpotNameList
		{
			get
			{
				// Starts null, so the getter yields null when no attempt completes the channel
				// call.
				System.Collections.ArrayList bRes=null;
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{	
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}

						// The list is fetched from the channel on every read and is not stored on
						// this object.
						bRes = GetChannel().get_InkSpotNameList_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logging.Logger.DoLog("BoardSide:System.Collections.ArrayList InkSpotNameList: Got exception!", Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}

				return bRes;
			}
		}

	    /// <summary>
	    /// InkSpotName is read and written on the service with no local field; it sits alongside
	    /// InkSpot, which works with the placement object itself.
	    /// </summary>
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public string InkSpotName
		{
			get
			{
				string bRes=null;
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{	
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}

						// Fetched from the service each time through its own channel call,
						// separate from the one InkSpot uses.
						bRes = GetChannel().get_InkSpotName_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logging.Logger.DoLog("BoardSide:string InkSpotName: Got exception!", Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}

				return bRes;
			}
			set
			{
				// No comparison with the current name is made, so each assignment sends the
				// string, null included, to the service.
				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{	
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}

							GetChannel().set_InkSpotName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("BoardSide:string InkSpotName: Got exception!", Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public ProxyBizObj.FiducialPlacement InkSpot
		{
			get
			{
				// Starts null; it stays null when the service returns no placement or when no
				// attempt completes the call.
				ProxyBizObj.FiducialPlacement bRes=null;
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{	
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}

						// The service answers with a data-contract FiducialPlacement from the
						// Contracts namespace, not with the proxy type.
						Contracts::Data.Business.Objects.FiducialPlacement dataObj_Result = GetChannel().get_InkSpotNi_Long(OID_Long, ParentId_Long, ServerObjectId);
						// A null answer leaves bRes null; otherwise GetOrCreateNonserver turns the
						// data object into a proxy FiducialPlacement for this session, with this
						// board side passed in.
						if (dataObj_Result != null)
							bRes = ObjectInstanceHelper.GetOrCreateNonserver<Contracts::Data.Business.Objects.FiducialPlacement, ProxyBizObj.FiducialPlacement>(SessionInstance, dataObj_Result, this, true);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logging.Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}

				return bRes;
			}
			set
			{
				// Reading InkSpot here is itself a full service read with its own retry loop, so
				// an assignment that changes the value costs a read and a write.
				ProxyBizObj.FiducialPlacement oldValue = this.InkSpot;
				// && binds before ||, so this returns when the old value equals the new one or
				// both are null; for example, old null and new null return, while old null and new
				// non-null go on.
				if (oldValue != null && oldValue.Equals(value) || (oldValue == null && value == null))
					return;
				
				// Runs before the transaction opens, so anything it throws leaves no scope behind
				// to dispose.
				ValidateObjectSessionInstances(value);

				using (var scope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{	
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}

							// A placement is sent by reference through its OID_Long, while
							// clearing uses the other channel method with null as the object.
							if (value != null)
							{
								GetChannel().set_InkSpotRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
							}
							else
							{
								GetChannel().set_InkSpot_Long(OID_Long, ParentId_Long, ServerObjectId, null);
							}
							
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

	    /// <summary>
	    /// Read-only and fetched from the service on each read; with no setter, the side type
	    /// cannot be changed through this proxy.
	    /// </summary>
	    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public ProxyBizTypes.BoardSide BoardSideType
		{
			get
			{
				// Undefined is what callers get when no attempt completes the channel call.
				ProxyBizTypes.BoardSide bRes = ProxyBizTypes.BoardSide.Undefined;
				
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{	
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}

						// The service returns an int, which is cast directly to the BoardSide
						// enum.
						bRes = (ProxyBizTypes.BoardSide)GetChannel().get_BoardSideType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logging.Logger.DoLog("BoardSide:ProxyBizTypes.BoardSide BoardSideType: Got exception!", Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}

				return bRes;
			}
		}
#endregion properties
	}
}

#pragma warning restore 1591
