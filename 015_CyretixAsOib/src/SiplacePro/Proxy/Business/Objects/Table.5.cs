/*
 * The partial Table class reverses single property changes and walks its child objects to find
 * them by OID, collect them, or check whether an OID is still referenced. Undo swaps a field's
 * current value with the value stored in the undo operation, so the operation afterwards holds
 * what was just replaced. The long-based search and collection methods visit the children in one
 * fixed order: track areas, comments, track informations, external links, then type. All of them
 * except InternalFindObject then pass the request to an On... hook for anything the generated
 * fields do not cover. Each int overload widens its argument to long and forwards, and the
 * long-based methods log any exception at error level before rethrowing it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	using System;
	using System.Runtime.Serialization;
	using System.Collections.Generic;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using BaseClass = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Rollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Defs = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;

	sealed public partial class Table : BaseClass.ServerObjectBase, IDeserializationCallback, IProxy, IUndo {

		#region Rollback

		/// ----------------------------------------------------------------------
		/// <summary>
		/// Performs an undo operation.
		/// </summary>
		/// <param name="operation">Specifies the operation to be undone</param>
		/// ----------------------------------------------------------------------
		void IUndo.Undo(Rollback.UndoOperation operation) {
			// Only the first UndoProperty of the operation is read; it carries both the property
			// id to restore and the value to restore it to.
			Rollback.UndoProperty val1 = operation[0];
			Defs.PropertyId opPropertyId = val1.Id;
			object opValue = val1.Value;
			// Each case logs, keeps the current field value in a temp, assigns the stored value
			// through an unboxing cast, and moves the temp into opValue. The cast throws
			// InvalidCastException if the boxed type differs (an int boxed for OffsetX, say) and
			// NullReferenceException if opValue is null for the double, bool and int fields.
			switch (opPropertyId) {
				case Defs.PropertyId.Table_OffsetX:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + opPropertyId.ToString() + "] Value ] [" + this._fieldOffsetX.ToString() + "] Orig Value = [" + ((opValue != null) ? opValue.ToString() : null) + "].", "Undo");
					double _dTempOffsetX = this._fieldOffsetX;
					this._fieldOffsetX = (double)opValue;
					opValue = _dTempOffsetX;
					break;
				case Defs.PropertyId.Table_OffsetY:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + opPropertyId.ToString() + "] Value ] [" + this._fieldOffsetY.ToString() + "] Orig Value = [" + ((opValue != null) ? opValue.ToString() : null) + "].", "Undo");
					double _dTempOffsetY = this._fieldOffsetY;
					this._fieldOffsetY = (double)opValue;
					opValue = _dTempOffsetY;
					break;
				case Defs.PropertyId.Table_OffsetZ:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + opPropertyId.ToString() + "] Value ] [" + this._fieldOffsetZ.ToString() + "] Orig Value = [" + ((opValue != null) ? opValue.ToString() : null) + "].", "Undo");
					double _dTempOffsetZ = this._fieldOffsetZ;
					this._fieldOffsetZ = (double)opValue; 
					opValue = _dTempOffsetZ;
					break;
				case Defs.PropertyId.Table_Frozen:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + opPropertyId.ToString() + "] Value ] [" + this._fieldFrozen.ToString() + "] Orig Value = [" + ((opValue != null) ? opValue.ToString() : null) + "].", "Undo");
					bool _bTempFrozen = this._fieldFrozen;
					this._fieldFrozen = (bool)opValue; 
					opValue = _bTempFrozen;
					break;
				case Defs.PropertyId.Table_SplitLevel:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + opPropertyId.ToString() + "] Value ] [" + this._fieldSplitLevel.ToString() + "] Orig Value = [" + ((opValue != null) ? opValue.ToString() : null) + "].", "Undo");
					int _nTempSplitLevel = this._fieldSplitLevel;
					this._fieldSplitLevel = (int)opValue; 
					opValue = _nTempSplitLevel;
					break;
				case Defs.PropertyId.Table_TypeRef:
					// _fieldType may be null here, so the null-conditional keeps the log call from
					// throwing; a null operand simply adds nothing to the concatenated string.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + opPropertyId.ToString() + "] Value ] [" + this._fieldType?.ToString() + "] Orig Value = [" + ((opValue != null) ? opValue.ToString() : null) + "].", "Undo");
					TableType _sTempType = this._fieldType;
					// TableType is a reference type, so a null stored value is accepted and clears
					// the type reference instead of throwing.
					this._fieldType = (TableType)opValue;
					// The id coupler is kept in step with the object reference so that searches
					// driven by _fieldTypeId see the restored type. A null type resets the
					// coupler's OID to 0.
					if (_fieldType != null) _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
					else _fieldTypeId.SetOID(0, SessionInstance);
					opValue = _sTempType;
					break;
				default: 
					// Property ids without a case here go to OnCustomUndo. Its return value is
					// written back into the operation, so it has to return the value it replaced
					// for the swap to stay reversible.
					opValue = OnCustomUndo(opPropertyId, opValue);
					break;
			}
			// Writing the replaced value back makes the operation its own inverse. Example:
			// OffsetX is 5.0 and the operation holds 2.0, so after the call the field is 2.0 and
			// the operation holds 5.0. Calling Undo again with it restores 5.0.
			val1.Value = opValue;
		}

		#endregion
		
		#region Custom internal find member routines

		/// ----------------------------------------------------------------------
		/// <summary>
		/// Tries to find a child object locally by using the transferred OID.
		/// </summary>
		/// <param name="nOid">Contains the OID used to find the object.</param>
		/// <returns>The object found - null else.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid) {
			// Widening int to long cannot lose information, so this overload returns exactly what
			// the long overload does.
			return InternalFindObject((long)nOid);
		}
		
		/// ----------------------------------------------------------------------
		/// <summary>
		/// Tries to find a child object locally by using the transferred OID.
		/// </summary>
		/// <param name="nOid">Contains the OID used to find the object.</param>
		/// <returns>The object found - null else.</returns>
		public override IObject InternalFindObject(long nOid) {
			try {
				// Only this object is compared directly. Children are left to
				// InternalFindSubObject, unlike the deep search below, which walks each child
				// field itself.
				if (this.OID_Long == nOid) {
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex) {
				// The bare throw rethrows the original exception with its stack trace intact,
				// after the error has been logged.
				Logger.DoLog("Table.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// ----------------------------------------------------------------------
		/// <summary>
		/// Tries to find a child object recursive by using the transferred OID.
		/// </summary>
		/// <param name="nOid">Contains the OID used to find the object.</param>
		/// <returns>The object found - null else.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid) {
			return InternalFindObjectDeep((long)nOid);
		}

		/// ----------------------------------------------------------------------
		/// <summary>
		/// Tries to find a child object recursive by using the transferred OID.
		/// </summary>
		/// <param name="nOid">Contains the OID used to find the object.</param>
		/// <returns>The object found - null else.</returns>
		public override IObject InternalFindObjectDeep(long nOid) {
			try {
				IObject found = null;
				
				// The first match wins, in this order: this object, track areas, comments, track
				// informations, external links, type, and finally the hook. A duplicate OID deeper
				// in an earlier child therefore shadows a later one.
				if (this.OID_Long == nOid) {
					return this;
				} 
				if (_fieldTrackAreas != null) {
					if (_fieldTrackAreas.OID_Long == nOid) {
						return _fieldTrackAreas;
					}
					// Each child is compared by its own OID first and then searched recursively. A
					// match anywhere inside the track areas returns before the comments are looked
					// at.
					found = ((InternalIObject)_fieldTrackAreas).InternalFindObjectDeep(nOid);
					if (found != null) {
						return found;
					}
				} 
				if (_fieldComments != null) {
					if (_fieldComments.OID_Long == nOid) {
						return _fieldComments;
					}
					found = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (found != null) {
						return found;
					}
				} 
				if (_fieldTrackInformations != null) {
					if (_fieldTrackInformations.OID_Long == nOid) {
						return _fieldTrackInformations;
					}
					found = ((InternalIObject)_fieldTrackInformations).InternalFindObjectDeep(nOid);
					if (found != null) {
						return found;
					}
				} 
				if (_fieldExternalLinks != null) {
					if (_fieldExternalLinks.OID_Long == nOid) {
						return _fieldExternalLinks;
					}
					found = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (found != null) {
						return found;
					}
				} 
				// If only the type's id has been loaded, the type object is obtained from the
				// coupler before it is searched. A deep search can therefore populate _fieldType
				// as a side effect, even when the requested OID is found elsewhere or nowhere.
				if ((_fieldType == null) && _fieldTypeId.IsLoaded) {
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(this.SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null) {
					if (_fieldType.OID_Long == nOid) {
						return _fieldType;
					}
					found = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
					if (found != null) {
						return found;
					}
				}
				// The hook's result is returned unchanged, which is null when nothing matched.
				found = OnInternalFindObjectDeep(nOid);
				
				return found;
			}
			catch (Exception ex) {
				Logger.DoLog("Table.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// ----------------------------------------------------------------------
		/// <summary>
		/// Returns the child server object with the specified object id or null else
		/// </summary>
		/// <param name="nServerObjectId">Object id to find</param>
		/// <returns>Object with the specified OID</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId) {
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// ----------------------------------------------------------------------
		/// <summary>
		/// Returns the child server object with the specified object id or null else
		/// </summary>
		/// <param name="nServerObjectId">Object id to find</param>
		/// <returns>Object with the specified OID</returns>
		public override IObject InternalFindServerObject(long nServerObjectId) {
			try {
				IObject found = null;

				if (this.OID_Long == nServerObjectId) {
					return this;
				}
				
				// Unlike the deep search, the children's own OIDs are not compared here; the match
				// test for each child happens inside that child's InternalFindServerObject.
				if (_fieldTrackAreas != null) {
					found = ((InternalIObject)_fieldTrackAreas).InternalFindServerObject(nServerObjectId);
					if (found != null) {
						return found;
					}
				}
				if (_fieldComments != null) {
					found = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (found != null) {
						return found;
					}
				}
				if (_fieldTrackInformations != null) {
					found = ((InternalIObject)_fieldTrackInformations).InternalFindServerObject(nServerObjectId);
					if (found != null) {
						return found;
					}
				}
				if (_fieldExternalLinks != null) {
					found = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (found != null) {
						return found;
					}
				}
				// The type is matched by its id only and is not descended into. It is obtained
				// from the coupler only when the id matches, so a miss leaves _fieldType as it
				// was.
				if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId) {
					if (_fieldType == null) {
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(this.SessionInstance, _fieldTypeId);
					}
					// The message is built by the logger from a format string and arguments;
					// _fieldType is expected to be non-null here after the coupler lookup.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}
				found = OnInternalFindServerObject(nServerObjectId);
				
				return found;
			}
			catch (Exception ex) {
				Logger.DoLog("Table.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// ----------------------------------------------------------------------
		/// <summary>
		/// Collects all child server objects in a dictionary.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only include loaded server objects</param>
		/// <param name="dictServerObjects">Child server objects</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<BaseClass.ServerObjectBase, int> dictServerObjects) {
			try {
				// The level is raised before any recursion, so direct children receive the
				// caller's level plus one. Called with 0, each child gets 1. The parameter is a
				// by-value copy, so the caller's own variable does not change.
				nHierarchyLevel += 1;
				// Resource objects are skipped together with everything below them. Unlike the
				// find methods, the type is visited only if its object already exists; it is never
				// loaded from its id here.
				if ((_fieldTrackAreas != null) && !_fieldTrackAreas.IsResourceObject) {
					((InternalIObject)_fieldTrackAreas).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldComments != null) && !_fieldComments.IsResourceObject) {
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldTrackInformations != null) && !_fieldTrackInformations.IsResourceObject) {
					((InternalIObject)_fieldTrackInformations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject) {
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldType != null) && !_fieldType.IsResourceObject) {
					((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook receives the same, already incremented level as the generated children,
				// so its own objects sit at the same depth.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex) {
				Logger.DoLog("Table.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// ----------------------------------------------------------------------
		/// <summary>
		/// Collects all (direct) child subobjects in a collection.
		/// </summary>
		/// <param name="childObjects">Collected subobjects</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects) {
			try {
				// Named objects are excluded in addition to resource objects, so only children
				// that are neither are descended into when collecting direct subobjects.
				if ((_fieldTrackAreas != null) && !_fieldTrackAreas.IsResourceObject && !_fieldTrackAreas.IsNamedObject) {
					((InternalIObject)_fieldTrackAreas).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldComments != null) && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject) {
					((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldTrackInformations != null) && !_fieldTrackInformations.IsResourceObject && !_fieldTrackInformations.IsNamedObject) {
					((InternalIObject)_fieldTrackInformations).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject) {
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldType != null) && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject) {
					((InternalIObject)_fieldType).InternalGetChildSubObjects(childObjects);
				}
				// The hook runs last, so anything it adds follows the entries gathered from the
				// generated fields.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex) {
				Logger.DoLog("Table.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// ----------------------------------------------------------------------
		/// <summary>
		/// Checks if the transferred OID is still referenced in hierarchy.
		/// </summary>
		/// <param name="nOid">Contains the OID to query for.</param>
		/// <returns>True if still referenced - else false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// ----------------------------------------------------------------------
		/// <summary>
		/// Checks if the transferred OID is still referenced in hierarchy.
		/// </summary>
		/// <param name="nOid">Contains the OID to query for.</param>
		/// <returns>True if still referenced - else false</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid) {
			try {
				// The order and the own-OID-then-recursive pattern match the deep search, but the
				// result is a bool. The type is never loaded from its id here, so an unloaded type
				// counts only if the hook reports it.
				if (this.OID_Long == nOid) {
					return true;
				}
				if (_fieldTrackAreas != null) {
					if (_fieldTrackAreas.OID_Long == nOid) {
						return true;
					}
					if (((InternalIObject)_fieldTrackAreas).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
				}
				if (_fieldComments != null) {
					if (_fieldComments.OID_Long == nOid) {
						return true;
					}
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
				}
				if (_fieldTrackInformations != null) {
					if (_fieldTrackInformations.OID_Long == nOid) {
						return true;
					}
					if (((InternalIObject)_fieldTrackInformations).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
				}
				if (_fieldExternalLinks != null) {
					if (_fieldExternalLinks.OID_Long == nOid) {
						return true;
					}
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
				}
				if (_fieldType != null) {
					if (_fieldType.OID_Long == nOid) {
						return true;
					}
					if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
				}
				// When no field matched, the hook alone decides whether the OID counts as
				// referenced.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex) {
				Logger.DoLog("Table.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion
	}
}
