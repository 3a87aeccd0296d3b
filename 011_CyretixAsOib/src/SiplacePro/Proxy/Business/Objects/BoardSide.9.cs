/*
 * Walks the child objects held by a board side for the proxy framework: it finds a server object
 * by id, collects server objects with their depth, collects sub-objects, and tests whether an id
 * occurs anywhere below. Each method visits the embedded children (DIB, panels, fiducials, ink
 * spots, barcodes, Gerber data, process attributes, height measurement points, vacuum tools) by
 * casting them to the framework interfaces and delegating to them. The support pin list and
 * placement list are handled separately, because each is held as a coupler id plus an instance
 * field that is only created when needed. The id lookup and the server-object walk may fill those
 * two instance fields from the session through ObjectInstanceHelper, so calling them changes state
 * that the other methods then see. Each method ends with an On... hook from the rest of the
 * partial class, and logs any exception at error level before rethrowing it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The object defines all the board side related data with two lists (Placement list and Support Pin list) and meta data to process a bare board.
    /// </summary>
    public sealed partial class BoardSide
        : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase
        , System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
       #region   Framework Methods

        /// <summary>
        /// Provides navigation to relevant child objects using the generic IObject interface
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(System.Int32 nServerObjectId)
        {
            // Children are searched in a fixed order and the first non-null result is returned. If
            // two children could resolve the same id, the one earlier in this sequence wins, so
            // reordering these blocks changes which object a caller gets.
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject iReturn = null;

                // A null embedded child is skipped, not created. Only the two coupler-held lists
                // further down can be created by this lookup.
                if (null != this._fieldBoardDIB)
                {
                    // The call recurses: the child searches its own subtree and returns null when
                    // the id is not there, which lets the search fall through to the next child.
                    iReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBoardDIB).InternalFindServerObject(nServerObjectId);
                    if (null != iReturn)
                        return iReturn;
                }
                // Child panels, fiducials, ink spots, barcodes and Gerber data are searched with
                // the same null-check-then-delegate pattern as the DIB.
                if (null != this._fieldChildPanels)
                {
                    iReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldChildPanels).InternalFindServerObject(nServerObjectId);
                    if (null != iReturn)
                        return iReturn;
                }
                if (null != this._fieldFiducialList)
                {
                    iReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldFiducialList).InternalFindServerObject(nServerObjectId);
                    if (null != iReturn)
                        return iReturn;
                }
                if (null != this._fieldInkSpotList)
                {
                    iReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldInkSpotList).InternalFindServerObject(nServerObjectId);
                    if (null != iReturn)
                        return iReturn;
                }
                if (null != this._fieldBarcodes)
                {
                    iReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBarcodes).InternalFindServerObject(nServerObjectId);
                    if (null != iReturn)
                        return iReturn;
                }
                if (null != this._fieldGerberData)
                {
                    iReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldGerberData).InternalFindServerObject(nServerObjectId);
                    if (null != iReturn)
                        return iReturn;
                }
                // The support pin list is matched only by its own coupler id and is not searched
                // inside. It is matched only when the coupler id is loaded, so an unloaded coupler
                // passes this branch by even if the id would match.
                if (true == this._fieldSupportPinListId.IsLoaded && this._fieldSupportPinListId.OID == nServerObjectId)
                {
                    // The instance is created from the session on the first match and kept in the
                    // field. Later calls and the other traversal methods then reuse that object
                    // instead of creating it again.
                    if (null == this._fieldSupportPinList)
                        this._fieldSupportPinList = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinList>(this.SessionInstance, this._fieldSupportPinListId);
                    // Logs the hit with the object's type, which relies on the instance having
                    // been set just above.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldSupportPinList.ObjectType);
                    return this._fieldSupportPinList;
                }
                // Process attributes, height measurement points and vacuum tools are searched
                // after the support pin list, so a support pin list id match is returned before
                // these are reached.
                if (null != this._fieldProcessAttributes)
                {
                    iReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldProcessAttributes).InternalFindServerObject(nServerObjectId);
                    if (null != iReturn)
                        return iReturn;
                }
                if (null != this._fieldHeightMeasurementPoints)
                {
                    iReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId);
                    if (null != iReturn)
                        return iReturn;
                }
                if (null != this._fieldVacuumToolList)
                {
                    iReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldVacuumToolList).InternalFindServerObject(nServerObjectId);
                    if (null != iReturn)
                        return iReturn;
                }
                // This branch follows the same pattern as the support pin list. For example, a
                // call with the placement list coupler's id returns the placement list instance,
                // creating it on first use, while ids of entries inside the placement list are not
                // found through this branch.
                if (true == this._fieldPlacementListId.IsLoaded && this._fieldPlacementListId.OID == nServerObjectId)
                {
                    if (null == this._fieldPlacementList)
                        this._fieldPlacementList = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList>(this.SessionInstance, this._fieldPlacementListId);
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldPlacementList.ObjectType);
                    return this._fieldPlacementList;
                }

                // When no child claims the id, the lookup is left to the partial-class hook, and
                // its result, possibly null, is returned unchanged.
                iReturn = this.OnInternalFindServerObject(nServerObjectId);
                return iReturn;
            }
            catch(System.Exception oEx)
            {
                // The failure is logged together with the exception, then rethrown with a bare
                // throw so the original stack trace reaches the caller.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, oEx);
                throw;
            }
        }


        /// <summary>
        /// Gets registered individual objects
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before any child is visited, so every object recorded
                // from this board side gets the caller's level plus one. For example, when called
                // with 2, the support pin list and placement list are stored with 3. The increment
                // changes only the local parameter, so the caller's value is unaffected.
                nHierarchyLevel++;
                if (null != this._fieldBoardDIB)
                {
                    // Resource objects are not descended into. Embedded children are never added
                    // to the dictionary themselves here; only their subtrees are walked.
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldBoardDIB).IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBoardDIB).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                // Child panels, fiducials, ink spots, barcodes and Gerber data follow the same
                // rule: skipped when null or a resource object, otherwise asked for their own
                // server objects at the incremented level.
                if (null != this._fieldChildPanels)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldChildPanels).IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldChildPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (null != this._fieldFiducialList)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldFiducialList).IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldFiducialList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (null != this._fieldInkSpotList)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldInkSpotList).IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldInkSpotList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (null != this._fieldBarcodes)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldBarcodes).IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBarcodes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (null != this._fieldGerberData)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldGerberData).IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldGerberData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                // When the caller asks for all objects and not only loaded ones, a support pin
                // list that exists only as a coupler id is created from the session first, so that
                // it can be recorded below. With bOnlyIncludeLoaded true, a list without an
                // instance is left out.
                if (false == bOnlyIncludeLoaded)
                {
                    // Creation needs both an empty instance field and a loaded coupler id. If the
                    // id is not loaded, nothing is created and the list is absent from the
                    // results.
                    if (null == this._fieldSupportPinList && true == this._fieldSupportPinListId.IsLoaded)
                        this._fieldSupportPinList = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinList>(this.SessionInstance, this._fieldSupportPinListId);
                }
                if (null != this._fieldSupportPinList)
                {
                    // Only an instance flagged as a server object is recorded and walked;
                    // otherwise it is skipped together with its children.
                    if (true == this._fieldSupportPinList.IsServerObject)
                    {
                        // The ContainsKey check keeps the first level seen for an object reached
                        // by more than one path. It also avoids the exception Dictionary.Add
                        // throws for a duplicate key.
                        if (false == dictServerObjects.ContainsKey(this._fieldSupportPinList))
                            dictServerObjects.Add(this._fieldSupportPinList, nHierarchyLevel);
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldSupportPinList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                // Process attributes, height measurement points and vacuum tools follow the same
                // resource-object rule as the earlier embedded children.
                if (null != this._fieldProcessAttributes)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldProcessAttributes).IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldProcessAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (null != this._fieldHeightMeasurementPoints)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldHeightMeasurementPoints).IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (null != this._fieldVacuumToolList)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldVacuumToolList).IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldVacuumToolList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                // The placement list is handled like the support pin list: it is created from its
                // coupler when the walk is not limited to loaded objects, then recorded at the
                // incremented level if it is a server object.
                if (false == bOnlyIncludeLoaded)
                {
                    if (null == this._fieldPlacementList && true == this._fieldPlacementListId.IsLoaded)
                        this._fieldPlacementList = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList>(this.SessionInstance, this._fieldPlacementListId);
                }
                if (null != this._fieldPlacementList)
                {
                    if (true == this._fieldPlacementList.IsServerObject)
                    {
                        if (false == dictServerObjects.ContainsKey(this._fieldPlacementList))
                            dictServerObjects.Add(this._fieldPlacementList, nHierarchyLevel);
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldPlacementList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                // The hook receives the already incremented level, so any objects it records sit
                // at the same depth as the children recorded above.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception oEx)
            {
                // The failure is logged with this method's name and the exception, then rethrown
                // unchanged.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, oEx);
                throw;
            }
        }


        /// <summary>
        /// Gets all child objects of this object with exception of resource- and named objects
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // The board side adds itself before its children, so the list comes out
                // parent-first and contains this object even when no child qualifies.
                childObjects.Add(this);
                if (null != this._fieldBoardDIB)
                {
                    // A child is descended into only when it is neither a resource object nor a
                    // named object. Both flags are read through the IObject cast before delegating
                    // through InternalIObject.
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldBoardDIB).IsResourceObject && false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldBoardDIB).IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBoardDIB).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != this._fieldChildPanels)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldChildPanels).IsResourceObject && false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldChildPanels).IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldChildPanels).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != this._fieldFiducialList)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldFiducialList).IsResourceObject && false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldFiducialList).IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldFiducialList).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != this._fieldInkSpotList)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldInkSpotList).IsResourceObject && false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldInkSpotList).IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldInkSpotList).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != this._fieldBarcodes)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldBarcodes).IsResourceObject && false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldBarcodes).IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBarcodes).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != this._fieldGerberData)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldGerberData).IsResourceObject && false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldGerberData).IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldGerberData).InternalGetChildSubObjects(childObjects);
                    }
                }
                // The support pin list and placement list have no block in this method, so this
                // walk does not add them or their contents; only the hook below could.
                if (null != this._fieldProcessAttributes)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldProcessAttributes).IsResourceObject && false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldProcessAttributes).IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldProcessAttributes).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != this._fieldHeightMeasurementPoints)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldHeightMeasurementPoints).IsResourceObject && false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldHeightMeasurementPoints).IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldHeightMeasurementPoints).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != this._fieldVacuumToolList)
                {
                    if (false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldVacuumToolList).IsResourceObject && false == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldVacuumToolList).IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldVacuumToolList).InternalGetChildSubObjects(childObjects);
                    }
                }

                // The hook appends further sub-objects after those of the embedded children.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception oEx)
            {
                // The failure is logged with the exception and rethrown so the caller still sees
                // it.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, oEx);
                throw;
            }
        }
        /// <summary>
        /// Gets or sets the value indicating whether a coupled object is part of the hierarchy of an object.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(System.Int32 nOid)
        {
            try
            {
                // A match on the board side's own id ends the search at once.
                if (this.OID == nOid)
                {
                    return true;
                }

                if (null != this._fieldBoardDIB)
                {
                    // Each child is first asked about its whole subtree, then compared by its own
                    // id, with the argument cast to uint for the comparison with the child's OID.
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBoardDIB).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    // The recursive call covers descendants and this comparison covers the child
                    // itself, so the child is matched even if its own
                    // InternalIsReferencedInHierarchy does not test its own id.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldBoardDIB).OID == (uint)nOid)
                        return true;
                }
                if (null != this._fieldChildPanels)
                {
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldChildPanels).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldChildPanels).OID == (uint)nOid)
                        return true;
                }
                if (null != this._fieldFiducialList)
                {
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldFiducialList).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldFiducialList).OID == (uint)nOid)
                        return true;
                }
                if (null != this._fieldInkSpotList)
                {
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldInkSpotList).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldInkSpotList).OID == (uint)nOid)
                        return true;
                }
                if (null != this._fieldBarcodes)
                {
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBarcodes).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldBarcodes).OID == (uint)nOid)
                        return true;
                }
                if (null != this._fieldGerberData)
                {
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldGerberData).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldGerberData).OID == (uint)nOid)
                        return true;
                }
                // Unlike the id lookup, this check does not create the support pin list from its
                // coupler. A list that has no instance yet is not considered, so the result can
                // depend on whether an earlier lookup or server-object walk has filled the field.
                if (null != this._fieldSupportPinList && null != this._fieldSupportPinList)
                {
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldSupportPinList).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldSupportPinList).OID == (uint)nOid)
                        return true;
                }
                if (null != this._fieldProcessAttributes)
                {
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldProcessAttributes).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldProcessAttributes).OID == (uint)nOid)
                        return true;
                }
                if (null != this._fieldHeightMeasurementPoints)
                {
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldHeightMeasurementPoints).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldHeightMeasurementPoints).OID == (uint)nOid)
                        return true;
                }
                if (null != this._fieldVacuumToolList)
                {
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldVacuumToolList).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldVacuumToolList).OID == (uint)nOid)
                        return true;
                }
                // The placement list follows the same rule and is searched only if it already has
                // an instance.
                if (null != this._fieldPlacementList && null != this._fieldPlacementList)
                {
                    if (true == ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldPlacementList).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldPlacementList).OID == (uint)nOid)
                        return true;
                }

                // When no child matches, the answer is left to the partial-class hook.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception oEx)
            {
                // The failure is logged at error level and rethrown with its original stack trace.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, oEx);
                throw;
            }
        }
      #endregion
    } // class BoardSide 
} // namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
