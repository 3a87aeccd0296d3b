/*
 * Resolves lookups over a board side's object graph: by OID in a shallow and a deep form, by
 * server object id, and by collecting child server objects into a map of hierarchy levels. Each
 * method visits a fixed sequence of fields and casts every present child to InternalIObject to
 * call that child's matching method, so the work recurses down the tree. Four references held
 * through couplers (support pin list, stencil image, conveyor support tool, placement list) are
 * treated apart from the embedded children. The shallow search ignores them. The deep search and
 * the collection can create them from the coupler, and the server id search matches the coupler's
 * OID directly. Instances created this way are stored in their fields, so later calls reuse them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class BoardSide : IDeserializationCallback
    {
        #region Overrides of InternalObject with automatically integrated children of the generated class itself collections


        /// <summary>
        /// Looks up an object by OID among this board side and its embedded children, depth first
        /// in field order, and returns the first match. The objects referenced through couplers
        /// (support pin list, stencil image, conveyor support tool, placement list) are never
        /// searched or loaded here; InternalFindObjectDeep covers them.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            // One try block covers the whole search, so an exception thrown from any child's
            // recursive search reaches the catch below and gets a log entry that names BoardSide.
            try
            {
                // Compared before any child, so this board side wins if a child carries the same
                // OID.
                if (OID_Long == nOid) return this;
                // This variable holds each child's result only long enough to test it for null.
                // Its initial null is never what gets returned, because the hook's result
                // overwrites it at the end.
                IObject objReturn = null;

                // A null field means the child is absent, and it is skipped without affecting the
                // rest of the search. Nothing in this method creates a missing child.
                if (this._fieldBoardDIB != null)
                {
                    if (_fieldBoardDIB.OID_Long == nOid) return this._fieldBoardDIB;
                    // Each child's own OID is checked before its subtree, so a match on the child
                    // returns without descending. If the subtree search finds nothing, the next
                    // field is tried.
                    objReturn = ((InternalIObject)this._fieldBoardDIB).InternalFindObject(nOid);
                    // A non-null result ends the search at once, so the fields after this one are
                    // not visited for that call.
                    if (objReturn != null) return objReturn;
                }

                // ChildPanels is searched second. If the same OID also appeared somewhere in
                // BoardDIB's subtree, the earlier BoardDIB match would be returned and this branch
                // would never run.
                if (this._fieldChildPanels != null)
                {
                    if (_fieldChildPanels.OID_Long == nOid) return this._fieldChildPanels;
                    objReturn = ((InternalIObject)this._fieldChildPanels).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldFiducialList != null)
                {
                    if (_fieldFiducialList.OID_Long == nOid) return this._fieldFiducialList;
                    objReturn = ((InternalIObject)this._fieldFiducialList).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldInkSpotList != null)
                {
                    if (_fieldInkSpotList.OID_Long == nOid) return this._fieldInkSpotList;
                    objReturn = ((InternalIObject)this._fieldInkSpotList).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldBarcodes != null)
                {
                    if (_fieldBarcodes.OID_Long == nOid) return this._fieldBarcodes;
                    objReturn = ((InternalIObject)this._fieldBarcodes).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldGerberData != null)
                {
                    if (_fieldGerberData.OID_Long == nOid) return this._fieldGerberData;
                    objReturn = ((InternalIObject)this._fieldGerberData).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }

                // In this shallow search ProcessAttributes comes directly after GerberData. The
                // deep search puts the support pin list between them, so the two methods visit the
                // fields in different orders.
                if (this._fieldProcessAttributes != null)
                {
                    if (_fieldProcessAttributes.OID_Long == nOid) return this._fieldProcessAttributes;
                    objReturn = ((InternalIObject)this._fieldProcessAttributes).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldHeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid) return this._fieldHeightMeasurementPoints;
                    objReturn = ((InternalIObject)this._fieldHeightMeasurementPoints).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }

                // The stencil image and the conveyor support tool follow this field in the deep
                // search, but they have no place in this shallow search.
                if (this._fieldVacuumToolList != null)
                {
                    if (_fieldVacuumToolList.OID_Long == nOid) return this._fieldVacuumToolList;
                    objReturn = ((InternalIObject)this._fieldVacuumToolList).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldPrecedenceCalculationParameters != null)
                {
                    if (_fieldPrecedenceCalculationParameters.OID_Long == nOid) return this._fieldPrecedenceCalculationParameters;
                    objReturn = ((InternalIObject)this._fieldPrecedenceCalculationParameters).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldBoardHoles != null)
                {
                    if (_fieldBoardHoles.OID_Long == nOid) return this._fieldBoardHoles;
                    objReturn = ((InternalIObject)this._fieldBoardHoles).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }

                // SpecialBoardHandlingData is the last embedded field searched. In the deep search
                // the placement list comes after it.
                if (this._fieldSpecialBoardHandlingData != null)
                {
                    if (_fieldSpecialBoardHandlingData.OID_Long == nOid) return this._fieldSpecialBoardHandlingData;
                    objReturn = ((InternalIObject)this._fieldSpecialBoardHandlingData).InternalFindObject(nOid);
                    if (objReturn != null) return objReturn;
                }
                // Reached only when no field matched. Its result, which may be null, is returned
                // unchanged.
                objReturn = OnInternalFindObject(nOid);
                // A null here means the OID is neither in the embedded subtree nor known to the
                // hook. A caller that also needs objects reached through couplers has to use
                // InternalFindObjectDeep instead.
                return objReturn;
            }
            catch (Exception ex)
            {
                // Logged at this level and rethrown with "throw;", so the caller receives the
                // original exception with its stack trace intact.
                Logger.DoLog("BoardSide.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Forwards to the long overload. Widening int to long cannot change the value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // The explicit cast selects the long overload. Without it, an int argument would bind
            // to this int overload again and the method would call itself with no end.
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Works like InternalFindObject, but also covers the four objects referenced through
        /// couplers. A search can therefore create those objects as a side effect, and they stay in
        /// their fields after the call returns, whether or not they matched.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // The try block and its catch follow the same pattern as the shallow search, but the
            // log message names InternalFindObjectDeep.
            try
            {
                IObject objReturn = null;

                // The board side's own OID is tested before any field, so it wins over any child
                // that carries the same value.
                if (OID_Long == nOid) return this;

                if (this._fieldBoardDIB != null)
                {
                    if (_fieldBoardDIB.OID_Long == nOid) return this._fieldBoardDIB;
                    // Recursion goes through the Deep variant, so each child applies these same
                    // deep rules, coupler references included, to its own subtree rather than
                    // stopping at its embedded children.
                    objReturn = ((InternalIObject)this._fieldBoardDIB).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldChildPanels != null)
                {
                    if (_fieldChildPanels.OID_Long == nOid) return this._fieldChildPanels;
                    objReturn = ((InternalIObject)this._fieldChildPanels).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldFiducialList != null)
                {
                    if (_fieldFiducialList.OID_Long == nOid) return this._fieldFiducialList;
                    objReturn = ((InternalIObject)this._fieldFiducialList).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldInkSpotList != null)
                {
                    if (_fieldInkSpotList.OID_Long == nOid) return this._fieldInkSpotList;
                    objReturn = ((InternalIObject)this._fieldInkSpotList).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldBarcodes != null)
                {
                    if (_fieldBarcodes.OID_Long == nOid) return this._fieldBarcodes;
                    objReturn = ((InternalIObject)this._fieldBarcodes).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldGerberData != null)
                {
                    if (_fieldGerberData.OID_Long == nOid) return this._fieldGerberData;
                    objReturn = ((InternalIObject)this._fieldGerberData).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                // Instantiated only when the field is still empty and the coupler reports
                // IsLoaded. Otherwise this reference is skipped for the search.
                if (this._fieldSupportPinList == null && this._fieldSupportPinListId.IsLoaded)
                    this._fieldSupportPinList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinList>(SessionInstance, this._fieldSupportPinListId);

                // The field is still null here when the coupler did not report IsLoaded. The
                // support pin list is then left out of this search without any error.
                if (this._fieldSupportPinList != null)
                {
                    if (_fieldSupportPinList.OID_Long == nOid) return this._fieldSupportPinList;
                    // The deep call on the support pin list searches its subtree with the same
                    // rules, after its own OID has already been compared.
                    objReturn = ((InternalIObject)this._fieldSupportPinList).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldProcessAttributes != null)
                {
                    if (_fieldProcessAttributes.OID_Long == nOid) return this._fieldProcessAttributes;
                    objReturn = ((InternalIObject)this._fieldProcessAttributes).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldHeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid) return this._fieldHeightMeasurementPoints;
                    objReturn = ((InternalIObject)this._fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldVacuumToolList != null)
                {
                    if (_fieldVacuumToolList.OID_Long == nOid) return this._fieldVacuumToolList;
                    objReturn = ((InternalIObject)this._fieldVacuumToolList).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                // The stencil image follows the same pattern as the support pin list. It is
                // created only when the field is empty and the coupler reports IsLoaded, and the
                // new instance stays in the field after this call.
                if (this._fieldVariantSpecificStencilImage == null && this._fieldVariantSpecificStencilImageId.IsLoaded)
                    this._fieldVariantSpecificStencilImage = ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, this._fieldVariantSpecificStencilImageId);

                if (this._fieldVariantSpecificStencilImage != null)
                {
                    if (_fieldVariantSpecificStencilImage.OID_Long == nOid) return this._fieldVariantSpecificStencilImage;
                    objReturn = ((InternalIObject)this._fieldVariantSpecificStencilImage).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                // The coupler is resolved as ConveyorSupportToolType, which is also the type
                // stored in the field and searched below.
                if (this._fieldConveyorSupportTool == null && this._fieldConveyorSupportToolId.IsLoaded)
                    this._fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, this._fieldConveyorSupportToolId);

                // This check is reached only after VacuumToolList and the stencil image found
                // nothing, so in this method the conveyor support tool is the third coupler
                // reference tried.
                if (this._fieldConveyorSupportTool != null)
                {
                    if (_fieldConveyorSupportTool.OID_Long == nOid) return this._fieldConveyorSupportTool;
                    objReturn = ((InternalIObject)this._fieldConveyorSupportTool).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldPrecedenceCalculationParameters != null)
                {
                    if (_fieldPrecedenceCalculationParameters.OID_Long == nOid) return this._fieldPrecedenceCalculationParameters;
                    objReturn = ((InternalIObject)this._fieldPrecedenceCalculationParameters).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldBoardHoles != null)
                {
                    if (_fieldBoardHoles.OID_Long == nOid) return this._fieldBoardHoles;
                    objReturn = ((InternalIObject)this._fieldBoardHoles).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldSpecialBoardHandlingData != null)
                {
                    if (_fieldSpecialBoardHandlingData.OID_Long == nOid) return this._fieldSpecialBoardHandlingData;
                    objReturn = ((InternalIObject)this._fieldSpecialBoardHandlingData).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }

                // The placement list is the last field searched, after every embedded child. A
                // duplicate OID in an earlier field is returned first.
                if (this._fieldPlacementList == null && this._fieldPlacementListId.IsLoaded)
                    this._fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, this._fieldPlacementListId);

                // For the placement list to be searched, either an earlier call must already have
                // stored it or its coupler must report IsLoaded.
                if (this._fieldPlacementList != null)
                {
                    if (_fieldPlacementList.OID_Long == nOid) return this._fieldPlacementList;
                    objReturn = ((InternalIObject)this._fieldPlacementList).InternalFindObjectDeep(nOid);
                    if (objReturn != null) return objReturn;
                }
                // The deep hook runs only after the placement list has been tried, so whatever the
                // hook finds can never shadow a match in a field.
                objReturn = OnInternalFindObjectDeep(nOid);
                return objReturn;
            }
            catch (Exception ex)
            {
                // The message names the deep variant, which separates failures in this method from
                // those in the shallow search in the log.
                Logger.DoLog("BoardSide.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Forwards to the long overload. Widening int to long cannot change the value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // As with the deep overload, the cast to long is what keeps this call from binding
            // back to the int overload.
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches the objects below this board side for a server object with the given id. This
        /// board side's own id is never compared. Returns the first match in field order, or else
        /// whatever OnInternalFindServerObject returns, which may be null.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // Failures are logged under InternalFindServerObject and rethrown unchanged.
            try
            {
                IObject objReturn = null;

                // Embedded children are not compared themselves. The id check is left to their own
                // InternalFindServerObject.
                if (this._fieldBoardDIB != null)
                {
                    objReturn = ((InternalIObject)this._fieldBoardDIB).InternalFindServerObject(nServerObjectId);
                    // The first non-null result wins. For example, if both BoardDIB's subtree and
                    // ChildPanels' subtree held server id 7, the BoardDIB match would be returned.
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldChildPanels != null)
                {
                    objReturn = ((InternalIObject)this._fieldChildPanels).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldFiducialList != null)
                {
                    objReturn = ((InternalIObject)this._fieldFiducialList).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldInkSpotList != null)
                {
                    objReturn = ((InternalIObject)this._fieldInkSpotList).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldBarcodes != null)
                {
                    objReturn = ((InternalIObject)this._fieldBarcodes).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldGerberData != null)
                {
                    objReturn = ((InternalIObject)this._fieldGerberData).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                // Referenced objects are matched on the coupler's OID without loading them first.
                // The object is created only on a match, and its children are never searched for
                // the id.
                if (this._fieldSupportPinListId.IsLoaded && this._fieldSupportPinListId.OID == nServerObjectId)
                {
                    // The field may already hold an instance from an earlier deep search or
                    // collection. In that case it is reused and not created again.
                    if (this._fieldSupportPinList == null)
                        this._fieldSupportPinList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinList>(SessionInstance, this._fieldSupportPinListId);
                    // Logged only when a referenced object is the match. Matches found inside
                    // embedded children are returned without a log entry here.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldSupportPinList.ObjectType);
                    return this._fieldSupportPinList;
                }

                // ProcessAttributes is searched only after the support pin list's coupler check.
                // If the coupler OID equals the id, the support pin list is returned, even if the
                // same id also exists under ProcessAttributes.
                if (this._fieldProcessAttributes != null)
                {
                    objReturn = ((InternalIObject)this._fieldProcessAttributes).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldHeightMeasurementPoints != null)
                {
                    objReturn = ((InternalIObject)this._fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldVacuumToolList != null)
                {
                    objReturn = ((InternalIObject)this._fieldVacuumToolList).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                // Unlike the deep search, this check does not look at whether the field is already
                // set. The match is always made on the coupler's OID, and the field is only filled
                // in afterwards if it is still empty.
                if (this._fieldVariantSpecificStencilImageId.IsLoaded && this._fieldVariantSpecificStencilImageId.OID == nServerObjectId)
                {
                    if (this._fieldVariantSpecificStencilImage == null)
                        this._fieldVariantSpecificStencilImage = ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, this._fieldVariantSpecificStencilImageId);
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldVariantSpecificStencilImage.ObjectType);
                    return this._fieldVariantSpecificStencilImage;
                }

                // The conveyor support tool coupler is tried after the stencil image, and a match
                // returns at once with a log entry.
                if (this._fieldConveyorSupportToolId.IsLoaded && this._fieldConveyorSupportToolId.OID == nServerObjectId)
                {
                    if (this._fieldConveyorSupportTool == null)
                        this._fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, this._fieldConveyorSupportToolId);
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldConveyorSupportTool.ObjectType);
                    return this._fieldConveyorSupportTool;
                }

                if (this._fieldPrecedenceCalculationParameters != null)
                {
                    objReturn = ((InternalIObject)this._fieldPrecedenceCalculationParameters).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldBoardHoles != null)
                {
                    objReturn = ((InternalIObject)this._fieldBoardHoles).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                if (this._fieldSpecialBoardHandlingData != null)
                {
                    objReturn = ((InternalIObject)this._fieldSpecialBoardHandlingData).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null) return objReturn;
                }

                // The placement list coupler is the last field checked, so any embedded child or
                // earlier coupler that matches the same id takes precedence over it.
                if (this._fieldPlacementListId.IsLoaded && this._fieldPlacementListId.OID == nServerObjectId)
                {
                    if (this._fieldPlacementList == null)
                        this._fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, this._fieldPlacementListId);
                    // This line uses the DoLog overload with a message and its arguments. The
                    // error entries in the catch blocks pass a level and the exception instead.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldPlacementList.ObjectType);
                    return this._fieldPlacementList;
                }
                // Reached only when neither an embedded child nor a coupler OID matched.
                objReturn = OnInternalFindServerObject(nServerObjectId);
                // A null here means the id was not found through any field or coupler, and the
                // hook did not resolve it either.
                return objReturn;
            }
            catch (Exception ex)
            {
                // The failure is logged and then rethrown with its stack trace intact, the same as
                // in the other methods.
                Logger.DoLog("BoardSide.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects every server object below this board side into dictServerObjects, each mapped
        /// to its hierarchy level. Embedded children are never added themselves; the walk only
        /// passes through them. Objects referenced through couplers are added and then walked.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The whole walk runs inside one try block. An exception from any child's collection
            // stops the walk, and entries already added to dictServerObjects stay in it.
            try
            {
                // Incremented once for the whole method, so every object added here gets the
                // caller's level plus one. Called with 0, a referenced PlacementList is recorded
                // at level 1 and its own walk is started with 1.
                nHierarchyLevel++;

                // A resource object is not walked, so nothing below it is collected from this
                // side.
                if (this._fieldBoardDIB != null && !this._fieldBoardDIB.IsResourceObject)
                {
                    ((InternalIObject)this._fieldBoardDIB).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Each embedded child receives the same incremented level. Siblings therefore
                // record their server objects relative to the same depth below this board side.
                if (this._fieldChildPanels != null && !this._fieldChildPanels.IsResourceObject)
                {
                    ((InternalIObject)this._fieldChildPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (this._fieldFiducialList != null && !this._fieldFiducialList.IsResourceObject)
                {
                    ((InternalIObject)this._fieldFiducialList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (this._fieldInkSpotList != null && !this._fieldInkSpotList.IsResourceObject)
                {
                    ((InternalIObject)this._fieldInkSpotList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (this._fieldBarcodes != null && !this._fieldBarcodes.IsResourceObject)
                {
                    ((InternalIObject)this._fieldBarcodes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (this._fieldGerberData != null && !this._fieldGerberData.IsResourceObject)
                {
                    ((InternalIObject)this._fieldGerberData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // When bOnlyIncludeLoaded is false, a referenced object whose coupler reports
                // IsLoaded is instantiated here so it can be collected. When it is true, only
                // objects already held in the field are included.
                if (!bOnlyIncludeLoaded && this._fieldSupportPinList == null && this._fieldSupportPinListId.IsLoaded)
                    this._fieldSupportPinList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinList>(SessionInstance, this._fieldSupportPinListId);

                // Referenced objects are filtered by IsServerObject, while embedded children are
                // filtered by IsResourceObject.
                if (this._fieldSupportPinList != null && this._fieldSupportPinList.IsServerObject)
                {
                    // Dictionary.Add throws on a duplicate key, so this guard is needed. An object
                    // already reached by another path keeps the level it was first recorded at,
                    // but its children are still walked again.
                    if (!dictServerObjects.ContainsKey(this._fieldSupportPinList))
                        dictServerObjects.Add(this._fieldSupportPinList, nHierarchyLevel);
                    ((InternalIObject)this._fieldSupportPinList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // bOnlyIncludeLoaded is passed down unchanged, so the whole walk below this board
                // side follows one policy on whether to create objects from couplers.
                if (this._fieldProcessAttributes != null && !this._fieldProcessAttributes.IsResourceObject)
                {
                    ((InternalIObject)this._fieldProcessAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (this._fieldHeightMeasurementPoints != null && !this._fieldHeightMeasurementPoints.IsResourceObject)
                {
                    ((InternalIObject)this._fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (this._fieldVacuumToolList != null && !this._fieldVacuumToolList.IsResourceObject)
                {
                    ((InternalIObject)this._fieldVacuumToolList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The stencil image follows the same rule as the support pin list: it is created
                // only when loading is allowed, the field is empty and the coupler reports
                // IsLoaded.
                if (!bOnlyIncludeLoaded && this._fieldVariantSpecificStencilImage == null && this._fieldVariantSpecificStencilImageId.IsLoaded)
                    this._fieldVariantSpecificStencilImage = ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, this._fieldVariantSpecificStencilImageId);

                // A stencil image that is present but does not report IsServerObject is neither
                // added nor walked.
                if (this._fieldVariantSpecificStencilImage != null && this._fieldVariantSpecificStencilImage.IsServerObject)
                {
                    // For example, if another path already recorded the stencil image at level 1,
                    // reaching it here with level 3 leaves the entry at 1.
                    if (!dictServerObjects.ContainsKey(this._fieldVariantSpecificStencilImage))
                        dictServerObjects.Add(this._fieldVariantSpecificStencilImage, nHierarchyLevel);
                    ((InternalIObject)this._fieldVariantSpecificStencilImage).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The conveyor support tool is created under the same three conditions, and the
                // instance stays in the field after the walk.
                if (!bOnlyIncludeLoaded && this._fieldConveyorSupportTool == null && this._fieldConveyorSupportToolId.IsLoaded)
                    this._fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, this._fieldConveyorSupportToolId);

                if (this._fieldConveyorSupportTool != null && this._fieldConveyorSupportTool.IsServerObject)
                {
                    // The duplicate guard matters here as well, because Dictionary.Add would throw
                    // if the same instance had already been reached through another path.
                    if (!dictServerObjects.ContainsKey(this._fieldConveyorSupportTool))
                        dictServerObjects.Add(this._fieldConveyorSupportTool, nHierarchyLevel);
                    ((InternalIObject)this._fieldConveyorSupportTool).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Embedded fields placed after the coupler references are still walked at the same
                // level, so their position in this method does not change the levels they record.
                if (this._fieldPrecedenceCalculationParameters != null && !this._fieldPrecedenceCalculationParameters.IsResourceObject)
                {
                    ((InternalIObject)this._fieldPrecedenceCalculationParameters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (this._fieldBoardHoles != null && !this._fieldBoardHoles.IsResourceObject)
                {
                    ((InternalIObject)this._fieldBoardHoles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // SpecialBoardHandlingData is the last embedded child walked, before the placement
                // list.
                if (this._fieldSpecialBoardHandlingData != null && !this._fieldSpecialBoardHandlingData.IsResourceObject)
                {
                    ((InternalIObject)this._fieldSpecialBoardHandlingData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The placement list is created and walked last. If bOnlyIncludeLoaded is true and
                // it was never loaded before, it is missing from the result.
                if (!bOnlyIncludeLoaded && this._fieldPlacementList == null && this._fieldPlacementListId.IsLoaded)
                    this._fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, this._fieldPlacementListId);

                if (this._fieldPlacementList != null && this._fieldPlacementList.IsServerObject)
                {
                    // The placement list is added at this board side's incremented level. Its own
                    // walk then starts from that same level, so its children end up one level
                    // deeper.
                    if (!dictServerObjects.ContainsKey(this._fieldPlacementList))
                        dictServerObjects.Add(this._fieldPlacementList, nHierarchyLevel);
                    ((InternalIObject)this._fieldPlacementList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the incremented level, the same one used for the objects added
                // above, and runs after all fields have been walked.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                // The failure is logged under InternalGetChildServerObjects before it is rethrown.
                Logger.DoLog("BoardSide.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                // The exception is rethrown, so a caller never receives a partly filled dictionary
                // without also receiving the error.
                throw;
            }
        }
        #endregion
    }
}
