/*
 * Walks the board's child object fields in three ways: it collects reachable server objects with
 * their hierarchy depth, it collects owned sub-objects into a list, and it tests whether an OID
 * occurs anywhere below the board. Each method visits the same child fields in a fixed order,
 * recurses into each one through InternalIObject, and ends with the matching On... method. The
 * conveyor support tool is the one reference handled differently. It is the only field that can be
 * resolved from its stored id, and the only one added to the dictionary itself. In every method,
 * any exception is logged and rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Errors;
using Cyretix.As.Oib.Common.Proxy.MultiLanguage;
using Cyretix.As.Oib.Common.Proxy.Ipc;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Undo;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Factory;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// GridBoard represents a printed circuit board with grid properties
  /// </summary>
  public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    #region Internal methods

    /// <summary>
    /// Fills dictServerObjects with every server object reachable from this board, keyed by object,
    /// with its depth as the value; recursion into children carries the incremented level.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                       Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is raised by one before any child is visited, so everything found below this
        // board is recorded one level deeper; a call with 2 hands 3 to every child.
        nHierarchyLevel = ++nHierarchyLevel;
        // Collection-like fields are not added to the dictionary themselves; they are only asked
        // to add their own server objects, and resource objects are skipped entirely.
        if ((_fieldFiducials != null) && !_fieldFiducials.IsResourceObject)
        {
          ((InternalIObject)_fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if ((_fieldGridPanelTypes != null) && !_fieldGridPanelTypes.IsResourceObject)
        {
          ((InternalIObject)_fieldGridPanelTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if ((_fieldGridPanels != null) && !_fieldGridPanels.IsResourceObject)
        {
          ((InternalIObject)_fieldGridPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if ((_fieldComments != null) && !_fieldComments.IsResourceObject)
        {
          ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject)
        {
          ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if ((_fieldHeightMeasurementPoints != null) && !_fieldHeightMeasurementPoints.IsResourceObject)
        {
          ((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,
                                                                           dictServerObjects);
        }
        if ((_fieldVacuumToolList != null) && !_fieldVacuumToolList.IsResourceObject)
        {
          ((InternalIObject)_fieldVacuumToolList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if ((_fieldBarcodeFiducial != null) && !_fieldBarcodeFiducial.IsResourceObject)
        {
          ((InternalIObject)_fieldBarcodeFiducial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        // The conveyor support tool may be held only as an id until first needed. When the caller
        // allows unloaded objects and the id is loaded, the instance is fetched or created through
        // the session here. With bOnlyIncludeLoaded set to true, an unresolved tool stays out of
        // the result.
        if (!bOnlyIncludeLoaded && (_fieldConveyorSupportTool == null) && _fieldConveyorSupportToolId.IsLoaded)
        {
          _fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, _fieldConveyorSupportToolId);
        }
        // The tool is added as a server object in its own right, unlike the other fields. It is
        // checked with IsServerObject rather than IsResourceObject.
        if ((_fieldConveyorSupportTool != null) && _fieldConveyorSupportTool.IsServerObject)
        {
          // The key check keeps the level of the first path that reached the tool and avoids the
          // exception Dictionary.Add throws on a duplicate key.
          if (!dictServerObjects.ContainsKey(_fieldConveyorSupportTool))
          {
            dictServerObjects.Add(_fieldConveyorSupportTool, nHierarchyLevel);
          }
          ((InternalIObject)_fieldConveyorSupportTool).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,
                                                                       dictServerObjects);
        }
        if ((_fieldBoardHoles != null) && !_fieldBoardHoles.IsResourceObject)
        {
          ((InternalIObject)_fieldBoardHoles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        // Runs after all built-in fields, so it sees the dictionary already holding this board's
        // children.
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridBoard.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        // A bare throw rethrows the original exception with its stack trace, after the error has
        // been logged.
        throw;
      }
    }

    /// <summary>
    /// Appends the owned sub-objects of this board to childObjects. The conveyor support tool is
    /// not visited here, and resource or named objects are not descended into.
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // Named objects are excluded here but not in InternalGetChildServerObjects, so a named
        // child still contributes server objects there while adding no sub-objects here.
        if ((_fieldFiducials != null) && !_fieldFiducials.IsResourceObject && !_fieldFiducials.IsNamedObject)
        {
          ((InternalIObject)_fieldFiducials).InternalGetChildSubObjects(childObjects);
        }
        if ((_fieldGridPanelTypes != null) && !_fieldGridPanelTypes.IsResourceObject &&
            !_fieldGridPanelTypes.IsNamedObject)
        {
          ((InternalIObject)_fieldGridPanelTypes).InternalGetChildSubObjects(childObjects);
        }
        if ((_fieldGridPanels != null) && !_fieldGridPanels.IsResourceObject && !_fieldGridPanels.IsNamedObject)
        {
          ((InternalIObject)_fieldGridPanels).InternalGetChildSubObjects(childObjects);
        }
        if ((_fieldComments != null) && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
        {
          ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
        }
        if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
        {
          ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
        }
        if ((_fieldHeightMeasurementPoints != null) && !_fieldHeightMeasurementPoints.IsResourceObject &&
            !_fieldHeightMeasurementPoints.IsNamedObject)
        {
          ((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildSubObjects(childObjects);
        }
        if ((_fieldVacuumToolList != null) && !_fieldVacuumToolList.IsResourceObject &&
            !_fieldVacuumToolList.IsNamedObject)
        {
          ((InternalIObject)_fieldVacuumToolList).InternalGetChildSubObjects(childObjects);
        }
        if ((_fieldBarcodeFiducial != null) && !_fieldBarcodeFiducial.IsResourceObject &&
            !_fieldBarcodeFiducial.IsNamedObject)
        {
          ((InternalIObject)_fieldBarcodeFiducial).InternalGetChildSubObjects(childObjects);
        }
        if ((_fieldBoardHoles != null) && !_fieldBoardHoles.IsResourceObject && !_fieldBoardHoles.IsNamedObject)
        {
          ((InternalIObject)_fieldBoardHoles).InternalGetChildSubObjects(childObjects);
        }
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridBoard.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Kept for callers with int OIDs; the value widens to long and the long overload does all the
    /// work.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Returns true as soon as nOid matches this board or any child field's OID, or is found
    /// recursively below a child. Fields are tried in declaration order and the first hit ends the
    /// search. No resource-object filter applies here.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // The board's own OID counts as being in its hierarchy, so a query for the board itself is
        // answered at once.
        if (OID_Long == nOid)
        {
          return true;
        }
        if (_fieldFiducials != null)
        {
          // Each child's own OID is compared before recursing into it, which avoids a descent when
          // the child itself is the match.
          if (_fieldFiducials.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldGridPanelTypes != null)
        {
          if (_fieldGridPanelTypes.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldGridPanelTypes).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldGridPanels != null)
        {
          if (_fieldGridPanels.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldGridPanels).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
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
        if (_fieldHeightMeasurementPoints != null)
        {
          if (_fieldHeightMeasurementPoints.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldHeightMeasurementPoints).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldVacuumToolList != null)
        {
          if (_fieldVacuumToolList.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldVacuumToolList).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldBarcodeFiducial != null)
        {
          if (_fieldBarcodeFiducial.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldBarcodeFiducial).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        // The tool is only checked if it was already resolved; no lookup from its id happens here.
        // An OID that lives only behind an unresolved tool id is therefore reported as absent
        // unless the On... method finds it.
        if (_fieldConveyorSupportTool != null)
        {
          if (_fieldConveyorSupportTool.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldConveyorSupportTool).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldBoardHoles != null)
        {
          if (_fieldBoardHoles.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldBoardHoles).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        // Reached only when no field matched, so its result decides the answer for anything not
        // covered by the fields above.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        // Logging names the method so a failure deep in a recursive child search can be traced to
        // the board that started it.
        Logger.DoLog("GridBoard.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion
  }
}
