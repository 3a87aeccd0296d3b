/*
 * Keeps a client-side GridBoard in step with its server object over a per-session channel. Count
 * queries and property setters all run the same guarded loop under LockObject: while retries
 * remain, they probe liveness when the service is marked down, call the channel with this object's
 * OID, mark the service alive and stop. Setters wrap that loop in a TransactionScope and record
 * the old value with RollbackManager before changing the local field. Create and delete
 * notifications for sub-objects are routed here. Single sub-objects are handled in place,
 * collections handle their own, and anything unmatched goes to the custom hooks.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Runtime.Serialization;
	using global::System.Globalization;
	using global::System.ComponentModel;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Delegates;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Settings;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.ConstantValues;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CustomObjects;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ModelObjects;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.SessionSupport;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Support;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Business.CustomObjects;

	sealed public partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Asks the server for the count and returns it as given. If the retry loop ends without a
		/// successful call and no helper throws, the initial 0 is returned. Any escaping exception
		/// is logged and rethrown unchanged.
		/// </summary>
		public int CalculateCountOfRepresentativePanels()
		{
			try
			{
				// Holds the fallback result: it keeps the value 0 unless the channel call
				// succeeds.
				var aInt = ((int)(0));
				var aRetryAttempts = 0;
				lock (LockObject)
				{
					// Each pass either probes liveness, calls the server or handles a transport
					// error; ForceCheckAlive and HandleCommunicationError receive the counter by
					// reference, so they advance the loop toward its limit.
					while (aRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The liveness probe is skipped during session initialization, so
							// calls go straight to the channel while the session is still
							// starting.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempts);
								// Restarts the loop so the alive flag is tested again before any
								// server call.
								continue;
							}
							aInt = GetChannel().CalculateCountOfRepresentativePanels_Long(this.OID_Long);
							// A completed call proves the channel works, so the flag is set back
							// for later callers.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							// Only WCF communication and socket failures are retried here; any
							// other exception leaves the loop and reaches the outer handler that
							// logs and rethrows.
							ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
						}
					}
				}
				return aInt;
			}
			catch (Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard.CalculateCountOfRepresentativePanels(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Uses the same retry and logging pattern as CalculateCountOfRepresentativePanels but
		/// calls GetExclusivePlacementsCount_Long. It also returns 0 when no attempt succeeds and
		/// no helper throws.
		/// </summary>
		public int GetExclusivePlacementsCount()
		{
			try
			{
				var aInt = ((int)(0));
				var aRetryAttempts = 0;
				lock (LockObject)
				{
					while (aRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempts);
								continue;
							}
							aInt = GetChannel().GetExclusivePlacementsCount_Long(this.OID_Long);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
						}
					}
				}
				return aInt;
			}
			catch (Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard.GetExclusivePlacementsCount(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Resolves the channel from SessionManager by the key "IGridBoard" for this object's
		/// session. Every server call in this class goes through it, and IProxy.GetProxy exposes
		/// the same channel.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridBoard GetChannel()
		{
			return SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridBoard>("IGridBoard",SessionInstance);
		}
		object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() { return GetChannel(); }
		[DefaultValue(false)]
		[Documentation(summary = "Activates the custom vacuum tooling delay time.")]
		[Proxy.Architecture.Attributes.Model(Resetable = true)]
		[PropertyStereoType(PropertyType = Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Boolean UseCustomVacuumToolingDelayTime
		{
			get { return _fieldUseCustomVacuumToolingDelayTime; }
			set
			{
				// An unchanged value returns at once, so no transaction, lock or server call
				// happens.
				if (_fieldUseCustomVacuumToolingDelayTime.Equals(value)) return;
				using (var aTransaction = new TransactionScope(SessionInstance))
				{
					var aRetryAttempts = 0;
					lock (LockObject)
					{
						while (aRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempts);
									continue;
								}
								// The server is updated first; if this call throws, the local
								// field and the rollback record stay as they were.
								GetChannel().set_UseCustomVacuumToolingDelayTime_Long(OID_Long, value);
								// Records the previous value, read before the assignment below, so
								// an undo can restore it.
								RollbackManager.Set(_fieldUseCustomVacuumToolingDelayTime,PropertyId.GridBoard_UseCustomVacuumToolingDelayTime,this);
								_fieldUseCustomVacuumToolingDelayTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Errors other than transport failures are logged and rethrown
								// from inside the loop, so the Commit below is skipped.
								global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:bool UseCustomVacuumToolingDelayTime: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Reached both after a successful call and after the retry count runs out
					// without throwing, so the commit also runs when the value was never sent.
					aTransaction.Commit();
				}
			}
		}
		/// <summary>
		/// RangeValue declares 0 to 15, but the setter below passes the value to the channel
		/// without checking it itself.
		/// </summary>
		[RangeValue(0,15)]
		[DefaultValue(8)]
		[Documentation(summary = "Custom delay time of the vacuum tooling [sec].")]
		[Proxy.Architecture.Attributes.Model(Resetable = true)]
		[PropertyStereoType(PropertyType = Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Int32 CustomVacuumToolingDelayTime
		{
			get { return _fieldCustomVacuumToolingDelayTime; }
			set
			{
				// For example, if the field holds the default 8 and 8 is assigned again, the
				// setter returns here; assigning 10 runs the full server round trip.
				if (_fieldCustomVacuumToolingDelayTime.Equals(value)) return;
				using (var aTransaction = new TransactionScope(SessionInstance))
				{
					var aRetryAttempts = 0;
					lock (LockObject)
					{
						while (aRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempts);
									continue;
								}
								GetChannel().set_CustomVacuumToolingDelayTime_Long(OID_Long, value);
								RollbackManager.Set(_fieldCustomVacuumToolingDelayTime,PropertyId.GridBoard_CustomVacuumToolingDelayTime,this);
								_fieldCustomVacuumToolingDelayTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:int CustomVacuumToolingDelayTime: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					aTransaction.Commit();
				}
			}
		}
		[Documentation(summary = "A conveyor support tool which can be used to produce this GridBoard.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor(editorType="Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", assemblyName="Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Proxy.Architecture.Attributes.Model(Resetable = true)]
		[PropertyStereoType(PropertyType = Proxy.Architecture.Types.PropertyType.Coupler)]
		public ConveyorSupportToolType ConveyorSupportTool
		{
			// Resolves the tool lazily: the first read after the coupler id is loaded looks up or
			// creates the server object and caches it, and later reads return the cached instance.
			get
			{
				try
				{
					// Once the field is null and the id is not loaded, the getter returns null
					// without any lookup.
					if (_fieldConveyorSupportTool == null && _fieldConveyorSupportToolId.IsLoaded)
					{
						_fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, _fieldConveyorSupportToolId);
					}
					return _fieldConveyorSupportTool;
				}
				catch (Exception e)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:ProxyBiz.ConveyorSupportToolType ConveyorSupportTool: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
			set
			{
				// Skips the update when the cached tool equals the new one, or when no reference
				// is loaded and null is requested. When the cache is still unresolved, a non-null
				// value always goes to the server.
				if ((_fieldConveyorSupportTool != null && _fieldConveyorSupportTool.Equals(value)) || ((_fieldConveyorSupportToolId.IsLoaded == false) && (value == null))) return;
				// Runs before the transaction opens, so a failed session check leaves no open
				// scope or server call behind.
				ValidateObjectSessionInstances(value);
				using (var aTransaction = new TransactionScope(SessionInstance))
				{
					var aRetryAttempts = 0;
					lock (LockObject)
					{
						while (aRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempts);
									continue;
								}
								if (value != null)
								{
									// The server receives only the tool's OID. The local coupler
									// id is then set to the same OID so a later lazy read resolves
									// the same object.
									GetChannel().set_ConveyorSupportToolRef_Long(OID_Long, value.OID_Long);
									_fieldConveyorSupportToolId.SetOID(value.OID_Long,SessionInstance);
									// Stores the previously cached object, which may still be null
									// if it was never read, as the undo value.
									RollbackManager.Set(_fieldConveyorSupportTool,PropertyId.GridBoard_ConveyorSupportToolRef,this);
									_fieldConveyorSupportTool = value;
								}
								else
								{
									// Clearing sends null to the server and sets the coupler id to
									// OID 0, the value used here for having no tool.
									GetChannel().set_ConveyorSupportTool_Long(OID_Long, null);
									_fieldConveyorSupportToolId.SetOID(0,SessionInstance);
									RollbackManager.Set(_fieldConveyorSupportTool,PropertyId.GridBoard_ConveyorSupportToolRef,this);
									_fieldConveyorSupportTool = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:ProxyBiz.ConveyorSupportToolType ConveyorSupportTool: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					aTransaction.Commit();
				}
			}
		}
		/// <summary>
		/// Holds a bitset in one Int32; Equals compares the whole integer, so flipping any single
		/// bit counts as a change and reaches the server.
		/// </summary>
		[DefaultValue(1)]
		[Documentation(summary = "Bitset of the modes in which a conveyor support tool should be used.")]
		[Proxy.Architecture.Attributes.Model(Resetable = true)]
		[PropertyStereoType(PropertyType = Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Int32 ConveyorSupportToolMode
		{
			get { return _fieldConveyorSupportToolMode; }
			set
			{
				if (_fieldConveyorSupportToolMode.Equals(value)) return;
				using (var aTransaction = new TransactionScope(SessionInstance))
				{
					var aRetryAttempts = 0;
					lock (LockObject)
					{
						while (aRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempts);
									continue;
								}
								GetChannel().set_ConveyorSupportToolMode_Long(OID_Long, value);
								RollbackManager.Set(_fieldConveyorSupportToolMode,PropertyId.GridBoard_ConveyorSupportToolMode,this);
								_fieldConveyorSupportToolMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:int ConveyorSupportToolMode: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					aTransaction.Commit();
				}
			}
		}
		/// <summary>
		/// Exposes the collection instance itself with no setter; its contents change through the
		/// collection and through the create and delete notification handlers below.
		/// </summary>
		[Documentation(summary = "List of holes in the board.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Proxy.Architecture.Attributes.Model(Resetable = true)]
		[CollectionType(Class = "BoardHole", ClassPartType = CollectionTypeAttribute.PartType.Key, ClassRelevance = 1, ClassStereotype = global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Id = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardHoleCollection_Token1)]
		[PropertyStereoType(PropertyType = Proxy.Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<BoardHole> BoardHoles { get { return _fieldBoardHoles; } }
		/// <summary>
		/// Routes a server create notification by its association id, which is cast from AID_Int,
		/// to the matching member.
		/// </summary>
		internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spFiducials:
					{
						// Creates the single sub-object only when none is bound yet, meaning the
						// field is null or still has OID 0; an already bound list is kept.
						if ((_fieldFiducials == null) || (_fieldFiducials.OID_Long == 0))
						{
							_fieldFiducials = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, notificationCreate, this);
						}
						break;
					}
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spGridPanelTypes:
					{
						// Collections apply the notification themselves, so these fields are
						// expected to be non-null when notifications arrive.
						_fieldGridPanelTypes.ProcessCreateNotification(notificationCreate);
						break;
					}
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spGridPanels:
					{
						_fieldGridPanels.ProcessCreateNotification(notificationCreate);
						break;
					}
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spComments:
					{
						_fieldComments.ProcessCreateNotification(notificationCreate);
						break;
					}
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spExternalLinks:
					{
						_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
						break;
					}
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spHeightMeasurementPoints:
					{
						if ((_fieldHeightMeasurementPoints == null) || (_fieldHeightMeasurementPoints.OID_Long == 0))
						{
							// Fills the height measurement points slot with the same
							// null-or-zero-OID guard, using the type named in the call.
							_fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, notificationCreate, this);
						}
						break;
					}
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spVacuumToolList:
					{
						_fieldVacuumToolList.ProcessCreateNotification(notificationCreate);
						break;
					}
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spBoardHoles:
					{
						_fieldBoardHoles.ProcessCreateNotification(notificationCreate);
						break;
					}
				default:
					// Association ids not listed above go to the custom hook, so extra sub-objects
					// can be handled without changing this switch.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		/// <summary>
		/// Returns true at the first member that owns the given OID and stops searching. For
		/// example, if OID 42 belongs to a grid panel, the panel types check returns false, the
		/// panels check returns true, and the remaining members are not asked. False from every
		/// member falls through to the custom hook.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			if ((_fieldFiducials != null) && (((Proxy.Architecture.Interfaces.IObject) _fieldFiducials).OID_Long == nDeleteSubObjectOid))
			{
				// A single sub-object is also detached from the named server parent when there is
				// one, before the field is cleared.
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldFiducials);
				// Clearing the field lets a later create notification for this association pass
				// the null check and bind a new list.
				_fieldFiducials = null;
				return true;
			}
			if (_fieldGridPanelTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldGridPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if ((_fieldHeightMeasurementPoints != null) && (((Proxy.Architecture.Interfaces.IObject) _fieldHeightMeasurementPoints).OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldHeightMeasurementPoints);
				_fieldHeightMeasurementPoints = null;
				return true;
			}
			if (_fieldVacuumToolList.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldBoardHoles.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			// Its result becomes the return value, so a custom handler decides whether an
			// otherwise unknown OID counts as handled.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
	}
}
#pragma warning restore 1591
