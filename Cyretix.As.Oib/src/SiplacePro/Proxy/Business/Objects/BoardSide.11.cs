/*
 * Searches and walks the object tree below a board side on behalf of the proxy layer: it finds an
 * object by OID, finds a server object by id, collects reachable server objects with their
 * hierarchy level, flattens owned sub-objects into a list and tests whether an OID occurs in the
 * tree. Fourteen child fields are visited in the same fixed order by every walk, so with duplicate
 * OIDs the first field in that order wins. Most fields hold the child instance directly.
 * SupportPinList, ConveyorSupportTool and PlacementList are also stored as an id, and an instance
 * is created from that id through ObjectInstanceHelper.GetOrCreateServerFromCoupler only when a
 * walk needs it. Each walk ends in an On... hook that supplies results for members outside this
 * list, and any exception is logged and rethrown.
 */
using System;									// Is required at least for compiling obfuscated files.
using System.Runtime.Serialization;				// [Serializable]
using System.Collections;						// IEnumerator
using System.Collections.Generic;				// IEnumerable<T>
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Translator;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;						// On obfuscated files: source files are not available.
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;			// On obfuscated files: source files are not available.
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Session;				// On obfuscated files: source files are not available.
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This is a C# proxy for Siplace Pro server object BoardSide (VB-Version <VB-Class BoardSide>).<p/>
	/// BoardSide class.
	/// </summary>
	public sealed partial class BoardSide
		: NonServerObjectBase,
		IDeserializationCallback,
		IProxy,		// provides: DeepCopy(), ShallowCopy()
		IUndo		// provides: CreateCopy with undo support for "while-editing" copies.
	{
		/// <summary>
		/// Depth-first search that returns the first object whose OID_Long equals nOid. It checks
		/// this object, then each non-null child's own OID, then that child's subtree, before
		/// moving to the next field. If nothing matches, the result is whatever
		/// OnInternalFindObjectDeep returns. For example, with no match under BoardDIB or
		/// ChildPanels and a match inside FiducialList's subtree, the FiducialList recursion
		/// returns it and later fields are never touched.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject objResult = null;
	
				// Checking this object first means a query for its own OID returns at once and
				// never descends into the children.
				if (OID_Long == nOid) { return this; }
				// Null children are skipped. The direct OID comparison saves a recursive call when
				// the child itself is the target, and a non-null recursive result ends the search
				// immediately.
				if (_fieldBoardDIB != null && _fieldBoardDIB.OID_Long == nOid) { return _fieldBoardDIB; } else { if (_fieldBoardDIB != null) { objResult = ((InternalIObject)_fieldBoardDIB).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				if (_fieldChildPanels != null && _fieldChildPanels.OID_Long == nOid) { return _fieldChildPanels; } else { if (_fieldChildPanels != null) { objResult = ((InternalIObject)_fieldChildPanels).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				if (_fieldFiducialList != null && _fieldFiducialList.OID_Long == nOid) { return _fieldFiducialList; } else { if (_fieldFiducialList != null) { objResult = ((InternalIObject)_fieldFiducialList).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				if (_fieldInkSpotList != null && _fieldInkSpotList.OID_Long == nOid) { return _fieldInkSpotList; } else { if (_fieldInkSpotList != null) { objResult = ((InternalIObject)_fieldInkSpotList).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				if (_fieldBarcodes != null && _fieldBarcodes.OID_Long == nOid) { return _fieldBarcodes; } else { if (_fieldBarcodes != null) { objResult = ((InternalIObject)_fieldBarcodes).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				if (_fieldGerberData != null && _fieldGerberData.OID_Long == nOid) { return _fieldGerberData; } else { if (_fieldGerberData != null) { objResult = ((InternalIObject)_fieldGerberData).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				// This has a side effect: when the id is loaded but no instance exists yet, the
				// search creates the SupportPinList and keeps it in the field, so later walks
				// reuse that same instance. If the id is not loaded the field stays null and the
				// next line skips it.
				if (_fieldSupportPinList == null && _fieldSupportPinListId.IsLoaded) { _fieldSupportPinList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinList>(SessionInstance, _fieldSupportPinListId); }
				if (_fieldSupportPinList != null && _fieldSupportPinList.OID_Long == nOid) { return _fieldSupportPinList; } else { if (_fieldSupportPinList != null) { objResult = ((InternalIObject)_fieldSupportPinList).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				if (_fieldProcessAttributes != null && _fieldProcessAttributes.OID_Long == nOid) { return _fieldProcessAttributes; } else { if (_fieldProcessAttributes != null) { objResult = ((InternalIObject)_fieldProcessAttributes).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == nOid) { return _fieldHeightMeasurementPoints; } else { if (_fieldHeightMeasurementPoints != null) { objResult = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				if (_fieldVacuumToolList != null && _fieldVacuumToolList.OID_Long == nOid) { return _fieldVacuumToolList; } else { if (_fieldVacuumToolList != null) { objResult = ((InternalIObject)_fieldVacuumToolList).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				// The same lazy creation applies to the ConveyorSupportTool reference. It happens
				// just before that field is compared, so it follows the fixed search order.
				if (_fieldConveyorSupportTool == null && _fieldConveyorSupportToolId.IsLoaded) { _fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, _fieldConveyorSupportToolId); }
				if (_fieldConveyorSupportTool != null && _fieldConveyorSupportTool.OID_Long == nOid) { return _fieldConveyorSupportTool; } else { if (_fieldConveyorSupportTool != null) { objResult = ((InternalIObject)_fieldConveyorSupportTool).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				if (_fieldPrecedenceCalculationParameters != null && _fieldPrecedenceCalculationParameters.OID_Long == nOid) { return _fieldPrecedenceCalculationParameters; } else { if (_fieldPrecedenceCalculationParameters != null) { objResult = ((InternalIObject)_fieldPrecedenceCalculationParameters).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				if (_fieldBoardHoles != null && _fieldBoardHoles.OID_Long == nOid) { return _fieldBoardHoles; } else { if (_fieldBoardHoles != null) { objResult = ((InternalIObject)_fieldBoardHoles).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				// The same lazy creation applies to PlacementList, the last field searched before
				// the hook.
				if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded) { _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId); }
				if (_fieldPlacementList != null && _fieldPlacementList.OID_Long == nOid) { return _fieldPlacementList; } else { if (_fieldPlacementList != null) { objResult = ((InternalIObject)_fieldPlacementList).InternalFindObjectDeep(nOid); if (objResult != null) { return objResult; } } }
				// This point is reached only when no field matched, so the hook is consulted last
				// and its value, null included, becomes the result.
				objResult = OnInternalFindObjectDeep(nOid);
				return objResult;
			}
			catch (Exception ex)
			{
				// The error is logged under the method name and rethrown with a bare throw. That
				// keeps the original stack trace for the caller, and no partial result is
				// returned.
				Logger.DoLog(@"BoardSide.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// The int overload only widens to long and forwards, so every int id maps to the same long
		/// value and both overloads give the same result.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Looks up a server object by id through the subtree. It does not compare this object's
		/// OID or the OIDs of the directly held children; it only asks those children to search.
		/// The three id-backed references are matched against the OID stored in their id, so a
		/// match needs no loaded instance, but their own subtrees are never searched here. A
		/// field's result is returned as soon as it is non-null; otherwise the hook decides.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject objResult = null;
	
				// Directly held children are only delegated to, and the first non-null answer ends
				// the search in field order.
				if (_fieldBoardDIB != null) { objResult = ((InternalIObject)_fieldBoardDIB).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				if (_fieldChildPanels != null) { objResult = ((InternalIObject)_fieldChildPanels).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				if (_fieldFiducialList != null) { objResult = ((InternalIObject)_fieldFiducialList).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				if (_fieldInkSpotList != null) { objResult = ((InternalIObject)_fieldInkSpotList).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				if (_fieldBarcodes != null) { objResult = ((InternalIObject)_fieldBarcodes).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				if (_fieldGerberData != null) { objResult = ((InternalIObject)_fieldGerberData).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				// The stored id's OID must equal the requested id, and the id must be loaded. Only
				// then is the instance created, if it is missing, logged and returned. A
				// non-matching id never triggers creation.
				if (_fieldSupportPinListId.IsLoaded && _fieldSupportPinListId.OID == nServerObjectId) { if (_fieldSupportPinList == null) { _fieldSupportPinList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinList>(SessionInstance, _fieldSupportPinListId); } Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSupportPinList.ObjectType); return _fieldSupportPinList; }
				if (_fieldProcessAttributes != null) { objResult = ((InternalIObject)_fieldProcessAttributes).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				if (_fieldHeightMeasurementPoints != null) { objResult = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				if (_fieldVacuumToolList != null) { objResult = ((InternalIObject)_fieldVacuumToolList).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				// The same id-based match is applied to ConveyorSupportTool: the instance is
				// created only on a hit and then returned.
				if (_fieldConveyorSupportToolId.IsLoaded && _fieldConveyorSupportToolId.OID == nServerObjectId) { if (_fieldConveyorSupportTool == null) { _fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, _fieldConveyorSupportToolId); } Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldConveyorSupportTool.ObjectType); return _fieldConveyorSupportTool; }
				if (_fieldPrecedenceCalculationParameters != null) { objResult = ((InternalIObject)_fieldPrecedenceCalculationParameters).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				if (_fieldBoardHoles != null) { objResult = ((InternalIObject)_fieldBoardHoles).InternalFindServerObject(nServerObjectId); if (objResult != null) { return objResult; } }
				// The same id-based match is applied to PlacementList, the last field checked
				// before the hook.
				if (_fieldPlacementListId.IsLoaded && _fieldPlacementListId.OID == nServerObjectId) { if (_fieldPlacementList == null) { _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId); } Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPlacementList.ObjectType); return _fieldPlacementList; }
				// The hook runs only when no field produced a result.
				objResult = this.OnInternalFindServerObject(nServerObjectId);
				return objResult;
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"BoardSide.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Fills dictServerObjects with every reachable server object mapped to the hierarchy level
		/// at which it was first added. Directly held children that are not resource objects are
		/// only recursed into, so they can contribute their own server objects. The three id-backed
		/// references are added themselves when they are server objects and are then recursed into.
		/// Passing bOnlyIncludeLoaded as true limits the walk to instances that already exist.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// The parameter is a value copy, so the increment affects only this call and the
				// levels passed down. If the caller passes 0, for example, a SupportPinList is
				// recorded at level 1 and the levels assigned under it start from 1 as well.
				nHierarchyLevel++;
				if (_fieldBoardDIB != null && !_fieldBoardDIB.IsResourceObject) { ((InternalIObject)_fieldBoardDIB).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				if (_fieldChildPanels != null && !_fieldChildPanels.IsResourceObject) { ((InternalIObject)_fieldChildPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				if (_fieldFiducialList != null && !_fieldFiducialList.IsResourceObject) { ((InternalIObject)_fieldFiducialList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				if (_fieldInkSpotList != null && !_fieldInkSpotList.IsResourceObject) { ((InternalIObject)_fieldInkSpotList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				if (_fieldBarcodes != null && !_fieldBarcodes.IsResourceObject) { ((InternalIObject)_fieldBarcodes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				if (_fieldGerberData != null && !_fieldGerberData.IsResourceObject) { ((InternalIObject)_fieldGerberData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				// An instance is created from the id only when unloaded objects are requested too.
				// With bOnlyIncludeLoaded true, a reference that has never been created is left
				// out of the dictionary.
				if (!bOnlyIncludeLoaded && _fieldSupportPinList == null && _fieldSupportPinListId.IsLoaded) { _fieldSupportPinList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinList>(SessionInstance, _fieldSupportPinListId); }
				// Only objects flagged as server objects are recorded. A reference that exists but
				// is not a server object is neither added nor recursed into.
				if (_fieldSupportPinList != null && _fieldSupportPinList.IsServerObject)
				{
					// This guard avoids the ArgumentException that Dictionary.Add throws for a
					// duplicate key when the same object is reached along two paths. The first
					// level recorded is kept, and the recursion below still runs either way.
					if (!dictServerObjects.ContainsKey(_fieldSupportPinList))
					{
						dictServerObjects.Add(_fieldSupportPinList, nHierarchyLevel);
					}
					((InternalIObject)_fieldSupportPinList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The directly held children after SupportPinList keep the same rule: skip
				// resource objects and recurse into the rest without adding them.
				if (_fieldProcessAttributes != null && !_fieldProcessAttributes.IsResourceObject) { ((InternalIObject)_fieldProcessAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				if (_fieldHeightMeasurementPoints != null && !_fieldHeightMeasurementPoints.IsResourceObject) { ((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				if (_fieldVacuumToolList != null && !_fieldVacuumToolList.IsResourceObject) { ((InternalIObject)_fieldVacuumToolList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				// This is the same conditional creation as for SupportPinList: it happens only
				// when unloaded references are wanted and the id is loaded.
				if (!bOnlyIncludeLoaded && _fieldConveyorSupportTool == null && _fieldConveyorSupportToolId.IsLoaded) { _fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, _fieldConveyorSupportToolId); }
				if (_fieldConveyorSupportTool != null && _fieldConveyorSupportTool.IsServerObject)
				{
					// The duplicate guard applies here too, so an earlier level for this object is
					// not overwritten.
					if (!dictServerObjects.ContainsKey(_fieldConveyorSupportTool))
					{
						dictServerObjects.Add(_fieldConveyorSupportTool, nHierarchyLevel);
					}
					((InternalIObject)_fieldConveyorSupportTool).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldPrecedenceCalculationParameters != null && !_fieldPrecedenceCalculationParameters.IsResourceObject) { ((InternalIObject)_fieldPrecedenceCalculationParameters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				if (_fieldBoardHoles != null && !_fieldBoardHoles.IsResourceObject) { ((InternalIObject)_fieldBoardHoles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
				// This is the same conditional creation for PlacementList, the last reference
				// handled before the hook.
				if (!bOnlyIncludeLoaded && _fieldPlacementList == null && _fieldPlacementListId.IsLoaded) { _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId); }
				if (_fieldPlacementList != null && _fieldPlacementList.IsServerObject)
				{
					// Here too the first recorded level wins, even if the object is also reachable
					// at another depth.
					if (!dictServerObjects.ContainsKey(_fieldPlacementList))
					{
						dictServerObjects.Add(_fieldPlacementList, nHierarchyLevel);
					}
					((InternalIObject)_fieldPlacementList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook receives the already incremented level, so anything it adds sits at the
				// same depth as the fields above.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				// The exception is logged and rethrown. Entries already added stay in the caller's
				// dictionary, because nothing is rolled back.
				Logger.DoLog(@"BoardSide.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Flattens this object and its owned sub-object tree into childObjects in pre-order.
		/// Resource objects and named objects are skipped, together with their whole subtrees.
		/// SupportPinList, ConveyorSupportTool and PlacementList are never visited here, so these
		/// referenced objects and everything below them stay out of the list.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Adding this object before recursing puts each parent ahead of its children in
				// the list. The list is appended to and not cleared, so the caller's existing
				// entries stay in front.
				childObjects.Add(this);
				if (_fieldBoardDIB != null && !_fieldBoardDIB.IsResourceObject && !_fieldBoardDIB.IsNamedObject) { ((InternalIObject)_fieldBoardDIB).InternalGetChildSubObjects(childObjects); }
				if (_fieldChildPanels != null && !_fieldChildPanels.IsResourceObject && !_fieldChildPanels.IsNamedObject) { ((InternalIObject)_fieldChildPanels).InternalGetChildSubObjects(childObjects); }
				if (_fieldFiducialList != null && !_fieldFiducialList.IsResourceObject && !_fieldFiducialList.IsNamedObject) { ((InternalIObject)_fieldFiducialList).InternalGetChildSubObjects(childObjects); }
				if (_fieldInkSpotList != null && !_fieldInkSpotList.IsResourceObject && !_fieldInkSpotList.IsNamedObject) { ((InternalIObject)_fieldInkSpotList).InternalGetChildSubObjects(childObjects); }
				if (_fieldBarcodes != null && !_fieldBarcodes.IsResourceObject && !_fieldBarcodes.IsNamedObject) { ((InternalIObject)_fieldBarcodes).InternalGetChildSubObjects(childObjects); }
				if (_fieldGerberData != null && !_fieldGerberData.IsResourceObject && !_fieldGerberData.IsNamedObject) { ((InternalIObject)_fieldGerberData).InternalGetChildSubObjects(childObjects); }
				if (_fieldProcessAttributes != null && !_fieldProcessAttributes.IsResourceObject && !_fieldProcessAttributes.IsNamedObject) { ((InternalIObject)_fieldProcessAttributes).InternalGetChildSubObjects(childObjects); }
				if (_fieldHeightMeasurementPoints != null && !_fieldHeightMeasurementPoints.IsResourceObject && !_fieldHeightMeasurementPoints.IsNamedObject) { ((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildSubObjects(childObjects); }
				if (_fieldVacuumToolList != null && !_fieldVacuumToolList.IsResourceObject && !_fieldVacuumToolList.IsNamedObject) { ((InternalIObject)_fieldVacuumToolList).InternalGetChildSubObjects(childObjects); }
				if (_fieldPrecedenceCalculationParameters != null && !_fieldPrecedenceCalculationParameters.IsResourceObject && !_fieldPrecedenceCalculationParameters.IsNamedObject) { ((InternalIObject)_fieldPrecedenceCalculationParameters).InternalGetChildSubObjects(childObjects); }
				if (_fieldBoardHoles != null && !_fieldBoardHoles.IsResourceObject && !_fieldBoardHoles.IsNamedObject) { ((InternalIObject)_fieldBoardHoles).InternalGetChildSubObjects(childObjects); }
				// The hook appends after all field subtrees, so its entries come last for this
				// object.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				// The exception is logged and rethrown. Entries already appended to the caller's
				// list remain there.
				Logger.DoLog(@"BoardSide.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// The int overload only widens to long and forwards, so both overloads answer identically
		/// for any int OID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return this.InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Returns true as soon as nOid equals this object's OID or the OID of any object reachable
		/// through the fourteen fields. Unlike the find methods, it visits the three id-backed
		/// references only when their instance already exists and never creates one from an id. An
		/// unloaded reference therefore cannot produce a match here; only the final hook can still
		/// return true.
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid) { return true; }
				// For each non-null child, the child's own OID is compared first and then its
				// subtree is asked. Resource and named objects are not skipped, so references to
				// shared objects count.
				if (_fieldBoardDIB != null) { if (_fieldBoardDIB.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldBoardDIB).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldChildPanels != null) { if (_fieldChildPanels.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldChildPanels).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldFiducialList != null) { if (_fieldFiducialList.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldFiducialList).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldInkSpotList != null) { if (_fieldInkSpotList.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldInkSpotList).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldBarcodes != null) { if (_fieldBarcodes.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldBarcodes).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldGerberData != null) { if (_fieldGerberData.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldGerberData).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				// The SupportPinList field is read as it is, without lazy creation. Whether it is
				// found therefore depends on an earlier walk having created the instance.
				if (_fieldSupportPinList != null) { if (_fieldSupportPinList.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldSupportPinList).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldProcessAttributes != null) { if (_fieldProcessAttributes.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldProcessAttributes).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldHeightMeasurementPoints != null) { if (_fieldHeightMeasurementPoints.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldHeightMeasurementPoints).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldVacuumToolList != null) { if (_fieldVacuumToolList.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldVacuumToolList).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldConveyorSupportTool != null) { if (_fieldConveyorSupportTool.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldConveyorSupportTool).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldPrecedenceCalculationParameters != null) { if (_fieldPrecedenceCalculationParameters.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldPrecedenceCalculationParameters).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldBoardHoles != null) { if (_fieldBoardHoles.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldBoardHoles).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				if (_fieldPlacementList != null) { if (_fieldPlacementList.OID_Long == nOid) { return true; } if (((InternalIObject)_fieldPlacementList).InternalIsReferencedInHierarchy(nOid)) { return true; } }
				// Reached only when no field matched, so a false from the hook means the OID is
				// absent from this hierarchy.
				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				// The exception is logged and rethrown, so a failure is never reported as false.
				Logger.DoLog(@"BoardSide.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
