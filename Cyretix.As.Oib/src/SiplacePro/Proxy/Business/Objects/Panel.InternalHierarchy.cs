namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System.Collections.Generic;
	using System;
	
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Reflection.Emit;
    using System.Xml.Serialization;
    using System.Transactions;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

	public sealed partial class Panel : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region SDK Methods
        #region GetChildServerObjects
        /// <summary>
        /// This method looks for all references to server-objects and adds them to a dictionary.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true: only server-objects that are already loaded are included.</param>
        /// <param name="nHierarchyLevel">The current level in the object tree.</param>
        /// <param name="dictServerObjects">A dictionary used to collect the server-objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, System.Int32> dictServerObjects)
        {
			try
			{
				// Children are reported one level below this panel; the increment is local, so
				// callers keep their own level.
				nHierarchyLevel++;
                // Resource objects are skipped, so nothing shared through a resource is walked or
                // collected from here.
                if (_fieldChildPanels != null && _fieldChildPanels.IsResourceObject == false)
                {
				    ((InternalIObject)_fieldChildPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldFiducialList != null && _fieldFiducialList.IsResourceObject == false)
                {
				    ((InternalIObject)_fieldFiducialList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldPolygonPoints != null && _fieldPolygonPoints.IsResourceObject == false)
                {
				    ((InternalIObject)_fieldPolygonPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.IsResourceObject == false)
                {
				    ((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Only when unloaded objects are also wanted, a placement list known by id but not
                // yet materialized is fetched or created from the coupler, so it can be collected
                // below; with bOnlyIncludeLoaded true, an unloaded list is left out.
                if (!bOnlyIncludeLoaded && _fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                {
                    _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(this.SessionInstance, _fieldPlacementListId);
                }
                // The placement list is a separate server object, so it is recorded itself and
                // then walked, unlike the other four children, which are only walked.
                if (_fieldPlacementList != null && _fieldPlacementList.IsServerObject)
                {
				    // A server object reachable along several paths keeps the level at which it
				    // was first found; a later, deeper hit does not overwrite it or throw on a
				    // duplicate key.
				    if (!dictServerObjects.ContainsKey(_fieldPlacementList))
                    {
					    dictServerObjects.Add(_fieldPlacementList, nHierarchyLevel);
				    }
				    
				    ((InternalIObject)_fieldPlacementList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Extension hook, called after all generated children have been visited, with the
                // already-incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
			catch(Exception exc)
			{
				// The exception is logged with the method name and rethrown unchanged, so callers
				// still see the original failure.
				Logger.DoLog("Panel.InternalGetChildServerObjects(): " + "Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
        }
        #endregion

        #region GetChildSubObjects
        /// <summary>
        /// This method looks for all references to non-server-objects and adds them to a dictionary.
        /// </summary>
        /// <param name="childObjects">A container which collects the non referenced objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
			try
			{
				// The panel lists itself before its children, so the list holds parents ahead of
				// their sub-objects.
				childObjects.Add(this);
                // Named and resource objects stand on their own and are not gathered as
                // sub-objects of this panel.
                if (_fieldChildPanels != null && _fieldChildPanels.IsResourceObject == false && _fieldChildPanels.IsNamedObject == false)
                {
				    ((InternalIObject)_fieldChildPanels).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldFiducialList != null && _fieldFiducialList.IsResourceObject == false && _fieldFiducialList.IsNamedObject == false)
                {
				    ((InternalIObject)_fieldFiducialList).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldPolygonPoints != null && _fieldPolygonPoints.IsResourceObject == false && _fieldPolygonPoints.IsNamedObject == false)
                {
				    ((InternalIObject)_fieldPolygonPoints).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.IsResourceObject == false && _fieldHeightMeasurementPoints.IsNamedObject == false)
                {
				    ((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildSubObjects(childObjects);
                }
                // Extension hook, called after the generated children have been added.
                OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception exc)
			{
				Logger.DoLog("Panel.InternalGetChildSubObjects(): " + "Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
        }
        #endregion
        #region IsReferencedInHierarchy
        /// <summary>
        /// This method checks if this object tree is referenced by a given OID.
        /// The method is used to identify illegal attachments.		
        /// </summary>
        /// <param name="nOid">DB-ID of an object which could be referenced in the object tree.</param>
        /// <returns>
        /// true: This object tree is referenced by the given ID.
        /// false: The ID is not referenced in this object tree.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int id to long, so both overloads give the same answer for any int value.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method checks if this object tree is referenced by a given OID.
        /// The method is used to identify illegal attachments.		
        /// </summary>
        /// <param name="nOid">Id of an object which could be referenced in the object tree.</param>
        /// <returns>
        /// true: This object tree is referenced by the given ID.
        /// false: The ID is not referenced in this object tree.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
			try
			{
				// A match on the panel's own id counts as referenced; the search stops at the
				// first hit.
				if (OID_Long == nOid)
				{
  				    return true;
                }
                // Unlike the collection methods, this check does not skip resource or named
                // children, so an id anywhere under them still counts.
                if (_fieldChildPanels != null)
                {
				    // Each child's own id is checked before its subtree, so a direct hit needs no
				    // recursion.
				    if (_fieldChildPanels.OID_Long == nOid) return true;
				    if (((InternalIObject)_fieldChildPanels).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                if (_fieldFiducialList != null)
                {
				    if (_fieldFiducialList.OID_Long == nOid) return true;
				    if (((InternalIObject)_fieldFiducialList).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                if (_fieldPolygonPoints != null)
                {
				    if (_fieldPolygonPoints.OID_Long == nOid) return true;
				    if (((InternalIObject)_fieldPolygonPoints).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                if (_fieldHeightMeasurementPoints != null)
                {
				    if (_fieldHeightMeasurementPoints.OID_Long == nOid) return true;
				    if (((InternalIObject)_fieldHeightMeasurementPoints).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                // Only a placement list already held is searched; one known just by id is not
                // loaded for this check, so ids inside it are not found.
                if (_fieldPlacementList != null)
                {
				    if (_fieldPlacementList.OID_Long == nOid) return true;
				    if (((InternalIObject)_fieldPlacementList).InternalIsReferencedInHierarchy(nOid)) return true;
                }
				// If no generated child matches, the extension hook decides the result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exc)
			{
				Logger.DoLog("Panel.InternalIsReferencedInHierarchy(): " + "Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
        #endregion
		#endregion
	}
}
