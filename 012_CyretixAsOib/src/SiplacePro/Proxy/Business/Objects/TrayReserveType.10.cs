/*
 * Client-side proxy for a tray reserve type held on a remote service: it reads and writes the
 * offset zero point and triggers margin calculation over a service channel, applies create, delete
 * and update notifications to locally cached fields and sub-object collections, and wraps the
 * hierarchy search methods with logging. All three remote methods share one retry pattern. The
 * loop runs while the attempt counter is below SessionInstance.MaxNumberOfRetryAttempts. If the
 * service is marked dead and the session is not initializing, it forces an alive check. Otherwise
 * it calls the channel, marks the service alive and leaves the loop. Communication and socket
 * errors go to ReliableChannelHelper with the counter passed by ref, and any other exception is
 * logged and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects

{
	using System;
	using System.Collections.Generic;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArguments;
	using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ServiceModelImportable = System.ServiceModel;

	public sealed partial class TrayReserveType : ServerObjectBase,
	                                       Business.Interfaces.ITrayReserveType
	{
		#region Methods

		/// <summary>
		/// Reads the offset zero point from the service object identified by OID_Long, using the
		/// retry loop, and copies the result into the out parameters only after the loop ends.
		/// </summary>
		public void GetOffsetZeroPoint(out System.Double pdX, out System.Double pdY)
		{
			try
			{
				// dX and dY start at 0, so the outputs are defined even if the loop ends without a
				// successful channel call.
				System.Double dX = 0;
				System.Double dY = 0;
				pdX = 0;
				pdY = 0;
				// The counter is never incremented here; it changes only through the ref calls to
				// ReliableChannelHelper, which are what move the loop towards
				// MaxNumberOfRetryAttempts.
				int i = 0;
				while(i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							// continue skips the channel call and re-tests the loop condition with
							// whatever counter and alive state ForceCheckAlive left behind.
							continue;
						}
						
						GetChannel().GetOffsetZeroPoint_Long(OID_Long, out dX, out dY);
						// A successful call sets IsServiceAlive back to true, so later calls in
						// this session go straight to the channel instead of forcing an alive
						// check.
						SessionInstance.IsServiceAlive = true;

						break;
					
					}
					catch (ServiceModelImportable.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
					}
				}

				// The out parameters are assigned from the locals only after the loop, so the
				// caller sees a single final pair of values.
				pdX = dX;
				pdY = dY;
			}
			catch(Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.GetOffsetZeroPoint(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				// The bare throw keeps the original stack trace after the error has been logged.
				throw;
			}
		}
		/// <summary>
		/// Writes the offset zero point to the service inside a TransactionScope on the session,
		/// then runs the business-rule hook with the original arguments.
		/// </summary>
		public void SetOffsetZeroPoint(System.Double dX, System.Double dY)
		{
			try
			{
				System.Double pdX = dX;
				System.Double pdY = dY;	
				// The scope wraps the whole retry loop. An exception escaping the loop skips
				// Commit, and the using block still disposes the scope.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int i = 0;
					while(i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							
							// GetChannel is called on every attempt, so a retry uses whatever
							// channel the session manager currently returns rather than one
							// captured before a failure.
							GetChannel().SetOffsetZeroPoint_Long(OID_Long, pdX, pdY);
							SessionInstance.IsServiceAlive = true;

							break;
						
						}
						catch (ServiceModelImportable.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
						}
					}		
					// Commit runs once the loop has ended, either by break or because the counter
					// reached the retry limit.
					transactionScope.Commit();
				}
				// The hook runs after the scope has been committed and disposed, and only if
				// nothing above threw.
				OnSetOffsetZeroPointBusinessRuleCheck(dX, dY);
			}
			catch(Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.SetOffsetZeroPoint(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Calculate margins.
		/// </summary>
		public void CalculateMargins()
		{
			// Same retry pattern as the other remote calls, with no arguments beyond the object
			// id, no result and no transaction scope.
			try
			{
				int i = 0;
				while(i < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					
						// The server performs the calculation; any cached margin fields change
						// only when the matching update notifications arrive through
						// ProcessUpdateNotification.
						GetChannel().CalculateMargins_Long(
							OID_Long);
					
					SessionInstance.IsServiceAlive = true;

					break;
				
				}
				catch (ServiceModelImportable.CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
				}
				}

			}
			catch(Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.CalculateMargins(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Resolves the typed service contract from SessionManager by the contract name
		/// "ITrayReserveType" for this object's session.
		/// </summary>
		private Contracts.Service.Business.Objects.ITrayReserveType GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.ITrayReserveType>("ITrayReserveType", SessionInstance);
		}

		#region IProxy Members

		/// <summary>
		/// Explicit interface implementation, so the raw channel is reachable only through an
		/// IProxy reference and not through the class's public surface.
		/// </summary>
		object Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion
		/// <summary>
		/// Dispatches a create notification by its association id. Collection associations forward
		/// the notification to their own collection. The single ReceptacleMatrix reference is
		/// filled in here, and unknown ids go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch((Types.AssociationId)notificationCreate.AID_Int)
			{
				case Types.AssociationId.TrayReserveType_m_spFiducials:
					_fieldFiducials.ProcessCreateNotification(notificationCreate);
					break;
				case Types.AssociationId.TrayReserveType_m_spReceptacleMatrix:
					// A ReceptacleMatrix is obtained only when none is cached or the cached one
					// has OID 0, so a repeated notification for an already-known matrix leaves the
					// existing instance in place.
					if (_fieldReceptacleMatrix == null ||
						_fieldReceptacleMatrix.OID_Long == 0)
					{
						_fieldReceptacleMatrix = (ReceptacleMatrix)ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ReceptacleMatrix>(SessionInstance, notificationCreate, this);
					}
					break;
				case Types.AssociationId.TrayReserveType_m_spPickUpPlaceYRules:
					_fieldPickUpPlaceYRules.ProcessCreateNotification(notificationCreate);
					break;
				case Types.AssociationId.TrayReserveType_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case Types.AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes:
					_fieldAssignedTrayFeederTypes.ProcessCreateNotification(notificationCreate);
					break;
				case Types.AssociationId.TrayReserveType_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default :
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		
		/// <summary>
		/// Checks the sub-object holders in a fixed order and stops at the first one that claims
		/// the OID, returning true. The custom hook decides the result only when none of them
		/// matches.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(System.Int64 nDeleteSubObjectOid)
		{
			if (_fieldFiducials.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			else if (_fieldReceptacleMatrix != null &&
				_fieldReceptacleMatrix.OID_Long == nDeleteSubObjectOid)
			{
				// The removed single reference is also detached from the named server parent when
				// one exists, before the local field is cleared.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldReceptacleMatrix);
				}
				_fieldReceptacleMatrix = null;
				return true;
			}
			else if (_fieldPickUpPlaceYRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			else if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			else if (_fieldDefaultFeederType != null && 
				_fieldDefaultFeederType.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
				}
				_fieldDefaultFeederType = null;
				return true;
			}
				else if (_fieldAssignedTrayFeederTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
				else if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			else
			{
				return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			}
		}
		
		/// <summary>
		/// Applies each packet of an update notification in turn, mapping its property id to one
		/// cached field and handing the packet version to SetVersionAndUpdate along with the new
		/// value.
		/// </summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach(Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int newVersion = packet.Version;
				// Each NewValue is unboxed to the field's exact type. For example, a SizeX packet
				// must carry a boxed double, because unboxing a boxed int as double throws
				// InvalidCastException.
				switch((Types.PropertyId)packet.PropertyId_Int)
				{
					case Types.PropertyId.TrayReserveType_Species :
						SetVersionAndUpdate<Business.Types.ReserveSpecies>(Types.PropertyId.TrayReserveType_Species, newVersion, ref _fieldSpecies, (Business.Types.ReserveSpecies)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_ReceptacleMatrix :
						SetVersionAndUpdate<ReceptacleMatrix>(Types.PropertyId.TrayReserveType_ReceptacleMatrix, newVersion, ref _fieldReceptacleMatrix, (ReceptacleMatrix)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_PickUpPlaceY :
						SetVersionAndUpdate<Business.Types.PickUpPlaceY>(Types.PropertyId.TrayReserveType_PickUpPlaceY, newVersion, ref _fieldPickUpPlaceY, (Business.Types.PickUpPlaceY)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_UsersFirstReceptacle :
						SetVersionAndUpdate<Business.Types.UsersFirstReceptacle>(Types.PropertyId.TrayReserveType_UsersFirstReceptacle, newVersion, ref _fieldUsersFirstReceptacle, (Business.Types.UsersFirstReceptacle)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_CycleTime :
						SetVersionAndUpdate<System.Int32>(Types.PropertyId.TrayReserveType_CycleTime, newVersion, ref _fieldCycleTime, (System.Int32)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_HeadWaitTime :
						SetVersionAndUpdate<System.Int32>(Types.PropertyId.TrayReserveType_HeadWaitTime, newVersion, ref _fieldHeadWaitTime, (System.Int32)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_FirstReceptacleLocationX :
						SetVersionAndUpdate<System.Double>(Types.PropertyId.TrayReserveType_FirstReceptacleLocationX, newVersion, ref _fieldFirstReceptacleLocationX, (System.Double)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_SizeX :
						SetVersionAndUpdate<System.Double>(Types.PropertyId.TrayReserveType_SizeX, newVersion, ref _fieldSizeX, (System.Double)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_FirstReceptacleLocationY :
						SetVersionAndUpdate<System.Double>(Types.PropertyId.TrayReserveType_FirstReceptacleLocationY, newVersion, ref _fieldFirstReceptacleLocationY, (System.Double)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_SizeY :
						SetVersionAndUpdate<System.Double>(Types.PropertyId.TrayReserveType_SizeY, newVersion, ref _fieldSizeY, (System.Double)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_OffsetZeroPointX :
						SetVersionAndUpdate<System.Double>(Types.PropertyId.TrayReserveType_OffsetZeroPointX, newVersion, ref _fieldOffsetZeroPointX, (System.Double)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_OffsetZeroPointY :
						SetVersionAndUpdate<System.Double>(Types.PropertyId.TrayReserveType_OffsetZeroPointY, newVersion, ref _fieldOffsetZeroPointY, (System.Double)packet.NewValue);
						break;

					// Color is assigned straight from ColorValue, bypassing SetVersionAndUpdate,
					// so the packet version is not passed on for this property.
					case Types.PropertyId.TrayReserveType_Color :
						_fieldColor = packet.ColorValue;
						break;

					case Types.PropertyId.TrayReserveType_ConsiderComponentHeight :
						SetVersionAndUpdate<System.Boolean>(Types.PropertyId.TrayReserveType_ConsiderComponentHeight, newVersion, ref _fieldConsiderComponentHeight, (System.Boolean)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_AsymmetricDefaultMarginX :
						SetVersionAndUpdate<Business.Types.MarginX>(Types.PropertyId.TrayReserveType_AsymmetricDefaultMarginX, newVersion, ref _fieldAsymmetricDefaultMarginX, (Business.Types.MarginX)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_AsymmetricDefaultMarginY :
						SetVersionAndUpdate<Business.Types.MarginY>(Types.PropertyId.TrayReserveType_AsymmetricDefaultMarginY, newVersion, ref _fieldAsymmetricDefaultMarginY, (Business.Types.MarginY)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_DefaultFeederSpeedProfile :
						SetVersionAndUpdate<System.Int32>(Types.PropertyId.TrayReserveType_DefaultFeederSpeedProfile, newVersion, ref _fieldDefaultFeederSpeedProfile, (System.Int32)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_AsymmetricMargins :
						SetVersionAndUpdate<System.Boolean>(Types.PropertyId.TrayReserveType_AsymmetricMargins, newVersion, ref _fieldAsymmetricMargins, (System.Boolean)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_PickUpPlaceX :
						SetVersionAndUpdate<Business.Types.PickUpPlaceX>(Types.PropertyId.TrayReserveType_PickUpPlaceX, newVersion, ref _fieldPickUpPlaceX, (Business.Types.PickUpPlaceX)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_BaseTypeID :
						SetVersionAndUpdate<Business.Types.ResourceIDs>(Types.PropertyId.TrayReserveType_BaseTypeID, newVersion, ref _fieldBaseTypeID, (Business.Types.ResourceIDs)packet.NewValue);
						break;
						
					// The default feeder type arrives as an Int64 OID rather than an object, so
					// the interface variant of the update helper is used to resolve it into the
					// IFeederType reference.
					case Types.PropertyId.TrayReserveType_DefaultFeederType :
					    SetVersionAndUpdateInterface<Business.Interfaces.IFeederType>(Types.PropertyId.TrayReserveType_DefaultFeederType, newVersion, ref _fieldDefaultFeederType, (System.Int64)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_IncompleteTrayDescription :
						SetVersionAndUpdate<System.Boolean>(Types.PropertyId.TrayReserveType_IncompleteTrayDescription, newVersion, ref _fieldIncompleteTrayDescription, (System.Boolean)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_OverallHeight :
						SetVersionAndUpdate<System.Double>(Types.PropertyId.TrayReserveType_OverallHeight, newVersion, ref _fieldOverallHeight, (System.Double)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_NIndexFirstReceptacle :
						SetVersionAndUpdate<System.Int32>(Types.PropertyId.TrayReserveType_NIndexFirstReceptacle, newVersion, ref _fieldNIndexFirstReceptacle, (System.Int32)packet.NewValue);
						break;

					case Types.PropertyId.TrayReserveType_MIndexFirstReceptacle :
						SetVersionAndUpdate<System.Int32>(Types.PropertyId.TrayReserveType_MIndexFirstReceptacle, newVersion, ref _fieldMIndexFirstReceptacle, (System.Int32)packet.NewValue);
						break;

					// Property ids not handled here are passed to the custom hook packet by
					// packet, so one unknown property does not stop the remaining packets.
					default :
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// The Int32 overload only widens the id to Int64 and delegates, so both overloads give the
		/// same result for ids that fit in an int.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObject(System.Int32 nOid)
		{
			return FindObject((System.Int64)nOid);
		}
		/// <summary>
		/// Delegates to InternalFindObject. Only the start message is guarded by IsDebugEnabled,
		/// while the result message in finally is logged on every call.
		/// </summary>
		public override Architecture.Interfaces.IObject FindObject(System.Int64 nOid)
		{
			Architecture.Interfaces.IObject _returnValue = null;

			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", new System.Object[]{nOid, this.ToString()});
			}

			try
			{
				_returnValue = this.InternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// finally also runs when InternalFindObject throws. _returnValue is still null
				// then, so the log reports "did not find" before the exception propagates.
				if(null != _returnValue)
				{
					Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new System.Object[]{nOid, _returnValue.GetType().Name, this.ToString()});
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", new System.Object[]{nOid, this.ToString()});
				}
			}

			return _returnValue;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObjectDeep(System.Int32 nOid)
		{
			return FindObjectDeep((System.Int64)nOid);
		}
		/// <summary>
		/// Same logging and rethrow wrapper as FindObject, around InternalFindObjectDeep.
		/// </summary>
		public override Architecture.Interfaces.IObject FindObjectDeep(System.Int64 nOid)
		{
			Architecture.Interfaces.IObject _returnValue = null;

			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", new System.Object[]{nOid, this.ToString()});
			}

			try
			{
				_returnValue = this.InternalFindObjectDeep(nOid);
			}
			catch(Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(null != _returnValue)
				{
					Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new System.Object[]{nOid, _returnValue.GetType().Name, this.ToString()});
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new System.Object[]{nOid, this.ToString()});
				}
			}

			return _returnValue;
		}

		/// <summary>
		/// Adds this object's child server objects to the caller's dictionary through
		/// InternalGetChildServerObjects, passing the flag and hierarchy level through unchanged.
		/// </summary>
		public override void GetChildServerObjects(System.Boolean bOnlyIncludeLoaded, System.Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, System.Int32> dictServerObjects)
		{
			// The null check sits outside the try, so a missing dictionary throws
			// ArgumentNullException without being logged as an error by the catch below.
			if(null == dictServerObjects)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}
			
			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new System.Object[]{bOnlyIncludeLoaded, nHierarchyLevel, this.ToString()});
			}

			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged is the size of the whole dictionary, including entries the
				// caller put in before this call, not only the entries added here.
				Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new System.Object[]{bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count});
			}
		}

		/// <summary>
		/// Fills the caller's list through InternalGetChildSubObjects. Unlike the other wrappers,
		/// it writes no start or result log and only logs on error.
		/// </summary>
		public override void GetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
		{
		    if (childObjects == null)
		    {
				throw new System.ArgumentNullException("childObjects");
		    }
			
			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindServerObject(System.Int32 nServerObjectId)
		{
			return FindServerObject((System.Int64)nServerObjectId);
		}
		/// <summary>
		/// Same wrapper as FindObject around InternalFindServerObject, taking a server object id
		/// instead of an OID.
		/// </summary>
		public override Architecture.Interfaces.IObject FindServerObject(System.Int64 nServerObjectId)
		{
			Architecture.Interfaces.IObject _returnValue = null;

			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", new System.Object[]{nServerObjectId, this.ToString()});
			}

			try
			{
				_returnValue = this.InternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(null != _returnValue)
				{
					Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new System.Object[]{nServerObjectId, _returnValue.GetType().Name, this.ToString()});
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new System.Object[]{nServerObjectId, this.ToString()});
				}
			}

			return _returnValue;
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override System.Boolean IsReferencedInHierarchy(System.Int32 nOid)
		{
			return IsReferencedInHierarchy((System.Int64)nOid);
		}
		/// <summary>
		/// Returns whether the OID is referenced anywhere in this object's hierarchy. If
		/// InternalIsReferencedInHierarchy throws, the finally block logs the default false before
		/// the exception propagates.
		/// </summary>
		public override System.Boolean IsReferencedInHierarchy(System.Int64 nOid)
		{
			System.Boolean _returnValue = false;

			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new System.Object[]{nOid, this.ToString()});
			}

			try
			{
				_returnValue = this.InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new System.Object[]{nOid, _returnValue, this.ToString()});
			}

			return _returnValue;
		}

		#endregion // Methods
	}
}
