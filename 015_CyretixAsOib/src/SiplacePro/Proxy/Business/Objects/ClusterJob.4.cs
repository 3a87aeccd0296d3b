/*
 * Keeps a proxy-side ClusterJob in step with the server and answers lookups within its object
 * tree. ProcessUpdateNotification applies pushed property changes to the backing fields.
 * IUndo.Undo swaps a field with a recorded value and stores the displaced value back into the same
 * undo record. The public Find…, GetChild… and IsReferencedInHierarchy methods wrap matching
 * Internal… methods with logging that records the start, any exception (then rethrown) and the
 * outcome. The int-OID overloads widen to long and forward to the long versions.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Each packet in the notification is handled on its own, in order. The property id picks
		/// which backing field changes, and the packet version is passed along with the new value.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				// The int id is cast straight to PropertyId. NewValue is then unboxed to the
				// field's exact type, so a packet whose boxed type differs (for example an int
				// where long is expected) throws InvalidCastException.
				switch ((PropertyId)packet.PropertyId_Int)
				{
				// Reference properties arrive as a long OID rather than an object. The helper gets
				// both the object field and its id holder so it can update the reference.
				case PropertyId.ClusterJob_SetupRefRef:
					SetVersionAndUpdateReference(PropertyId.ClusterJob_SetupRefRef, version, ref _fieldSetupRef, _fieldSetupRefId, (long)packet.NewValue);
					break;
				case PropertyId.ClusterJob_OptimizerId:
					SetVersionAndUpdate(PropertyId.ClusterJob_OptimizerId, version, ref _fieldOptimizerId, (string)packet.NewValue);
					break;
				case PropertyId.ClusterJob_XMLClusterKeyData:
					// The XML key data comes in as a StreamWrapper object rather than an OID.
					SetVersionAndUpdate(PropertyId.ClusterJob_XMLClusterKeyData, version, ref _fieldXMLClusterKeyData, (StreamWrapper)packet.NewValue);
					break;
				case PropertyId.ClusterJob_JobFolder:
					SetVersionAndUpdateReference(PropertyId.ClusterJob_JobFolder, version, ref _fieldJobFolder, _fieldJobFolderId, (long)packet.NewValue);
					break;
				case PropertyId.ClusterJob_RecipeFolder:
					SetVersionAndUpdateReference(PropertyId.ClusterJob_RecipeFolder, version, ref _fieldRecipeFolder, _fieldRecipeFolderId, (long)packet.NewValue);
					break;
				case PropertyId.ClusterJob_SetupFolder:
					SetVersionAndUpdateReference(PropertyId.ClusterJob_SetupFolder, version, ref _fieldSetupFolder, _fieldSetupFolderId, (long)packet.NewValue);
					break;
				case PropertyId.ClusterJob_TableFolder:
					SetVersionAndUpdateReference(PropertyId.ClusterJob_TableFolder, version, ref _fieldTableFolder, _fieldTableFolderId, (long)packet.NewValue);
					break;
				case PropertyId.ClusterJob_InventoryRef:
					SetVersionAndUpdateReference(PropertyId.ClusterJob_InventoryRef, version, ref _fieldInventory, _fieldInventoryId, (long)packet.NewValue);
					break;
				case PropertyId.ClusterJob_RestrictionRef:
					SetVersionAndUpdateReference(PropertyId.ClusterJob_RestrictionRef, version, ref _fieldRestriction, _fieldRestrictionId, (long)packet.NewValue);
					break;
				case PropertyId.ClusterJob_SplitTableModeSetting:
					SetVersionAndUpdate(PropertyId.ClusterJob_SplitTableModeSetting, version, ref _fieldSplitTableModeSetting, (SplitTableMode)packet.NewValue);
					break;
				// Any property id not listed here, including ones the enum does not name, goes to
				// the custom hook, so extra properties can be handled without touching this
				// switch.
				default:
					OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}

		/// <summary>
		/// Widening int to long is lossless, so this overload gives the same result as the long
		/// version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Only the "Starting" message depends on IsDebugEnabled. The found or not-found message in
		/// the finally block is written on every call.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			try
			{
				result = InternalFindObject(nOid);
				return result;
			}
			catch (Exception exception)
			{
				Logger.DoLog("ClusterJob.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The finally block also runs when the lookup throws. In that case result is still
				// null, so the not-found message follows the error entry.
				if (result != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Works like FindObject but delegates to InternalFindObjectDeep. It runs inside a log
		/// context scope named after the method, which is disposed when the method returns or
		/// throws.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject result = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
				}
				try
				{
					result = InternalFindObjectDeep(nOid);
					return result;
				}
				catch (Exception exception)
				{
					Logger.DoLog("ClusterJob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					if (result != null)
					{
						Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
					}
					else
					{
						Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
					}
				}
			}
		}

		/// <summary>
		/// Fills the caller's dictionary with child server objects. The flag and hierarchy level
		/// are passed through unchanged, and what they limit is decided by
		/// InternalGetChildServerObjects.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// Checked before the try block, so a null dictionary throws without the error log
				// entry. It also keeps the finally block from dereferencing null.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
				}
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception exception)
				{
					Logger.DoLog("ClusterJob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					// Count is the dictionary's total size, including entries the caller put in
					// beforehand. A dictionary holding 3 entries that gains 2 is logged as 5.
					Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Appends sub-objects to the caller's list. Unlike the other wrappers, it writes no start
		/// or result log, only the error entry on exception.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("ClusterJob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Same logging pattern as FindObject, delegating to InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
				result = InternalFindServerObject(nServerObjectId);
				return result;
			}
			catch (Exception exception)
			{
				Logger.DoLog("ClusterJob.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns whether the given OID is referenced somewhere under this object, as decided by
		/// InternalIsReferencedInHierarchy.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				// Starts as false, so an exception is logged as "returning: False" by the finally
				// block before it propagates.
				bool result = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
				}
				try
				{
					result = InternalIsReferencedInHierarchy(nOid);
					return result;
				}
				catch (Exception exception)
				{
					Logger.DoLog("ClusterJob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
				}
			}
		}

		/// <summary>
		/// Reads only the first property of the operation. For each listed property the current
		/// field value and the recorded value trade places. Applying the same operation again
		/// therefore swaps them back.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Throws if the operation holds no properties, since the indexer is used without a
			// count check.
			UndoProperty undoProperty = operation[0];
			PropertyId id = undoProperty.Id;
			object value = undoProperty.Value;
			switch (id)
			{
			case PropertyId.ClusterJob_SetupRefRef:
				// The log line records the current field value and the value about to be restored.
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSetupRef + "] Orig Value = [" + value + "].", "Undo");
				Setup setupRef = _fieldSetupRef;
				_fieldSetupRef = (Setup)value;
				// Each object reference also has an id holder that must match it: the referenced
				// object's OID, or 0 when the reference is cleared.
				if (_fieldSetupRef != null)
				{
					_fieldSetupRefId.SetOID(_fieldSetupRef.OID_Long, SessionInstance);
				}
				else
				{
					_fieldSetupRefId.SetOID(0L, SessionInstance);
				}
				value = setupRef;
				break;
			case PropertyId.ClusterJob_OptimizerId:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOptimizerId + "] Orig Value = [" + value + "].", "Undo");
				string optimizerIdOrig = _fieldOptimizerId;
				_fieldOptimizerId = (string)value;
				value = optimizerIdOrig;
				break;
			case PropertyId.ClusterJob_XMLClusterKeyData:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldXMLClusterKeyData + "] Orig Value = [" + value + "].", "Undo");
				// The outgoing wrapper is detached from this object's sub-object cache and parent
				// first. If the restored value is that same instance, this is skipped, so the
				// wrapper is not detached and then reattached.
				if (_fieldXMLClusterKeyData != null && !ReferenceEquals(_fieldXMLClusterKeyData, value))
				{
					_fieldXMLClusterKeyData.RemoveFromSubObjectCacheAndSetParentNull();
				}
				StreamWrapper xMLClusterKeyDataOrig = _fieldXMLClusterKeyData;
				_fieldXMLClusterKeyData = (StreamWrapper)value;
				// The restored wrapper is made a child of this object and registered in its
				// sub-object cache, reversing the detach done for the outgoing one.
				if (_fieldXMLClusterKeyData != null)
				{
					_fieldXMLClusterKeyData.SetParent((IObject)this, false, true);
					_fieldXMLClusterKeyData.AddToServerObjectSubObjectCache(this);
				}
				// The displaced wrapper becomes the record's value, so a later swap can reattach
				// it.
				value = xMLClusterKeyDataOrig;
				break;
			case PropertyId.ClusterJob_JobFolder:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldJobFolder + "] Orig Value = [" + value + "].", "Undo");
				Folder jobFolderOrig = _fieldJobFolder;
				_fieldJobFolder = (Folder)value;
				if (_fieldJobFolder != null)
				{
					_fieldJobFolderId.SetOID(_fieldJobFolder.OID_Long, SessionInstance);
				}
				else
				{
					_fieldJobFolderId.SetOID(0L, SessionInstance);
				}
				value = jobFolderOrig;
				break;
			case PropertyId.ClusterJob_RecipeFolder:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRecipeFolder + "] Orig Value = [" + value + "].", "Undo");
				Folder recipeFolderOrig = _fieldRecipeFolder;
				_fieldRecipeFolder = (Folder)value;
				if (_fieldRecipeFolder != null)
				{
					_fieldRecipeFolderId.SetOID(_fieldRecipeFolder.OID_Long, SessionInstance);
				}
				else
				{
					_fieldRecipeFolderId.SetOID(0L, SessionInstance);
				}
				value = recipeFolderOrig;
				break;
			case PropertyId.ClusterJob_SetupFolder:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSetupFolder + "] Orig Value = [" + value + "].", "Undo");
				Folder setupFolderOrig = _fieldSetupFolder;
				_fieldSetupFolder = (Folder)value;
				if (_fieldSetupFolder != null)
				{
					_fieldSetupFolderId.SetOID(_fieldSetupFolder.OID_Long, SessionInstance);
				}
				else
				{
					_fieldSetupFolderId.SetOID(0L, SessionInstance);
				}
				value = setupFolderOrig;
				break;
			case PropertyId.ClusterJob_TableFolder:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTableFolder + "] Orig Value = [" + value + "].", "Undo");
				Folder tableFolderOrig = _fieldTableFolder;
				_fieldTableFolder = (Folder)value;
				if (_fieldTableFolder != null)
				{
					_fieldTableFolderId.SetOID(_fieldTableFolder.OID_Long, SessionInstance);
				}
				else
				{
					_fieldTableFolderId.SetOID(0L, SessionInstance);
				}
				value = tableFolderOrig;
				break;
			case PropertyId.ClusterJob_InventoryRef:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldInventory + "] Orig Value = [" + value + "].", "Undo");
				Inventory inventoryOrig = _fieldInventory;
				_fieldInventory = (Inventory)value;
				if (_fieldInventory != null)
				{
					_fieldInventoryId.SetOID(_fieldInventory.OID_Long, SessionInstance);
				}
				else
				{
					_fieldInventoryId.SetOID(0L, SessionInstance);
				}
				value = inventoryOrig;
				break;
			case PropertyId.ClusterJob_RestrictionRef:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRestriction + "] Orig Value = [" + value + "].", "Undo");
				OptRestrictions restrictionRefOrig = _fieldRestriction;
				_fieldRestriction = (OptRestrictions)value;
				if (_fieldRestriction != null)
				{
					_fieldRestrictionId.SetOID(_fieldRestriction.OID_Long, SessionInstance);
				}
				else
				{
					_fieldRestrictionId.SetOID(0L, SessionInstance);
				}
				value = restrictionRefOrig;
				break;
			case PropertyId.ClusterJob_SplitTableModeSetting:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSplitTableModeSetting + "] Orig Value = [" + value + "].", "Undo");
				SplitTableMode splitTableModeSettingOrig = _fieldSplitTableModeSetting;
				_fieldSplitTableModeSetting = (SplitTableMode)value;
				value = splitTableModeSettingOrig;
				break;
			// Unknown ids are handed to the custom hook, whose return value takes the place of the
			// swapped-out value.
			default:
				value = OnCustomUndo(id, value);
				break;
			}
			// Writing the displaced value back into the record is what lets the same operation be
			// applied again to reverse this one.
			undoProperty.Value = value;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches this object's own OID first. Any other OID is looked up among its sub-objects,
		/// which returns whatever InternalFindSubObject yields, null included.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// OID 0 matches here only if this object's own OID is 0.
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("ClusterJob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Forwards to the long overload, which is declared outside this part of the class.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
	}
}
