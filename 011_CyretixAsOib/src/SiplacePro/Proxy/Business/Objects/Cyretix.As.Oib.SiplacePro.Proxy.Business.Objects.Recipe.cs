/*
 * Keeps a client-side Recipe proxy in step with server notifications, and provides lookup, child
 * enumeration and undo over its fields. A create notification is routed by association id either
 * to the matching child collection or to the single AdditionalOperationInformation member. A
 * delete notification is offered to each member in a fixed order until one claims the OID. Update
 * packets are applied one property at a time through version-aware setters. The public find and
 * enumeration methods wrap their Internal counterparts with logging and rethrow. Undo swaps the
 * stored value with the live field so the same operation can be applied again to reverse itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization.Formatters;
using System.Security.Permissions;

using Cyretix.As.Oib.Common.Proxy.Logging;
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Services;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Events;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Composite;

	/// <summary>
	/// Holds the programming data.
	/// </summary>
	public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IUndo
	{
		#region ProcessCreateNotification
		/// <summary>
		/// Processes the create notification.
		/// </summary>
		/// <param name="notificationCreate">The notification create.</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id on the notification decides which member receives the new sub
			// object; collection members build and register the child themselves.
			switch ((AssociationId) notificationCreate.AID_Int)
			{
				case AssociationId.Recipe_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Recipe_m_spBoardElements:
					_fieldBoardElements.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Recipe_m_spBoard2Elements:
					_fieldBoard2Elements.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Recipe_m_spAdditionalOperationInformation:
					// A new AdditionalOperationInformation is obtained only when none is held or
					// the held one still has OID 0; a held instance with a nonzero OID is kept, so
					// a repeated create notification for this association does not replace it.
					if ((_fieldAdditionalOperationInformation == null)
						|| (_fieldAdditionalOperationInformation.OID == 0))
					{
						// The helper is given the session, the notification and this recipe, so
						// the object it gets or creates is tied to this recipe as its owner.
						_fieldAdditionalOperationInformation = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AdditionalOperationInformation>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.Recipe_m_spWaferLevelPackageBoardElements:
					_fieldWaferLevelPackageBoardElements.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Recipe_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					// Association ids with no case here go to the custom hook instead of being
					// dropped, so other parts of the partial class can handle them.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Processes the delete sub object notification.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The delete OID.</param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{

			// The OID is offered to each member in turn: comments, board elements, board2
			// elements, additional operation information, wafer level package board elements, then
			// external links. The first member that reports it ends the search with true, so at
			// most one member removes it.
			bool bFound;
			bFound = _fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			if (bFound)
			{
				return true;
			}
			bFound = _fieldBoardElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			if (bFound)
			{
				return true;
			}
			bFound = _fieldBoard2Elements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			if (bFound)
			{
				return true;
			}
			// This member is a single object rather than a collection, so its OID is compared
			// directly instead of delegating.
			if ((_fieldAdditionalOperationInformation != null)
				&& (_fieldAdditionalOperationInformation.OID == nDeleteSubObjectOid))
			{
				// The assertion only fires in debug builds; in release builds a non-null
				// ServerParentNamed still gets the RemoveSubObject call below.
				Debug.Assert(ServerParentNamed == null,
					"An object with ServerParent should not have sub objects as members");
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldAdditionalOperationInformation);
				}
				// Clearing the field lets a later create notification for this association pass
				// the null check in ProcessCreateNotification and build a fresh instance.
				_fieldAdditionalOperationInformation = null;
				return true;
			}
			bFound = _fieldWaferLevelPackageBoardElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			if (bFound)
			{
				return true;
			}
			bFound = _fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			if (bFound)
			{
				return true;
			}
			// When no member claims the OID, the custom hook decides what this method returns.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes the update notification.
		/// </summary>
		/// <param name="notificationUpdate">The notification update.</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet carries one property change with its own version, and packets are
			// applied in the order the notification lists them.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				// NewValue is unboxed to the field's type; if a packet carried a boxed value of
				// another type, such as an int for the double AverageUtilization, the cast would
				// throw InvalidCastException and the remaining packets would not be applied.
				switch ((PropertyId) packet.PropertyId_Int)
				{
					case PropertyId.Recipe_ConveyorLane:
						SetVersionAndUpdate<ConveyorLaneType>(PropertyId.Recipe_ConveyorLane, version, ref _fieldConveyorLane, (ConveyorLaneType) packet.NewValue);
						break;
					case PropertyId.Recipe_SetupRef:
						// For reference properties the packet carries only the referenced object's
						// OID as an int, which is passed together with the id coupler instead of
						// an object instance.
						SetVersionAndUpdateReference<Setup>(PropertyId.Recipe_SetupRef, version, ref _fieldSetup,
							((Coupler) _fieldSetupId), ((int) packet.NewValue));
						break;
					case PropertyId.Recipe_RecipeCycleTime:
						SetVersionAndUpdate<int>(PropertyId.Recipe_RecipeCycleTime, version, ref _fieldRecipeCycleTime, (int) packet.NewValue);
						break;
					case PropertyId.Recipe_GenerateTraceInformation:
						SetVersionAndUpdate<bool>(PropertyId.Recipe_GenerateTraceInformation, version, ref _fieldGenerateTraceInformation, (bool) packet.NewValue);
						break;
					case PropertyId.Recipe_AverageUtilization:
						SetVersionAndUpdate<double>(PropertyId.Recipe_AverageUtilization, version, ref _fieldAverageUtilization, (double) packet.NewValue);
						break;
					case PropertyId.Recipe_AdditionalOperationInformation:
						// Unlike the reference properties, this packet's NewValue is cast directly
						// to an AdditionalOperationInformation object.
						SetVersionAndUpdate<AdditionalOperationInformation>(PropertyId.Recipe_AdditionalOperationInformation, version, ref _fieldAdditionalOperationInformation, (AdditionalOperationInformation) packet.NewValue);
						break;
					case PropertyId.Recipe_SplitTableModeSetting:
						SetVersionAndUpdate<SplitTableMode>(PropertyId.Recipe_SplitTableModeSetting, version, ref _fieldSplitTableModeSetting, (SplitTableMode) packet.NewValue);
						break;
					case PropertyId.Recipe_LotSizeCountUnit:
						SetVersionAndUpdate<LotSizeCountUnit>(PropertyId.Recipe_LotSizeCountUnit, version, ref _fieldLotSizeCountUnit, (LotSizeCountUnit) packet.NewValue);
						break;
					case PropertyId.Recipe_SpecialHandling:
						SetVersionAndUpdate<RecipeHandling>(PropertyId.Recipe_SpecialHandling, version, ref _fieldSpecialHandling, (RecipeHandling) packet.NewValue);
						break;
					case PropertyId.Recipe_FractionNumber:
						SetVersionAndUpdate<int>(PropertyId.Recipe_FractionNumber, version, ref _fieldFractionNumber, (int) packet.NewValue);
						break;
					case PropertyId.Recipe_FractionCount:
						SetVersionAndUpdate<int>(PropertyId.Recipe_FractionCount, version, ref _fieldFractionCount, (int) packet.NewValue);
						break;
					case PropertyId.Recipe_PrinterSetupRef:
						SetVersionAndUpdateReference<PrinterSetup>(PropertyId.Recipe_PrinterSetupRef, version, ref _fieldPrinterSetup,
							((Coupler) _fieldPrinterSetupId), ((int) packet.NewValue));
						break;
					case PropertyId.Recipe_CheckIntegrityForAllConveyorLanes:
						SetVersionAndUpdate<bool>(PropertyId.Recipe_CheckIntegrityForAllConveyorLanes, version, ref _fieldCheckIntegrityForAllConveyorLanes, (bool) packet.NewValue);
						break;
					case PropertyId.Recipe_BoardElement2OptimzationMode:
						SetVersionAndUpdate<RecipeBoard2OptimizationMode>(PropertyId.Recipe_BoardElement2OptimzationMode, version, ref _fieldBoardElement2OptimzationMode, (RecipeBoard2OptimizationMode) packet.NewValue);
						break;
					case PropertyId.Recipe_EnableProxyMode:
						SetVersionAndUpdate<bool>(PropertyId.Recipe_EnableProxyMode, version, ref _fieldEnableProxyMode, (bool) packet.NewValue);
						break;
					default:
						// Property ids with no case here go to the custom hook, one packet at a
						// time.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion ProcessCreateNotification
		#region FindObject
		/// <summary>
		/// Find the specified OID in this object
		/// </summary>
		/// <param name="nOid">The OID to find</param>
		/// <returns></returns>
		public override IObject FindObject(int nOid)
		{
			// Starting at null means the finally block reports "did not find" both for a real miss
			// and when the search throws.
			IObject retObj = null;
			// Only the start message checks IsDebugEnabled; the result messages in the finally
			// block are logged without this check.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
			}
			try
			{
				retObj = InternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Recipe.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				// A bare throw rethrows the original exception with its stack trace after it has
				// been logged.
				throw;
			}
			finally
			{
				// The finally block runs on success and on failure, so a result line is written
				// for every call.
				if (retObj != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retObj.GetType().Name, this);
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
				}
			}
			return retObj;
		}

		/// <summary>
		/// Find the specified OID in this object and if not found in all sub objects
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject FindObjectDeep(int nOid)
		{
			// Same logging pattern as FindObject, but delegates to InternalFindObjectDeep, which
			// the summary describes as also searching the sub objects.
			IObject retObj = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
			}
			try
			{
				retObj = InternalFindObjectDeep(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Recipe.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (retObj != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retObj.GetType().Name, this);
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
				}
			}
			return retObj;
		}
		#endregion FindObject
		#region GetChildServerObjects
		/// <summary>
		/// Finds all child ServerObjectBase of this object, and needs to be implemented in a non virtual method of the derivate!
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only include loaded server objects.</param>
		/// <param name="nHierarchyLevel">The hierarchy level: Select up to that level in the hierarchy.</param>
		/// <param name="dictServerObjects">The dictionary containing all the found  <see cref="ServerObjectBase"/></param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before the try, so the finally block never reads Count from a
			// null dictionary.
			if (dictServerObjects == null)
				throw (new ArgumentNullException("dictServerObjects"));
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",
					bOnlyIncludeLoaded, nHierarchyLevel, this);
			}
			try
			{
				// Results are added to the caller's dictionary, keyed by server object with an int
				// value, and the hierarchy level limits how deep the search goes.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Recipe.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				// Count covers every entry in the dictionary, including any the caller had added
				// before this call.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
			}
		}
		#endregion GetChildServerObjects
		#region GetChildSubObjects
		/// <summary>
		/// Gets all direct children subobject of an object object.
		/// </summary>
		/// <param name="childObjects">all child objects found.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The caller's list is required; children are appended to it rather than returned in a
			// new list.
			if (childObjects == null)
				throw (new ArgumentNullException("childObjects"));
			try
			{

				// Unlike the other wrappers here, this one writes no start or result message; only
				// failures are logged.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Recipe.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion GetChildSubObjects
		#region FindServerObject
		/// <summary>
		/// Finds a specific server object of type <see cref="ServerObjectBase" />.
		/// </summary>
		/// <param name="nServerObjectId">The OID to the search server object.</param>
		/// <returns><see cref="IObject"/></returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Same pattern as FindObject, restricted to server objects; null is returned and
			// logged when nothing matches.
			IObject retObj = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
			}
			try
			{
				retObj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Recipe.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (retObj != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
						nServerObjectId, retObj.GetType().Name, this);
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
				}
			}
			return retObj;
		}
		#endregion FindServerObject
		#region IsReferencedInHierarchy
		/// <summary>
		/// Determines whether this object is referenced in hierarchy
		/// </summary>
		/// <param name="nOid">The n OID to be checked</param>
		/// <returns>
		///   <c>True</c> if it is referenced; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Defaults to false, so the result message in finally reports false when the check
			// throws.
			bool bIsReferenced = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
			}
			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Recipe.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, this);
			}
			return bIsReferenced;
		}
		#endregion IsReferencedInHierarchy

		/// <summary>
		/// Only the first UndoProperty of the operation is read. The field takes the stored value,
		/// and the value it held is written back into the operation, so applying the same operation
		/// again reverses the undo. Example: RecipeCycleTime holds 50 and the operation holds 40;
		/// after Undo the field holds 40 and the operation holds 50, and a second call restores 50.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			// origValue is reused: it first holds the value to restore, then the replaced current
			// value that is written back at the end.
			Object origValue = undoProperty.Value;
			switch (propertyId)
			{
				case PropertyId.Recipe_ConveyorLane:
					{
						// The current and original values are logged before the swap, so the log
						// shows the state being left.
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConveyorLane + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldConveyorLane;
						_fieldConveyorLane = (ConveyorLaneType) origValue;
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_SetupRef:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSetup + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldSetup;
						// For reference properties, the object field and its id coupler are kept
						// consistent: the coupler takes the restored object's OID.
						_fieldSetup = (Setup) origValue;
						if (_fieldSetup != null)
						{
							_fieldSetupId.SetOID(_fieldSetup.OID, SessionInstance);
						}
						else
						{
							// An OID of 0 marks the coupler as referring to no object when the
							// restored reference is null.
							_fieldSetupId.SetOID(0, SessionInstance);
						}
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_RecipeCycleTime:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRecipeCycleTime + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldRecipeCycleTime;
						_fieldRecipeCycleTime = (int) origValue;
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_GenerateTraceInformation:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldGenerateTraceInformation + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldGenerateTraceInformation;
						_fieldGenerateTraceInformation = (bool) origValue;
						origValue = tempValue;
						break;
					}
				// Properties without a case here, such as LotSizeCountUnit and
				// AdditionalOperationInformation, fall through to the default branch.
				case PropertyId.Recipe_AverageUtilization:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAverageUtilization + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldAverageUtilization;
						_fieldAverageUtilization = (double) origValue;
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_SplitTableModeSetting:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSplitTableModeSetting + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldSplitTableModeSetting;
						_fieldSplitTableModeSetting = (SplitTableMode) origValue;
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_SpecialHandling:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSpecialHandling + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldSpecialHandling;
						_fieldSpecialHandling = (RecipeHandling) origValue;
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_FractionNumber:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFractionNumber + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldFractionNumber;
						_fieldFractionNumber = (int) origValue;
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_FractionCount:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFractionCount + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldFractionCount;
						_fieldFractionCount = (int) origValue;
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_PrinterSetupRef:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPrinterSetup + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldPrinterSetup;
						// A stored value of another type would make this cast throw before the
						// field or its coupler change, and the operation would keep its value.
						_fieldPrinterSetup = (PrinterSetup) origValue;
						if (_fieldPrinterSetup != null)
						{
							_fieldPrinterSetupId.SetOID(_fieldPrinterSetup.OID, SessionInstance);
						}
						else
						{
							_fieldPrinterSetupId.SetOID(0, SessionInstance);
						}
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_CheckIntegrityForAllConveyorLanes:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCheckIntegrityForAllConveyorLanes + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldCheckIntegrityForAllConveyorLanes;
						_fieldCheckIntegrityForAllConveyorLanes = (bool) origValue;
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_BoardElement2OptimzationMode:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardElement2OptimzationMode + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldBoardElement2OptimzationMode;
						_fieldBoardElement2OptimzationMode = (RecipeBoard2OptimizationMode) origValue;
						origValue = tempValue;
						break;
					}
				case PropertyId.Recipe_EnableProxyMode:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldEnableProxyMode + "] Orig Value = [" + origValue + "].", "Undo");
						object tempValue = _fieldEnableProxyMode;
						_fieldEnableProxyMode = (bool) origValue;
						origValue = tempValue;
						break;
					}
				default:
					{
						// The custom hook must perform the swap itself and return the replaced
						// value, which then becomes the operation's stored value.
						origValue = OnCustomUndo(propertyId, origValue);
						break;
					}
			}
			// Writing back the replaced value is what makes repeated undo calls toggle between the
			// two values.
			undoProperty.Value = origValue;
		}

		#region InternalFindObject
		/// <summary>
		/// Find the specified OID in this object
		/// </summary>
		/// <param name="nOid">The OID to find</param>
		/// <returns>
		/// <c>Null</c> if nothing was found
		/// </returns>
		public override IObject InternalFindObject(int nOid)
		{
			// The recipe itself matches when its own OID equals the requested one; otherwise the
			// search continues in its sub objects, and any exception is logged and rethrown to the
			// public FindObject wrapper.
			try
			{
				if (OID == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Recipe.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion InternalFindObject
	}
}
