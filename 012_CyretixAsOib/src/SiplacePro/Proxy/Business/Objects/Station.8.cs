/*
 * Supplies the undo handling and the object-tree searches for Station. Undo swaps one stored
 * property value with the live field and writes the old live value back into the operation, so the
 * same operation can be applied again to reverse it. The search and collection methods check the
 * station first. They then visit its four child fields in a fixed order: Comments,
 * HardwareConfiguration, ExternalLinks, StaticVisionSystem. Finally they hand off to an On… hook
 * for anything else. Every public search logs any exception at Error level and rethrows it
 * unchanged.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Proxying;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation
	{
		#region IUndo Members

		/// <summary>
		/// Swaps the live field with the value held in the operation and leaves the previous live
		/// value in the operation. Example: OffsetX is 5.0 and the operation holds 2.0; after Undo,
		/// OffsetX is 2.0 and the operation holds 5.0, so a second call restores 5.0.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property entry of the operation is read and updated here.
			UndoProperty op = operation[0];
			PropertyId propertyId = op.Id;
			object value = op.Value;
			switch (propertyId)
			{
				case PropertyId.Station_CanScanComponentBarcodes:
					{
						// The log shows the live value before the swap as "Value" and the stored
						// value as "Orig Value"; the cast on the next lines needs the stored value
						// to be a boxed Boolean, otherwise it throws.
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCanScanComponentBarcodes.ToString() + "] Orig Value = [" + value + "].", "Undo");
						Boolean tempValue = _fieldCanScanComponentBarcodes;
						_fieldCanScanComponentBarcodes = (Boolean)value;
						// value now carries the state before the undo, and the line after the
						// switch writes it back into the operation.
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_HasPCBBarcodeReadingSystem:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHasPCBBarcodeReadingSystem.ToString() + "] Orig Value = [" + value + "].", "Undo");
						Boolean tempValue = _fieldHasPCBBarcodeReadingSystem;
						_fieldHasPCBBarcodeReadingSystem = (Boolean)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_OffsetX:
					{
						// Double properties follow the same swap; the stored object must be a
						// boxed Double, since unboxing a boxed Int32 or Single to Double throws.
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
						Double tempValue = _fieldOffsetX;
						_fieldOffsetX = (Double)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_OffsetY:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
						Double tempValue = _fieldOffsetY;
						_fieldOffsetY = (Double)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_OffsetZ:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + value + "].", "Undo");
						Double tempValue = _fieldOffsetZ;
						_fieldOffsetZ = (Double)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_SkipPCB:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSkipPCB + "] Orig Value = [" + value + "].", "Undo");
						// The enum value is swapped like the primitives; a boxed value of another
						// enum type or an int would fail the cast.
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SkipBoardWithUnknownBarcode tempValue = _fieldSkipPCB;
						_fieldSkipPCB = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SkipBoardWithUnknownBarcode)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_IPName:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIPName + "] Orig Value = [" + value + "].", "Undo");
						String tempValue = _fieldIPName;
						// A String cast accepts null, so an undo can restore a null IP name.
						_fieldIPName = (String)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_IPAddress:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIPAddress + "] Orig Value = [" + value + "].", "Undo");
						// The IP address is stored as an Int32, so the value kept in the operation
						// must also be a boxed Int32.
						Int32 tempValue = _fieldIPAddress;
						_fieldIPAddress = (Int32)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_FixedConveyorRailDefaultDistanceOffset:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFixedConveyorRailDefaultDistanceOffset + "] Orig Value = [" + value + "].", "Undo");
						Double tempValue = _fieldFixedConveyorRailDefaultDistanceOffset;
						_fieldFixedConveyorRailDefaultDistanceOffset = (Double)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_Allow407TraceSOKO:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAllow407TraceSOKO.ToString() + "] Orig Value = [" + value + "].", "Undo");
						Boolean tempValue = _fieldAllow407TraceSOKO;
						_fieldAllow407TraceSOKO = (Boolean)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_MaxNumberOfPlacementsPerGantry:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxNumberOfPlacementsPerGantry + "] Orig Value = [" + value + "].", "Undo");
						Int32 tempValue = _fieldMaxNumberOfPlacementsPerGantry;
						_fieldMaxNumberOfPlacementsPerGantry = (Int32)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_TraceabilitySystem:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTraceabilitySystem.ToString() + "] Orig Value = [" + value + "].", "Undo");
						Boolean tempValue = _fieldTraceabilitySystem;
						_fieldTraceabilitySystem = (Boolean)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_HardwareConfiguration:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHardwareConfiguration + "] Orig Value = [" + value + "].", "Undo");
						// An owned child is detached only when it compares unequal to the restored
						// one: it is removed from the sub-object cache and its parent is cleared.
						// Restoring the same instance therefore does not detach it first.
						if ((_fieldHardwareConfiguration != null) && (_fieldHardwareConfiguration != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration)value))
							_fieldHardwareConfiguration.RemoveFromSubObjectCacheAndSetParentNull();
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration tempValue = _fieldHardwareConfiguration;
						_fieldHardwareConfiguration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration)value;
						// A non-null restored child is re-parented to this station and registered
						// in the station's sub-object cache; restoring null leaves the station
						// without a hardware configuration.
						if (_fieldHardwareConfiguration != null)
						{
							_fieldHardwareConfiguration.SetParent(this, false, true);
							_fieldHardwareConfiguration.AddToServerObjectSubObjectCache(this);
						}
						// The previous child, which may now be detached, is what the operation
						// keeps, so undoing again re-attaches it through the same branch.
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_EnableAlternativeComponents:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldEnableAlternativeComponents.ToString() + "] Orig Value = [" + value + "].", "Undo");
						Boolean tempValue = _fieldEnableAlternativeComponents;
						_fieldEnableAlternativeComponents = (Boolean)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_OddShapedComponentOption:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOddShapedComponentOption.ToString() + "] Orig Value = [" + value + "].", "Undo");
						Boolean tempValue = _fieldOddShapedComponentOption;
						_fieldOddShapedComponentOption = (Boolean)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_SoftwareVersion:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + value + "].", "Undo");
						String tempValue = _fieldSoftwareVersion;
						_fieldSoftwareVersion = (String)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_DefaultStationTopologyConfiguration:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDefaultStationTopologyConfiguration + "] Orig Value = [" + value + "].", "Undo");
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration tempValue = _fieldDefaultStationTopologyConfiguration;
						_fieldDefaultStationTopologyConfiguration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_WhisperDownTheLine:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldWhisperDownTheLine.ToString() + "] Orig Value = [" + value + "].", "Undo");
						Boolean tempValue = _fieldWhisperDownTheLine;
						_fieldWhisperDownTheLine = (Boolean)value;
						value = tempValue;
						
						break;
					}
				case PropertyId.Station_StaticVisionSystem:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStaticVisionSystem + "] Orig Value = [" + value + "].", "Undo");
						// StaticVisionSystem is an owned child handled exactly like
						// HardwareConfiguration: detach the old one if different, attach the
						// restored one if not null.
						if ((_fieldStaticVisionSystem != null) && (_fieldStaticVisionSystem != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticVisionSystem)value))
							_fieldStaticVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticVisionSystem tempValue = _fieldStaticVisionSystem;
						_fieldStaticVisionSystem = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticVisionSystem)value;
						if (_fieldStaticVisionSystem != null)
						{
							_fieldStaticVisionSystem.SetParent(this, false, true);
							_fieldStaticVisionSystem.AddToServerObjectSubObjectCache(this);
						}
						value = tempValue;
						
						break;
					}
				default:
					{
						// Any property not listed above goes to OnCustomUndo, whose return value
						// becomes the value kept in the operation.
						value = OnCustomUndo(propertyId, value);
						break;
					}
			}

			// Writing the swapped value back keeps the operation reversible; skipping this would
			// make a second Undo reapply the same old value.
			op.Value = value;
		}

		#endregion
		
		#region IObject Members

		/// <summary>
		/// The Int32 overloads widen the id to long and forward, so the behaviour is that of the
		/// Int64 version.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(System.Int32 nOid)
		{
			return this.InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Compares only the station's own OID itself; any other id is passed to
		/// InternalFindSubObject rather than walking the four child fields as the deep search does.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(System.Int64 nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
				return this.InternalFindSubObject(nOid);
			}
			catch (System.Exception ex)
			{
				// The exception is logged and rethrown with a bare throw, which keeps the original
				// stack trace for the caller.
				Logger.DoLog("Station.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int32 nOid)
		{
			return this.InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Searches in order: the station itself, then Comments, HardwareConfiguration,
		/// ExternalLinks and StaticVisionSystem, each checked by its own OID before its subtree.
		/// Null children are skipped, and the first match wins, so an id present in two branches
		/// resolves to the earlier one.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int64 nOid)
		{
			try
			{
				IObject objectFound = null;
				if (this.OID_Long == nOid)
				{
					return this;
				}
				if (_fieldComments != null)
				{
					// A direct OID match on the child returns it without a recursive call.
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					else
					{
						objectFound = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
						if (objectFound != null)
						{
							return objectFound;
						}
					}
				}
				if (_fieldHardwareConfiguration != null)
				{
					if (_fieldHardwareConfiguration.OID_Long == nOid)
					{
						return _fieldHardwareConfiguration;
					}
					else
					{
						objectFound = ((InternalIObject)_fieldHardwareConfiguration).InternalFindObjectDeep(nOid);
						if (objectFound != null)
						{
							return objectFound;
						}
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					else
					{
						objectFound = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
						if (objectFound != null)
						{
							return objectFound;
						}
					}
				}
				if (_fieldStaticVisionSystem != null)
				{
					if (_fieldStaticVisionSystem.OID_Long == nOid)
					{
						return _fieldStaticVisionSystem;
					}
					else
					{
						objectFound = ((InternalIObject)_fieldStaticVisionSystem).InternalFindObjectDeep(nOid);
						if (objectFound != null)
						{
							return objectFound;
						}
					}
				}
				// Reached only when no field matched; whatever the hook returns, null included, is
				// the result.
				objectFound = OnInternalFindObjectDeep(nOid);
				return objectFound;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Station.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(System.Int32 nServerObjectId)
		{
			return this.InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the deep search, the station does not compare the child OIDs itself; each child's
		/// own InternalFindServerObject decides whether it or something below it matches. The order
		/// of children is the same.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(System.Int64 nServerObjectId)
		{
			try
			{
				IObject objectFound = null;
				if (this.OID_Long == nServerObjectId)
				{
					return this;
				}
				if (_fieldComments != null)
				{
					objectFound = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (objectFound != null)
					{
						return objectFound;
					}
				}
				if (_fieldHardwareConfiguration != null)
				{
					objectFound = ((InternalIObject)_fieldHardwareConfiguration).InternalFindServerObject(nServerObjectId);
					if (objectFound != null)
					{
						return objectFound;
					}
				}
				if (_fieldExternalLinks != null)
				{
					objectFound = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (objectFound != null)
					{
						return objectFound;
					}
				}
				if (_fieldStaticVisionSystem != null)
				{
					objectFound = ((InternalIObject)_fieldStaticVisionSystem).InternalFindServerObject(nServerObjectId);
					if (objectFound != null)
					{
						return objectFound;
					}
				}
				// If no child branch returned a non-null object, the hook's answer, possibly null,
				// is returned.
				objectFound = OnInternalFindServerObject(nServerObjectId);
				return objectFound;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Station.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Fills dictServerObjects with server objects below the station; the station itself is not
		/// added here. Children that are resource objects are skipped together with their subtrees,
		/// and bOnlyIncludeLoaded is passed through unchanged.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before descending, so all four children and the hook
				// receive the same level. Example: a call with 0 passes 1 to each. Because the int
				// is passed by value, the caller's level is not changed.
				nHierarchyLevel++;
				if (_fieldComments != null)
				{
					// Resource objects and everything under them are left out of the collection.
					if (!_fieldComments.IsResourceObject)
					{
						((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldHardwareConfiguration != null)
				{
					if (!_fieldHardwareConfiguration.IsResourceObject)
					{
						((InternalIObject)_fieldHardwareConfiguration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (!_fieldExternalLinks.IsResourceObject)
					{
						((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldStaticVisionSystem != null)
				{
					if (!_fieldStaticVisionSystem.IsResourceObject)
					{
						((InternalIObject)_fieldStaticVisionSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Station.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Collects sub-objects into childObjects by delegating to the children and the hook; the
		/// station adds nothing to the list in this method.
		/// </summary>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			try
			{
				if (_fieldComments != null)
				{
					// Both resource and named children are skipped, so neither they nor their
					// subtrees contribute sub-objects.
					if (!_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
					{
						((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldHardwareConfiguration != null)
				{
					if (!_fieldHardwareConfiguration.IsResourceObject && !_fieldHardwareConfiguration.IsNamedObject)
					{
						((InternalIObject)_fieldHardwareConfiguration).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (!_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
					{
						((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldStaticVisionSystem != null)
				{
					if (!_fieldStaticVisionSystem.IsResourceObject && !_fieldStaticVisionSystem.IsNamedObject)
					{
						((InternalIObject)_fieldStaticVisionSystem).InternalGetChildSubObjects(childObjects);
					}
				}
				// The hook runs last, after all four child branches, so anything it adds follows
				// the children's entries in the list.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Station.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(System.Int32 nOid)
		{
			return this.InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true as soon as the id equals the station's OID, a child's OID, or something
		/// inside a child's hierarchy, checked in the fixed child order; null children are skipped.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(System.Int64 nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return true;
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return true;
					}
					// The child's own hierarchy is searched only after its direct OID did not
					// match.
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldHardwareConfiguration != null)
				{
					if (_fieldHardwareConfiguration.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldHardwareConfiguration).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldStaticVisionSystem != null)
				{
					if (_fieldStaticVisionSystem.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldStaticVisionSystem).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// When neither the station nor any child branch holds the id, the hook decides the
				// result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Station.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
				
		#endregion
	}
}
