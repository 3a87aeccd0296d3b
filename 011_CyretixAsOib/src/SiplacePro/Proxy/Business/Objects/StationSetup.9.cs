/*
 * Walks a StationSetup's owned sub-objects for two hierarchy queries: gathering the objects that
 * make up this instance, and testing whether a given OID appears anywhere beneath it. Both methods
 * visit the same child fields in a fixed order, skipping any that are null, and then pass control
 * to a partial hook. Any exception is logged at error level and rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Architecture.Helpers;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary> 
  /// class StationSetup	
  /// </summary>
  public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    /// <summary>
    /// Must be implemented in the domain object to return the
    /// list of its complex components (any collection
    /// and all complex attributes )
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // The object adds itself first, so the list holds this instance followed by its children's
        // contributions in field order.
        childObjects.Add(this);
        // Children flagged as resource or named objects are skipped, so only owned, unnamed
        // sub-objects are gathered as parts of this setup.
        if (_fieldStationLocations!=null && !_fieldStationLocations.IsResourceObject && !_fieldStationLocations.IsNamedObject)
        {
          _fieldStationLocations.InternalGetChildSubObjects(childObjects);
        }
        if (_fieldVisionSystem!=null && !_fieldVisionSystem.IsResourceObject && !_fieldVisionSystem.IsNamedObject)
        {
          _fieldVisionSystem.InternalGetChildSubObjects(childObjects);
        }
        if (_fieldBarcodeSystem!=null && !_fieldBarcodeSystem.IsResourceObject && !_fieldBarcodeSystem.IsNamedObject)
        {
          _fieldBarcodeSystem.InternalGetChildSubObjects(childObjects);
        }
        if (_fieldPlacingAreas!=null && !_fieldPlacingAreas.IsResourceObject && !_fieldPlacingAreas.IsNamedObject)
        {
          _fieldPlacingAreas.InternalGetChildSubObjects(childObjects);
        }
        if (_fieldStationConveyorSystemSetup!=null && !_fieldStationConveyorSystemSetup.IsResourceObject && !_fieldStationConveyorSystemSetup.IsNamedObject)
        {
          _fieldStationConveyorSystemSetup.InternalGetChildSubObjects(childObjects);
        }
        // This partial hook lets other parts of the class append further children after the ones
        // added above.
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("StationSetup.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);
        // A bare throw keeps the original stack trace after logging, so callers still see the
        // failure.
        throw;
      }
    }


    /// <summary>
    /// Must be implemented in the domain object to check if the OID
    /// is referenced by any ObjectReference in the domain object's hierarchy
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      try
      {
        // This object's own OID is checked before any child is visited.
        if (OID == nOid)
          return true;
        if (_fieldStationLocations!=null)
        {
          // Each child's hierarchy is searched before the child's own OID is compared, and a match
          // either way ends the search with true. Unlike the collection method, resource and named
          // children are searched here too, and the camera field is checked even though it is not
          // collected above.
          if (_fieldStationLocations.InternalIsReferencedInHierarchy(nOid))
            return true;
          if (_fieldStationLocations.OID == nOid)
            return true;
        }
        if (_fieldVisionSystem!=null)
        {
          if (_fieldVisionSystem.InternalIsReferencedInHierarchy(nOid))
            return true;
          if (_fieldVisionSystem.OID == nOid)
            return true;
        }
        if (_fieldPCBCamera!=null)
        {
          if (_fieldPCBCamera.InternalIsReferencedInHierarchy(nOid))
            return true;
          if (_fieldPCBCamera.OID == nOid)
            return true;
        }
        if (_fieldBarcodeSystem!=null)
        {
          if (_fieldBarcodeSystem.InternalIsReferencedInHierarchy(nOid))
            return true;
          if (_fieldBarcodeSystem.OID == nOid)
            return true;
        }
        if (_fieldPlacingAreas!=null)
        {
          if (_fieldPlacingAreas.InternalIsReferencedInHierarchy(nOid))
            return true;
          if (_fieldPlacingAreas.OID == nOid)
            return true;
        }
        if (_fieldStationConveyorSystemSetup!=null)
        {
          if (_fieldStationConveyorSystemSetup.InternalIsReferencedInHierarchy(nOid))
            return true;
          if (_fieldStationConveyorSystemSetup.OID == nOid)
            return true;
        }
        // If no field matches, the partial hook gives the final result.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("StationSetup.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
        throw;
      }
    }

  }
}
