/*
 * Partial TrayReserveType code that reverts one recorded property change and searches or collects
 * objects among its child fields. Undo reads the first entry of an UndoOperation and swaps the
 * stored field with the entry's value. It then writes the replaced value back into that entry, so
 * applying the same entry again reverses the undo. The find methods check this object's OID, then
 * each non-null child field in one fixed order, then an On... hook. The two collection methods
 * walk the same children, skipping resource objects, and for sub-objects also named objects. Every
 * catch block logs the exception at error level and rethrows it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	
	public sealed partial class TrayReserveType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
		
				#region IUndo implementation
		/// <summary>
		/// Reverts a single property change, chosen by the property id in the operation's first
		/// entry. Known ids are handled inline, and any other id goes to OnCustomUndo. The entry is
		/// updated in place rather than replaced, so the caller's operation object ends up holding
		/// the value that this call overwrote.
		/// </summary>
		void IUndo.Undo(UndoOperation operation) {
			// Only index 0 is read; any further entries in the operation are not touched by this
			// method.
			var up = operation[0];
			
			var propId = up.Id;
			// Holds the value to restore; each case below reuses this variable to carry the
			// overwritten value back out.
			var origValue = up.Value;
			
			// Every case follows the same order: log, remember the current field, assign the
			// recorded value, and put the remembered value into origValue. Changing that order
			// would lose the value needed for the reverse step.
			switch(propId) {
			case PropertyId.TrayReserveType_UsersFirstReceptacle:
				// The log shows the field's value before the restore next to the value being
				// restored, which lets both sides of the swap be traced.
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldUsersFirstReceptacle +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				// Example: the field holds a new value and the entry holds the old one. After the
				// next two lines the field holds the old value and origValue holds the new one,
				// ready to be written back at the end.
				var oldValue_UsersFirstReceptacle = _fieldUsersFirstReceptacle;
				// The cast throws if the entry's value is not of the UsersFirstReceptacle type,
				// and the field is then left unchanged.
				_fieldUsersFirstReceptacle = (UsersFirstReceptacle)origValue; 
				origValue = oldValue_UsersFirstReceptacle;
				break;
			
			case PropertyId.TrayReserveType_FirstReceptacleLocationX:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldFirstReceptacleLocationX +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_FirstReceptacleLocationX = _fieldFirstReceptacleLocationX;
				// Unboxing to double needs a boxed double exactly. A boxed int, such as 10 instead
				// of 10.0, throws InvalidCastException, and null throws NullReferenceException.
				_fieldFirstReceptacleLocationX = (System.Double)origValue; 
				origValue = oldValue_FirstReceptacleLocationX;
				break;
			
			case PropertyId.TrayReserveType_FirstReceptacleLocationY:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldFirstReceptacleLocationY +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_FirstReceptacleLocationY = _fieldFirstReceptacleLocationY;
				// Same swap as for X. The X and Y values are stored in separate entries, so
				// undoing one leaves the other as it is.
				_fieldFirstReceptacleLocationY = (System.Double)origValue; 
				origValue = oldValue_FirstReceptacleLocationY;
				break;
			
			case PropertyId.TrayReserveType_AsymmetricDefaultMarginX:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldAsymmetricDefaultMarginX +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_AsymmetricDefaultMarginX = _fieldAsymmetricDefaultMarginX;
				// The cast to MarginX throws if the recorded value is of another type, and the
				// field keeps its current value.
				_fieldAsymmetricDefaultMarginX = (MarginX)origValue; 
				origValue = oldValue_AsymmetricDefaultMarginX;
				break;
			
			case PropertyId.TrayReserveType_AsymmetricDefaultMarginY:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldAsymmetricDefaultMarginY +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_AsymmetricDefaultMarginY = _fieldAsymmetricDefaultMarginY;
				_fieldAsymmetricDefaultMarginY = (MarginY)origValue; 
				origValue = oldValue_AsymmetricDefaultMarginY;
				break;
			
			case PropertyId.TrayReserveType_AsymmetricMargins:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldAsymmetricMargins +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_AsymmetricMargins = _fieldAsymmetricMargins;
				// A null or non-bool entry value makes this unboxing throw before the assignment
				// happens.
				_fieldAsymmetricMargins = (System.Boolean)origValue; 
				origValue = oldValue_AsymmetricMargins;
				break;
			
			case PropertyId.TrayReserveType_BaseTypeID:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldBaseTypeID +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_BaseTypeID = _fieldBaseTypeID;
				// The cast to ResourceIDs throws if the recorded value is of another type.
				_fieldBaseTypeID = (ResourceIDs)origValue; 
				origValue = oldValue_BaseTypeID;
				break;
			
			case PropertyId.TrayReserveType_DefaultFeederType:
				// Unlike the value cases, this reference case also moves parent and cache
				// membership from the replaced feeder type to the restored one.
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldDefaultFeederType +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				// The comparison is by reference, since the operands are interface-typed. If the
				// recorded object is the same instance as the current one, it is not detached, so
				// restoring an identical reference keeps its links intact.
				if (_fieldDefaultFeederType != null && _fieldDefaultFeederType != (IFeederType)origValue) {
					((ObjectBase)_fieldDefaultFeederType).RemoveFromSubObjectCacheAndSetParentNull();
				}
				// Captured after the detach so the entry gets back the same instance that was just
				// unlinked. A later reverse undo then relinks that instance.
				var oldValue_DefaultFeederType = _fieldDefaultFeederType;
				_fieldDefaultFeederType = (IFeederType)origValue; 
				// Restoring null leaves this object with no default feeder type, and nothing is
				// attached.
				if (_fieldDefaultFeederType != null) {
					((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
					((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
				}
				// The entry now holds the detached feeder type or null, which is the state needed
				// to reapply the change.
				origValue = oldValue_DefaultFeederType;
				break;
			
			case PropertyId.TrayReserveType_IncompleteTrayDescription:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldIncompleteTrayDescription +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_IncompleteTrayDescription = _fieldIncompleteTrayDescription;
				_fieldIncompleteTrayDescription = (System.Boolean)origValue; 
				origValue = oldValue_IncompleteTrayDescription;
				break;
			
			case PropertyId.TrayReserveType_OverallHeight:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldOverallHeight +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_OverallHeight = _fieldOverallHeight;
				// Same double swap as the other size and location fields; the entry must hold a
				// boxed double.
				_fieldOverallHeight = (System.Double)origValue; 
				origValue = oldValue_OverallHeight;
				break;
			
			case PropertyId.TrayReserveType_Species:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldSpecies +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_Species = _fieldSpecies;
				// The cast to ReserveSpecies throws if the entry holds a value of another type.
				_fieldSpecies = (ReserveSpecies)origValue; 
				origValue = oldValue_Species;
				break;
			
			case PropertyId.TrayReserveType_PickUpPlaceY:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldPickUpPlaceY +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_PickUpPlaceY = _fieldPickUpPlaceY;
				_fieldPickUpPlaceY = (PickUpPlaceY)origValue; 
				origValue = oldValue_PickUpPlaceY;
				break;
			
			case PropertyId.TrayReserveType_CycleTime:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldCycleTime +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_CycleTime = _fieldCycleTime;
				// Unboxing to int requires a boxed int; a boxed long or double throws here.
				_fieldCycleTime = (System.Int32)origValue; 
				origValue = oldValue_CycleTime;
				break;
			
			case PropertyId.TrayReserveType_HeadWaitTime:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldHeadWaitTime +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_HeadWaitTime = _fieldHeadWaitTime;
				_fieldHeadWaitTime = (System.Int32)origValue; 
				origValue = oldValue_HeadWaitTime;
				break;
			
			case PropertyId.TrayReserveType_SizeX:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldSizeX +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_SizeX = _fieldSizeX;
				// After this swap, applying the same entry once more restores the value that was
				// just replaced. Example: 12.5 is restored to 10.0, and a second application sets
				// 12.5 again.
				_fieldSizeX = (System.Double)origValue; 
				origValue = oldValue_SizeX;
				break;
			
			case PropertyId.TrayReserveType_SizeY:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldSizeY +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_SizeY = _fieldSizeY;
				_fieldSizeY = (System.Double)origValue; 
				origValue = oldValue_SizeY;
				break;
			
			case PropertyId.TrayReserveType_OffsetZeroPointX:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldOffsetZeroPointX +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_OffsetZeroPointX = _fieldOffsetZeroPointX;
				_fieldOffsetZeroPointX = (System.Double)origValue; 
				origValue = oldValue_OffsetZeroPointX;
				break;
			
			case PropertyId.TrayReserveType_OffsetZeroPointY:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldOffsetZeroPointY +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_OffsetZeroPointY = _fieldOffsetZeroPointY;
				_fieldOffsetZeroPointY = (System.Double)origValue; 
				origValue = oldValue_OffsetZeroPointY;
				break;
			
			case PropertyId.TrayReserveType_Color:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldColor +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_Color = _fieldColor;
				// Color is a value type, so the entry receives its own boxed copy of the previous
				// color.
				_fieldColor = (System.Drawing.Color)origValue; 
				origValue = oldValue_Color;
				break;
			
			case PropertyId.TrayReserveType_ConsiderComponentHeight:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldConsiderComponentHeight +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_ConsiderComponentHeight = _fieldConsiderComponentHeight;
				_fieldConsiderComponentHeight = (System.Boolean)origValue; 
				origValue = oldValue_ConsiderComponentHeight;
				break;
			
			case PropertyId.TrayReserveType_DefaultFeederSpeedProfile:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldDefaultFeederSpeedProfile +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_DefaultFeederSpeedProfile = _fieldDefaultFeederSpeedProfile;
				// Stored as a plain int; the swap does not check it against any set of profiles.
				_fieldDefaultFeederSpeedProfile = (System.Int32)origValue; 
				origValue = oldValue_DefaultFeederSpeedProfile;
				break;
			
			case PropertyId.TrayReserveType_PickUpPlaceX:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldPickUpPlaceX +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_PickUpPlaceX = _fieldPickUpPlaceX;
				// The cast to PickUpPlaceX throws if the recorded value is of another type.
				_fieldPickUpPlaceX = (PickUpPlaceX)origValue; 
				origValue = oldValue_PickUpPlaceX;
				break;
			
			case PropertyId.TrayReserveType_NIndexFirstReceptacle:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldNIndexFirstReceptacle +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_NIndexFirstReceptacle = _fieldNIndexFirstReceptacle;
				// Indices are restored as given with no range check against the receptacle matrix.
				_fieldNIndexFirstReceptacle = (System.Int32)origValue; 
				origValue = oldValue_NIndexFirstReceptacle;
				break;
			
			case PropertyId.TrayReserveType_MIndexFirstReceptacle:
				Logger.DoLog("Object [" + ObjectTypeName + "]" + " OID [" + "" + OID +"]" +  " PropertyId [" + "" + propId +"]" +  " Value ] [" + "" + _fieldMIndexFirstReceptacle +"]" +  " Orig Value = [" + origValue + "].", "Undo");
				var oldValue_MIndexFirstReceptacle = _fieldMIndexFirstReceptacle;
				_fieldMIndexFirstReceptacle = (System.Int32)origValue; 
				origValue = oldValue_MIndexFirstReceptacle;
				break;
			// Property ids that have no case here are handed to OnCustomUndo.
			default:
				// Whatever OnCustomUndo returns becomes the entry's new value, so the hook must
				// return the overwritten value for the operation to stay reversible.
				origValue = OnCustomUndo(propId, origValue);
				break;
			}
			
			// Writing the swapped value back is what lets the same entry reverse this undo. If
			// this line were skipped, the entry would still hold the value just applied, and
			// reapplying it would change nothing.
			up.Value = origValue;
		}		
		#endregion IUndo implementation

		/// <seealso cref="M:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindObject(System.Int32)"/>
		public override IObject InternalFindObject(int nOid) {
			// This shallow lookup checks only this object's OID and then defers to
			// InternalFindSubObject; child fields are not walked here.
			try {
				if (OID == nOid) {
					return this;
				} else  {
					return InternalFindSubObject(nOid);
				}
			} catch (Exception exception) {
				// The bare throw rethrows the original exception with its stack trace after
				// logging, so callers still see the failure.
				Logger.DoLog("TrayReserveType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <seealso cref="M:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindObjectDeep(System.Int32)"/>
		public override IObject InternalFindObjectDeep(int nOid) {
			// Depth-first search over the child fields in this order: fiducials, receptacle
			// matrix, comments, default feeder type, assigned tray feeder types, external links,
			// and pick-up place Y rules. The first match wins, so an OID present in two children
			// resolves to the earlier one.
			try {
				IObject foundObject = null;
				if (OID == nOid) {
					return this;
				} else {
					// Null children are skipped. The child's own OID is compared only after its
					// deep search returns null.
					if (_fieldFiducials != null) {
						foundObject = _fieldFiducials.InternalFindObjectDeep(nOid);
						if (foundObject != null) {
							return foundObject;
						}
						if (_fieldFiducials.OID == nOid) {
							return _fieldFiducials;
						}
					}
					if (_fieldReceptacleMatrix != null) {
						foundObject = _fieldReceptacleMatrix.InternalFindObjectDeep(nOid);
						if (foundObject != null) {
							return foundObject;
						}
						if (_fieldReceptacleMatrix.OID == nOid) {
							return _fieldReceptacleMatrix;
						}
					}
					if (_fieldComments != null) {
						foundObject = _fieldComments.InternalFindObjectDeep(nOid);
						if (foundObject != null) {
							return foundObject;
						}
						if (_fieldComments.OID == nOid) {
							return _fieldComments;
						}
					}
					if (_fieldDefaultFeederType != null) {
						// The field is typed IFeederType, so it is cast to InternalIObject to
						// reach the internal search method. If the object does not implement
						// InternalIObject, the cast throws and the exception is logged and
						// rethrown.
						foundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
						if (foundObject != null) {
							return foundObject;
						}
						if (_fieldDefaultFeederType.OID == nOid) {
							return _fieldDefaultFeederType;
						}
					}
					if (_fieldAssignedTrayFeederTypes != null) {
						foundObject = _fieldAssignedTrayFeederTypes.InternalFindObjectDeep(nOid);
						if (foundObject != null) {
							return foundObject;
						}
						if (_fieldAssignedTrayFeederTypes.OID == nOid) {
							return _fieldAssignedTrayFeederTypes;
						}
					}
					if (_fieldExternalLinks != null) {
						foundObject = _fieldExternalLinks.InternalFindObjectDeep(nOid);
						if (foundObject != null) {
							return foundObject;
						}
						if (_fieldExternalLinks.OID == nOid) {
							return _fieldExternalLinks;
						}
					}
					if (_fieldPickUpPlaceYRules != null) {
						foundObject = _fieldPickUpPlaceYRules.InternalFindObjectDeep(nOid);
						if (foundObject != null) {
							return foundObject;
						}
						if (_fieldPickUpPlaceYRules.OID == nOid) {
							return _fieldPickUpPlaceYRules;
						}
					}
					// Reached only when no child field matched. The hook's result, including null,
					// is returned unchanged as the method's answer.
					foundObject = OnInternalFindObjectDeep(nOid);
					return foundObject;
				}
			} catch (Exception exception) {
				// Logs under this class's method name before rethrowing, so a failure deep in a
				// child is reported at every level it passes through.
				Logger.DoLog("TrayReserveType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <seealso cref="M:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindServerObject(System.Int32)"/>
		public override IObject InternalFindServerObject(int nServerObjectId) {
			// Compares this object's OID with the server object id. Unlike the deep search,
			// children are not compared here by OID; each child's own method decides whether it
			// matches.
			try {
				IObject foundObject = null;
				if (OID == nServerObjectId) {
					return this;
				} else {
					if (_fieldFiducials != null) {
						// Children are searched in the same fixed order as in
						// InternalFindObjectDeep, and the first non-null result is returned.
						foundObject = _fieldFiducials.InternalFindServerObject(nServerObjectId);
				
						if (foundObject != null) {
							return foundObject;
						}
					}
					if (_fieldReceptacleMatrix != null) {
						foundObject = _fieldReceptacleMatrix.InternalFindServerObject(nServerObjectId);
				
						if (foundObject != null) {
							return foundObject;
						}
					}
					if (_fieldComments != null) {
						foundObject = _fieldComments.InternalFindServerObject(nServerObjectId);
				
						if (foundObject != null) {
							return foundObject;
						}
					}
					if (_fieldDefaultFeederType != null) {
						// The same cast as in the deep search is needed because the field is typed
						// IFeederType.
						foundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
				
						if (foundObject != null) {
							return foundObject;
						}
					}
					if (_fieldAssignedTrayFeederTypes != null) {
						foundObject = _fieldAssignedTrayFeederTypes.InternalFindServerObject(nServerObjectId);
				
						if (foundObject != null) {
							return foundObject;
						}
					}
					if (_fieldExternalLinks != null) {
						foundObject = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
				
						if (foundObject != null) {
							return foundObject;
						}
					}
					if (_fieldPickUpPlaceYRules != null) {
						foundObject = _fieldPickUpPlaceYRules.InternalFindServerObject(nServerObjectId);
				
						if (foundObject != null) {
							return foundObject;
						}
					}
					// The hook is consulted last and its result, including null, is returned
					// unchanged.
					foundObject = OnInternalFindServerObject(nServerObjectId);
					return foundObject;
				}
			} catch (Exception exception) {
				Logger.DoLog("TrayReserveType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <seealso cref="M:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalGetChildServerObjects(System.Boolean,System.Int32,System.Collections.Generic.Dictionary{Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,System.Int32})"/>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects) {
			// Passes the dictionary down to the child fields and the hook, which may add entries
			// to it. Nothing in this method adds this object itself.
			try {
				// Incremented once, before any child is visited, so all direct children receive
				// the same level. Example: called with 0, every child call and the hook get 1.
				nHierarchyLevel++;
			
				// Resource objects are skipped, so their child server objects are not collected
				// through this object.
				if (_fieldFiducials != null && !_fieldFiducials.IsResourceObject) {				
					_fieldFiducials.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);				
				}
				if (_fieldReceptacleMatrix != null && !_fieldReceptacleMatrix.IsResourceObject) {				
					_fieldReceptacleMatrix.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);				
				}
				if (_fieldComments != null && !_fieldComments.IsResourceObject) {				
					_fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);				
				}
				// The same resource check applies to the feeder type, which is then cast to reach
				// the internal method.
				if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject) {				
					((InternalIObject)_fieldDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);				
				}
				if (_fieldAssignedTrayFeederTypes != null && !_fieldAssignedTrayFeederTypes.IsResourceObject) {				
					_fieldAssignedTrayFeederTypes.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);				
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject) {				
					_fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);				
				}
				if (_fieldPickUpPlaceYRules != null && !_fieldPickUpPlaceYRules.IsResourceObject) {				
					_fieldPickUpPlaceYRules.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);				
				}
				// The hook receives the already incremented level, the same level as the direct
				// children.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch(Exception exception) {
				Logger.DoLog("TrayReserveType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <seealso cref="M:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalGetChildSubObjects(System.Collections.Generic.List{Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject})"/>
		public override void InternalGetChildSubObjects(List<IObject> childObjects) {
			// Appends sub-objects reachable through the child fields to the caller's list. This
			// object itself is not added here.
			try {
				// Both resource objects and named objects are skipped, so only unnamed,
				// non-resource children contribute sub-objects. This is a stricter filter than the
				// server-object walk, which skips only resource objects.
				if (_fieldFiducials != null && !_fieldFiducials.IsResourceObject && !_fieldFiducials.IsNamedObject) {					
					_fieldFiducials.InternalGetChildSubObjects(childObjects);					
				}
				if (_fieldReceptacleMatrix != null && !_fieldReceptacleMatrix.IsResourceObject && !_fieldReceptacleMatrix.IsNamedObject) {					
					_fieldReceptacleMatrix.InternalGetChildSubObjects(childObjects);					
				}
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject) {					
					_fieldComments.InternalGetChildSubObjects(childObjects);					
				}
				// The feeder type is filtered the same way and cast to InternalIObject because the
				// field is typed IFeederType.
				if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject && !_fieldDefaultFeederType.IsNamedObject) {					
					((InternalIObject)_fieldDefaultFeederType).InternalGetChildSubObjects(childObjects);					
				}
				if (_fieldAssignedTrayFeederTypes != null && !_fieldAssignedTrayFeederTypes.IsResourceObject && !_fieldAssignedTrayFeederTypes.IsNamedObject) {					
					_fieldAssignedTrayFeederTypes.InternalGetChildSubObjects(childObjects);					
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject) {					
					_fieldExternalLinks.InternalGetChildSubObjects(childObjects);					
				}
				if (_fieldPickUpPlaceYRules != null && !_fieldPickUpPlaceYRules.IsResourceObject && !_fieldPickUpPlaceYRules.IsNamedObject) {					
					_fieldPickUpPlaceYRules.InternalGetChildSubObjects(childObjects);					
				}
				// Called after all child fields, so anything the hook appends follows the
				// children's entries in the list.
				OnInternalGetChildSubObjects(childObjects);
			} catch(Exception exception) {
				// Logs and rethrows. Entries already appended to childObjects before the failure
				// stay in the caller's list.
				Logger.DoLog("TrayReserveType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
	}
}
