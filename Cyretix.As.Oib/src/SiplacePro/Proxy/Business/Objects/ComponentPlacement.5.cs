/*
 * Walks the object graph under a component placement: finding objects by local OID or by server
 * object id, collecting child server objects and sub-objects, and testing whether an OID occurs
 * beneath it. Each method checks the same children in a fixed order (component where used,
 * alternative components, placement offset, inspection types, accuracy), returns at the first hit
 * and otherwise falls through to a matching On... hook. The deep finder, the server finder and
 * child server collection may resolve the component from its coupler id on demand and store it in
 * _fieldComponent. The reference check then sees that stored component; the shallow finder and
 * sub-object walk never look at it. Every method logs and rethrows any exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class ComponentPlacement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Searches this placement and its owned sub-objects, but not the referenced component. If
		/// the same OID appeared under two children, the earlier child in the order below wins. A
		/// null result means neither the children nor the hook found anything.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			IObject returnObject;
			try{
				
				// A match on this placement itself ends the search before any child is visited.
				if (OID_Long == nOid)
				{
					returnObject = this;
					return returnObject;
				}
				
				IObject foundObject = null;

				// Each child's own OID is compared before its subtree is searched, so a direct
				// child is returned without recursing into it.
				if (_fieldAlternativeComponents != null)
				{
					if (_fieldAlternativeComponents.OID_Long == nOid)
					{
						returnObject = _fieldAlternativeComponents;
						return returnObject;
					}
					foundObject = _fieldAlternativeComponents.InternalFindObject(nOid);
					if (foundObject != null)
					{
						returnObject = foundObject;
						return returnObject;
					}
				}
				
				if (_fieldPlacementOffset != null)
				{
					if (_fieldPlacementOffset.OID_Long == nOid)
					{
						returnObject = _fieldPlacementOffset;
						return returnObject;
					}
					foundObject = _fieldPlacementOffset.InternalFindObject(nOid);
					if (foundObject != null)
					{
						returnObject = foundObject;
						return returnObject;
					}
				}
				
				if (_fieldInspectionTypes != null)
				{
					if (_fieldInspectionTypes.OID_Long == nOid)
					{
						returnObject = _fieldInspectionTypes;
						return returnObject;
					}
					foundObject = _fieldInspectionTypes.InternalFindObject(nOid);
					if (foundObject != null)
					{
						returnObject = foundObject;
						return returnObject;
					}
				}
				// Accuracy
				if (_fieldAccuracy != null)
				{
					if (_fieldAccuracy.OID_Long == nOid)
					{
						returnObject = _fieldAccuracy;
						return returnObject;
					}
					foundObject = _fieldAccuracy.InternalFindObject(nOid);
					if (foundObject != null)
					{
						returnObject = foundObject;
						return returnObject;
					}
				}
				// Fallback for objects this generated walk does not cover; its result, possibly
				// null, is returned as is.
				foundObject = OnInternalFindObject (nOid);
				returnObject = foundObject;
			}catch(Exception e){
				Logger.DoLog("ComponentPlacement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;	
			}
			return returnObject;
		}
	
		 [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Widening int to long keeps every value, so this overload behaves exactly like the
			// long one.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Unlike InternalFindObject, this search also enters the referenced component and its
		/// whole hierarchy, loading it if needed.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try{
				
				IObject foundObject = null;
				
				if (OID_Long == nOid)
					return this;
				
				// Component
				if (_fieldComponent == null && _fieldComponentId.IsLoaded)
				{
					_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
				}
				if (_fieldComponent != null)
				{
					if (_fieldComponent.OID_Long == nOid)
						return _fieldComponent;
					foundObject = _fieldComponent.InternalFindObjectDeep(nOid);	
					if (foundObject != null)
						return foundObject;
				}
				
				if (_fieldAlternativeComponents != null)
				{
					if (_fieldAlternativeComponents.OID_Long == nOid)
						return _fieldAlternativeComponents;
					foundObject = _fieldAlternativeComponents.InternalFindObjectDeep(nOid);	
					if (foundObject != null)
						return foundObject;
				}
				
				if (_fieldPlacementOffset != null)
				{
					if (_fieldPlacementOffset.OID_Long == nOid)
						return _fieldPlacementOffset;
					foundObject = _fieldPlacementOffset.InternalFindObjectDeep(nOid);	
					if (foundObject != null)
						return foundObject;
				}
				
				if (_fieldInspectionTypes != null)
				{
					if (_fieldInspectionTypes.OID_Long == nOid)
						return _fieldInspectionTypes;
					foundObject = _fieldInspectionTypes.InternalFindObjectDeep(nOid);	
					if (foundObject != null)
						return foundObject;
				}
				// Accuracy
				if (_fieldAccuracy != null)
				{
					if (_fieldAccuracy.OID_Long == nOid)
						return _fieldAccuracy;
					foundObject = _fieldAccuracy.InternalFindObjectDeep(nOid);	
					if (foundObject != null)
						return foundObject;
				}
				foundObject = OnInternalFindObjectDeep (nOid);
				return foundObject;
				
			}catch(Exception e){
				Logger.DoLog("ComponentPlacement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;	
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Matches the component by its coupler id, so no lookup happens unless the id matches.
		/// Only then is the component created or fetched.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try{
				
				IObject foundObject = null;
				
				// Component
				if (_fieldComponentId.IsLoaded && _fieldComponentId.OID == nServerObjectId)
				{
					if (_fieldComponent == null)
						_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
					// _fieldComponent is non-null here only if GetOrCreateServerFromCoupler
					// returned an instance; a null result would fail at ObjectType and be logged
					// and rethrown below.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
					return _fieldComponent;
				}
				
				// The remaining children's own OIDs are not compared here. Each child is only
				// asked to search its own hierarchy.
				if (_fieldAlternativeComponents != null)
				{
					foundObject = _fieldAlternativeComponents.InternalFindServerObject(nServerObjectId);	
					if (foundObject != null)
						return foundObject;
				}
				
				if (_fieldPlacementOffset != null)
				{
					foundObject = _fieldPlacementOffset.InternalFindServerObject(nServerObjectId);	
					if (foundObject != null)
						return foundObject;
				}
				
				if (_fieldInspectionTypes != null)
				{
					foundObject = _fieldInspectionTypes.InternalFindServerObject(nServerObjectId);	
					if (foundObject != null)
						return foundObject;
				}
				// Accuracy
				if (_fieldAccuracy != null)
				{
					foundObject = _fieldAccuracy.InternalFindServerObject(nServerObjectId);	
					if (foundObject != null)
						return foundObject;
				}
				foundObject = OnInternalFindServerObject (nServerObjectId);
				return foundObject;
				
			}catch(Exception e){
				Logger.DoLog("ComponentPlacement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;	
			}
		}

		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{

			try{
				// Incremented once, so every object recorded by this call or passed to its
				// children sees the same level. For example, a call with level 0 records the
				// component at level 1.
				nHierarchyLevel++;
				
				// Component
				if (!bOnlyIncludeLoaded && _fieldComponent == null && _fieldComponentId.IsLoaded)
				{
					_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
				}
				if (_fieldComponent != null)
				{
					if (_fieldComponent.IsServerObject)
					{
						// The first level recorded for a server object is kept. Reaching it again
						// along another path does not change its level, but its children are still
						// walked.
						if (!dictServerObjects.ContainsKey(_fieldComponent))
						{
							dictServerObjects.Add((ServerObjectBase)_fieldComponent, nHierarchyLevel);
						}
						_fieldComponent.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				
				// Sub-objects are not recorded themselves. They receive the already incremented
				// level, so server objects they hold are recorded one level below this placement's
				// level. Resource objects are skipped entirely.
				if (_fieldAlternativeComponents != null && !_fieldAlternativeComponents.IsResourceObject)
				{
					_fieldAlternativeComponents.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				
				if (_fieldPlacementOffset != null && !_fieldPlacementOffset.IsResourceObject)
				{
					_fieldPlacementOffset.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				
				if (_fieldInspectionTypes != null && !_fieldInspectionTypes.IsResourceObject)
				{
					_fieldInspectionTypes.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Accuracy
				if (_fieldAccuracy != null && !_fieldAccuracy.IsResourceObject)
				{
					_fieldAccuracy.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				
			}catch(Exception e){
				Logger.DoLog("ComponentPlacement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;	
			}
		}

		/// <summary>
		/// Builds a pre-order list: this placement first, then each qualifying child's own list.
		/// The referenced component is not included.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try{
				
				childObjects.Add(this);
				
				// Do not include "named objects"
				if (_fieldAlternativeComponents != null && !_fieldAlternativeComponents.IsResourceObject && !_fieldAlternativeComponents.IsNamedObject)
				{
					_fieldAlternativeComponents.InternalGetChildSubObjects(childObjects);
				}
				
				// Do not include "named objects"
				if (_fieldPlacementOffset != null && !_fieldPlacementOffset.IsResourceObject && !_fieldPlacementOffset.IsNamedObject)
				{
					_fieldPlacementOffset.InternalGetChildSubObjects(childObjects);
				}
				
				// Do not include "named objects"
				if (_fieldInspectionTypes != null && !_fieldInspectionTypes.IsResourceObject && !_fieldInspectionTypes.IsNamedObject)
				{
					_fieldInspectionTypes.InternalGetChildSubObjects(childObjects);
				}
				// Accuracy
				// Do not include "named objects"
				if (_fieldAccuracy != null && !_fieldAccuracy.IsResourceObject && !_fieldAccuracy.IsNamedObject)
				{
					_fieldAccuracy.InternalGetChildSubObjects(childObjects);
				}
				// Runs after the generated children, so anything the hook adds comes after them in
				// the list.
				OnInternalGetChildSubObjects (childObjects);
				
			}catch(Exception e){
				Logger.DoLog("ComponentPlacement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;	
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy (int nOid)
		{
			return InternalIsReferencedInHierarchy ((long)nOid);
		}

		/// <summary>
		/// Returns true on the first OID match anywhere in the hierarchy; the hook decides only
		/// when no child matched.
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy (long nOid)
		{
			try{
				if (OID_Long == nOid)
					return true;
				
				// Component
				if (_fieldComponent != null)
				{
					if (_fieldComponent.OID_Long == nOid)
						return true;
					if (_fieldComponent.InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				
				if (_fieldAlternativeComponents != null)
				{
					if (_fieldAlternativeComponents.OID_Long == nOid)
						return true;
					if (_fieldAlternativeComponents.InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				
				if (_fieldPlacementOffset != null)
				{
					if (_fieldPlacementOffset.OID_Long == nOid)
						return true;
					if (_fieldPlacementOffset.InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				
				if (_fieldInspectionTypes != null)
				{
					if (_fieldInspectionTypes.OID_Long == nOid)
						return true;
					if (_fieldInspectionTypes.InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				// Accuracy 
				if (_fieldAccuracy != null)
				{
					if (_fieldAccuracy.OID_Long == nOid)
						return true;
					if (_fieldAccuracy.InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				return OnInternalIsReferencedInHierarchy (nOid);
			}catch(Exception e){
				Logger.DoLog("ComponentPlacement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;	
			}
		}
	}
}
