/*
 * Exposes search, cleanup, undo and update-notification handling for a component placement, which
 * holds simple values (offsets, angle, colour, flags, text) plus a component reference and owned
 * sub-objects. Each public search method wraps its Internal counterpart: it logs a debug start
 * message, logs and rethrows any exception, and logs the outcome in a finally block. Delete
 * notifications check owned collections and sub-objects in a fixed order and stop at the first one
 * that claims the OID. Undo and update notifications both switch on a PropertyId and write
 * straight into the backing fields, with unknown ids passed to custom hooks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ApplicationException = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ApplicationException;
using Exception = System.Exception;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Communication;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Errors;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Localization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;

using Cyretix.As.Oib.Common.Instrumentation;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

// ReSharper disable RedundantUsingDirective
// ReSharper disable DoNotCallOverridableMethodsInConstructor
// ReSharper disable FunctionComplexityOverflow
// ReSharper disable once CheckNamespace
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Visualization of a Component on a Board (with Position and GraphicalRepresentation)
	/// </summary> 
	public sealed partial class ComponentPlacement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Protected Methods

		/// <summary>
		/// Recursive search iterates through Object's hierarchy by checking Oid of properties
		/// and collections and stops at first hit.
		/// <param name="nOid">Oid of searched object.</param>
		/// </summary>
		/// <returns>Found Object or null if nothing is found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
			// Widening Int32 to Int64 cannot lose information, so this obsolete overload behaves
			// exactly like the long one, logging included; for example 42 becomes 42L and -1
			// becomes -1L.
			return FindObject((Int64)nOid);
		}

        
		/// <summary>
		/// Recursive search iterates through Object's hierarchy by checking Oid of properties
		/// and collections and stops at first hit.
		/// <param name="nOid">Oid of searched object.</param>
		/// </summary>
		/// <returns>Found Object or null if nothing is found.</returns>
		public override IObject FindObject(Int64 nOid)
		{
			// Starts as null so that, if InternalFindObject throws before assigning, the finally
			// block still has a defined value and logs the not-found line.
			IObject foundObject = null;
			// Only the start message depends on debug logging; the exception and result messages
			// below are written whatever IsDebugEnabled says.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentPlacement[{1}]:FindObject({0})", nOid, this.OID_Long);
			}

			try
			{
				foundObject = this.InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				// The plain throw statement rethrows the same exception with its stack trace
				// intact, so callers still see the failure after it has been logged at Error
				// level.
				Logger.DoLog("ComponentPlacement.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Finally also runs after an exception; foundObject is then still null, so the
				// not-found message is logged after the error message.
				if (foundObject != null)
				{
					// Placeholder numbers do not follow argument order: {0} is nOid, {1} is the
					// found type name and {2} is this object's OID.
					Logger.DoLog("ComponentPlacement[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("ComponentPlacement[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}

			}
			return foundObject;
		}

		/// <summary>
		/// Recursive search iterates through Object's hierarchy by checking Oid of properties 
		/// and collections and goes down each node in the tree.
		/// </summary>
		/// <param name="nOid">Oid of searched object.</param>
		/// <returns>Found Object or null if nothing is found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}


		/// <summary>
		/// Recursive search iterates through Object's hierarchy by checking Oid of properties 
		/// and collections and goes down each node in the tree.
		/// </summary>
		/// <param name="nOid">Oid of searched object.</param>
		/// <returns>Found Object or null if nothing is found.</returns>
		public override IObject FindObjectDeep(Int64 nOid)
		{
			// Follows the same pattern as FindObject: null until assigned, so the finally block
			// can tell found from not found even when the search throws.
			IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentPlacement[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
			
			try 
			{
				// The deep search itself happens in InternalFindObjectDeep; this wrapper only adds
				// logging and exception handling around it.
				foundObject = this.InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("ComponentPlacement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("ComponentPlacement[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Recursive search for child server objects (subclasses of <see cref="ServerObjectBase"/>).
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Determines, if only server objects, which are loaded into memory should be retrieved.</param>
		/// <param name="nHierarchyLevel">Number of sublevels in tree-hierarchy. -1 for no level limitation.</param>
		/// <param name="dictServerObjects">Dictionary receiving the found server objects.</param>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			// The null check comes before the try block so that a null argument is neither logged
			// as an error nor reaches the finally block, where dictServerObjects.Count would throw
			// a NullReferenceException.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentPlacement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
			
			try 
			{
				// Results go into the caller's dictionary rather than a new one, so entries
				// already present before the call remain and count toward the total logged below.
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPlacement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Count is the size of the whole dictionary, not just the objects added by this
				// call, and it is logged even when the search threw.
				Logger.DoLog("ComponentPlacement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Gets child-sub-objects.
		/// </summary>
		/// <param name="childObjects">List to hold child-objects.</param>
		public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
			// Checked before the try block for the same reason as in GetChildServerObjects: a null
			// list is reported as an argument error, not logged as a failure.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				// Unlike the other wrappers, this one has no start or result logging; only
				// exceptions are logged before being rethrown.
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Recursive search to find an object from a given OID by checking ServerObjectTable,
		/// Oid of properties and Oid of objects in collections.
		/// </summary>
		/// <param name="nServerObjectId">Oid of object.</param>
		/// <returns>Found object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			// The Int32 OID widens to Int64 without loss, so both overloads search for the same
			// object.
			return FindServerObject((Int64)nServerObjectId);
		}


		/// <summary>
		/// Recursive search to find an object from a given OID by checking ServerObjectTable,
		/// Oid of properties and Oid of objects in collections.
		/// </summary>
		/// <param name="nServerObjectId">Oid of object.</param>
		/// <returns>Found object or null.</returns>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			// Null until the internal search assigns it, so the finally block logs "did not find"
			// both for a real miss and for a search that threw.
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentPlacement[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			
			try 
			{
				// Per the summary, the internal search checks the ServerObjectTable as well as
				// properties and collections.
				foundObject = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("ComponentPlacement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("ComponentPlacement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Checks if the object is referenced in the hierarchy by checking private member field
		/// and via collections. 
		/// </summary>
		/// <param name="nOid">Oid of object for search.</param>
		/// <returns>True if object is found, else false.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			// The widening cast preserves the OID, so the obsolete and current overloads return
			// the same answer.
			return IsReferencedInHierarchy((Int64)nOid);
		}

        
		/// <summary>
		/// Checks if the object is referenced in the hierarchy by checking private member field
		/// and via collections. 
		/// </summary>
		/// <param name="nOid">Oid of object for search.</param>
		/// <returns>True if object is found, else false.</returns>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			// Stays false if InternalIsReferencedInHierarchy throws, so the finally block then
			// logs "returning: False" after the error line.
			Boolean isReferencedInHierarchy = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentPlacement[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}
			
			try 
			{
				isReferencedInHierarchy = this.InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPlacement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logged in finally, so a result line appears even when an exception is being
				// rethrown.
				Logger.DoLog("ComponentPlacement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchy, this.OID_Long);
			}
			return isReferencedInHierarchy;
		}

        #endregion Protected Methods

        #region Internal Methods

        #region Cleanup Methods

        /// <summary>
        /// Checks run in a fixed order: alternative components, placement offset, inspection types,
        /// accuracy, then the custom hook. The first match returns true, so an OID is handled by at
        /// most one owner. The two collections are dereferenced without a null check, so they must
        /// exist when this runs.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
	        if ( _fieldAlternativeComponents.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		        return true;

	        // The cast to IObject gives access to OID_Long; the null check first makes sure a
	        // missing offset is skipped rather than dereferenced.
	        if (_fieldPlacementOffset != null && ((IObject)_fieldPlacementOffset).OID_Long == nDeleteSubObjectOid)
	        {
		        // The sub-object is removed from a named server parent only when there is one, but
		        // the field is cleared in either case.
		        if (this.ServerParentNamed != null)
			        ServerParentNamed.RemoveSubObject(_fieldPlacementOffset);
		        _fieldPlacementOffset = null;
		        return true;
	        }

	        if (_fieldInspectionTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		        return true;

	        // Same handling as the placement offset: match on OID, detach from any named server
	        // parent, clear the field and report the notification as handled.
	        if (_fieldAccuracy != null && ((IObject)_fieldAccuracy).OID_Long == nDeleteSubObjectOid)
	        {
		        if (this.ServerParentNamed != null)
			        ServerParentNamed.RemoveSubObject(_fieldAccuracy);
		        _fieldAccuracy = null;
		        return true;
	        }

	        // Returns the custom hook's result unchanged when no built-in field or collection
	        // matched; that result decides whether the notification counts as handled.
	        return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        #endregion Cleanup Methods

		#region Internal Find

		/// <summary>
		/// Recursive search iterates through Object's hierarchy by checking Oid of properties
		/// and collections and stops at first hit.
		/// <param name="nOid">Oid of searched object.</param>
		/// </summary>
		/// <returns>Found Object or null if nothing is found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			// Widens the Int32 OID to Int64, so this obsolete overload reaches the same internal
			// search as the long version.
			return InternalFindObject((Int64)nOid);
		}

		#endregion

		#endregion Internal Methods

		#region Undo Methods

		/// <summary>
		/// Restores one property by writing the operation's stored value straight into the backing
		/// field that matches its PropertyId. The property ids handled here are listed in the
		/// switch; any other id goes to OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
		    // Only the first entry of the operation is read, so each undo operation restores a
		    // single property.
		    var undoProperty_1 = operation[0];

			var propertyId_2 = undoProperty_1.Id;
			var value_3 = undoProperty_1.Value;

				// Each case unboxes value_3 to the field's exact type. A boxed Int32 cast to
				// Double throws InvalidCastException, and a null value cast to Double, Int32,
				// Boolean or Color throws NullReferenceException; only the String and
				// object-reference cases accept null.
				switch (propertyId_2)
				{
				case PropertyId.ComponentPlacement_OffsetY :

						// The log line shows the current field value first and then the value
						// being restored, so both sides of the undo appear in the log.
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldDouble_13 = _fieldOffsetY;
						_fieldOffsetY = ((Double)value_3);
						value_3 = valueOldDouble_13;
						
						break;
				case PropertyId.ComponentPlacement_OffsetX :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldDouble_15 = _fieldOffsetX;
						_fieldOffsetX = ((Double)value_3);
						value_3 = valueOldDouble_15;
						
						break;
				case PropertyId.ComponentPlacement_ComponentRef :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldComponent + "] Orig Value = [" + value_3 + "].", "Undo");

						// The component reference is kept in two places, the object and its OID
						// holder, and both are updated so they agree.
						var valueOldObject_16 = _fieldComponent;
						_fieldComponent = ((Component)value_3);
						if (_fieldComponent != null)
						{
							// For example, restoring a component whose OID is 1234 sets the holder
							// to 1234; a null component sets it to 0L in the else branch.
							_fieldComponentId.SetOID(_fieldComponent.OID_Long, SessionInstance);
						}
						else
						{
							_fieldComponentId.SetOID(0L, SessionInstance);
						}
						value_3 = valueOldObject_16;
						
						break;
				case PropertyId.ComponentPlacement_Angle :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldAngle + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldDouble_20 = _fieldAngle;
						_fieldAngle = ((Double)value_3);
						value_3 = valueOldDouble_20;
						
						break;
				case PropertyId.ComponentPlacement_Color :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldColor + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldColor_22 = _fieldColor;
						// Color is a struct, so a null stored value throws here rather than
						// clearing the colour.
						_fieldColor = ((System.Drawing.Color)value_3);
						value_3 = valueOldColor_22;
						
						break;
				case PropertyId.ComponentPlacement_Level :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldLevel + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldInt32_24 = _fieldLevel;
						_fieldLevel = ((Int32)value_3);
						value_3 = valueOldInt32_24;
						
						break;
				case PropertyId.ComponentPlacement_CADShape :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldCADShape + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldString_26 = _fieldCADShape;
						// A String cast accepts null, so undo can restore a missing CAD shape.
						_fieldCADShape = ((String)value_3);
						value_3 = valueOldString_26;
						
						break;
				case PropertyId.ComponentPlacement_CADDescription :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldCADDescription + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldString_28 = _fieldCADDescription;
						_fieldCADDescription = ((String)value_3);
						value_3 = valueOldString_28;
						
						break;
				case PropertyId.ComponentPlacement_ComponentDescription :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldComponentDescription + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldString_30 = _fieldComponentDescription;
						_fieldComponentDescription = ((String)value_3);
						value_3 = valueOldString_30;
						
						break;
				case PropertyId.ComponentPlacement_Transparent :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldBoolean_32 = _fieldTransparent;
						_fieldTransparent = ((Boolean)value_3);
						value_3 = valueOldBoolean_32;
						
						break;
				case PropertyId.ComponentPlacement_TransparencyLevel :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldTransparencyLevel + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldInt32_34 = _fieldTransparencyLevel;
						_fieldTransparencyLevel = ((Int32)value_3);
						value_3 = valueOldInt32_34;
						
						break;
				case PropertyId.ComponentPlacement_TeachPosition :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldTeachPosition + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldBoolean_36 = _fieldTeachPosition;
						_fieldTeachPosition = ((Boolean)value_3);
						value_3 = valueOldBoolean_36;
						
						break;
				case PropertyId.ComponentPlacement_PlacementOffset :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldPlacementOffset + "] Orig Value = [" + value_3 + "].", "Undo");

						// The current offset is detached from the cache and parent only when it is
						// being replaced by a different object. Casting to Object makes this a
						// reference comparison, and it must happen before the field is
						// overwritten, while the old instance is still reachable.
						if(_fieldPlacementOffset != null && ((Object)_fieldPlacementOffset != value_3))
						{
							_fieldPlacementOffset.RemoveFromSubObjectCacheAndSetParentNull();
						}
						var valueOldObject_38 = _fieldPlacementOffset;
						_fieldPlacementOffset = ((PlacementOffset)value_3);
						if (_fieldPlacementOffset != null)
						{
							// The restored offset is re-parented to this placement and registered
							// in the server object's sub-object cache; this also runs when the
							// same instance is restored.
							_fieldPlacementOffset.SetParent((IObject) this, false, true);
							_fieldPlacementOffset.AddToServerObjectSubObjectCache(this);
						}
						value_3 = valueOldObject_38;
						
						break;
				case PropertyId.ComponentPlacement_Glue :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldGlue + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldBoolean_41 = _fieldGlue;
						_fieldGlue = ((Boolean)value_3);
						value_3 = valueOldBoolean_41;
						
						break;
				case PropertyId.ComponentPlacement_OpticalCenteringOfTopSide :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldOpticalCenteringOfTopSide + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldBoolean_43 = _fieldOpticalCenteringOfTopSide;
						_fieldOpticalCenteringOfTopSide = ((Boolean)value_3);
						value_3 = valueOldBoolean_43;
						
						break;
				case PropertyId.ComponentPlacement_Accuracy :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldAccuracy + "] Orig Value = [" + value_3 + "].", "Undo");

						// Same ownership handling as the placement offset: a different previous
						// accuracy object is detached before the field is replaced, compared by
						// reference.
						if(_fieldAccuracy != null && ((Object)_fieldAccuracy != value_3))
						{
							_fieldAccuracy.RemoveFromSubObjectCacheAndSetParentNull();
						}
						var valueOldObject_45 = _fieldAccuracy;
						_fieldAccuracy = ((PlacementAccuracySpecification)value_3);
						if (_fieldAccuracy != null)
						{
							// Re-attaches the restored accuracy specification as a sub-object of
							// this placement, both as parent and in the sub-object cache.
							_fieldAccuracy.SetParent((IObject) this, false, true);
							_fieldAccuracy.AddToServerObjectSubObjectCache(this);
						}
						value_3 = valueOldObject_45;
						
						break;
				case PropertyId.ComponentPlacement_Omit :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldOmit + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldBoolean_48 = _fieldOmit;
						_fieldOmit = ((Boolean)value_3);
						value_3 = valueOldBoolean_48;
						
						break;
				case PropertyId.ComponentPlacement_Exclusive :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldExclusive + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldBoolean_50 = _fieldExclusive;
						_fieldExclusive = ((Boolean)value_3);
						value_3 = valueOldBoolean_50;
						
						break;
				case PropertyId.ComponentPlacement_RefDesignator :

						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId_2 + "] Value ] [" + _fieldRefDesignator + "] Orig Value = [" + value_3 + "].", "Undo");

						var valueOldString_52 = _fieldRefDesignator;
						_fieldRefDesignator = ((String)value_3);
						value_3 = valueOldString_52;
						
						break;
				default:
					// Property ids without a built-in case are passed to OnCustomUndo along with
					// the stored value.
					value_3 = OnCustomUndo(propertyId_2, value_3);
					break;
				}
		}
		#endregion Undo Methods

		#region Process Notification

		/// <summary>
		/// Packets are applied one after another in their given order. Each packet passes its own
		/// version to SetVersionAndUpdate together with the matching backing field by ref, so the
		/// helper can decide whether and how to write the new value.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				var iVersion = notificationUpdatePacket.Version;
				// PropertyId_Int is cast to the PropertyId enum; any integer without a matching
				// case goes to the custom handler in default.
				switch ((PropertyId) notificationUpdatePacket.PropertyId_Int)
				{
					case PropertyId.ComponentPlacement_OffsetY:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_OffsetY, iVersion, ref _fieldOffsetY, (Double) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_OffsetX:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_OffsetX, iVersion, ref _fieldOffsetX, (Double) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_ComponentRef:
						// For the component reference the packet carries an Int64 OID rather than
						// an object, and it is passed together with the OID holder so the
						// reference can be resolved from it.
						this.SetVersionAndUpdateReference(PropertyId.ComponentPlacement_ComponentRef, iVersion, ref _fieldComponent, _fieldComponentId, (Int64) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_Angle:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_Angle, iVersion, ref _fieldAngle, (Double) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_Color:
						// Color is the only case that skips the versioned helper: the value comes
						// from ColorValue rather than NewValue, and the packet version is not
						// used.
						_fieldColor = notificationUpdatePacket.ColorValue;
						break;
					case PropertyId.ComponentPlacement_Level:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_Level, iVersion, ref _fieldLevel, (Int32) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_CADShape:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_CADShape, iVersion, ref _fieldCADShape, (String) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_CADDescription:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_CADDescription, iVersion, ref _fieldCADDescription, (String) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_ComponentDescription:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_ComponentDescription, iVersion, ref _fieldComponentDescription, (String) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_Transparent:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_Transparent, iVersion, ref _fieldTransparent, (Boolean) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_TransparencyLevel:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_TransparencyLevel, iVersion, ref _fieldTransparencyLevel, (Int32) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_TeachPosition:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_TeachPosition, iVersion, ref _fieldTeachPosition, (Boolean) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_PlacementOffset:
						// The owned placement offset goes through the same versioned helper as the
						// simple values, cast from NewValue.
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_PlacementOffset, iVersion, ref _fieldPlacementOffset, (PlacementOffset) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_Glue:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_Glue, iVersion, ref _fieldGlue, (Boolean) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_OpticalCenteringOfTopSide:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_OpticalCenteringOfTopSide, iVersion, ref _fieldOpticalCenteringOfTopSide, (Boolean) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_Accuracy:
						// The accuracy specification arrives as an object in NewValue and is
						// passed through the versioned helper like the placement offset.
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_Accuracy, iVersion, ref _fieldAccuracy, (PlacementAccuracySpecification) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_Omit:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_Omit, iVersion, ref _fieldOmit, (Boolean) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_Exclusive:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_Exclusive, iVersion, ref _fieldExclusive, (Boolean) notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ComponentPlacement_RefDesignator:
						this.SetVersionAndUpdate(PropertyId.ComponentPlacement_RefDesignator, iVersion, ref _fieldRefDesignator, (String) notificationUpdatePacket.NewValue);
						break;
					default:
						// Unknown property ids get the whole packet, so the custom handler can
						// read its version and value itself.
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				} // switch - PropertyId
			} // foreach - NotificationUpdatePacket
		}

		#endregion Process Notification
	}
}
