/*
 * Lets a Table take part in recursive walks of the server object tree: finding an object by its
 * 64-bit id, collecting descendant server objects with their depth, collecting sub-objects, and
 * testing whether an id occurs beneath it. Each walk visits the same four child collections in a
 * fixed order (track areas, comments, track informations, external links), then the table type,
 * and finally passes to an On... hook. Each method logs any exception at error level and rethrows
 * it, so callers still see the failure.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using System.Security.Permissions;
	using System.Xml.Serialization;
	using System.Xml.Schema;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

	#endregion

	public sealed partial class Table : ServerObjectBase, IProxy, IDeserializationCallback, IUndo
	{
		#region InternalFindServerObject
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				IObject result = null;

				// The table matches itself first, so a search for its own id never descends into
				// the children.
				if (OID_Long == nServerObjectId)
				{
					return this;
				}

                // The first non-null hit wins, so the field order decides which object is
                // returned. A null field is skipped rather than searched, which means children
                // that were never loaded are not found here.
                if (_fieldTrackAreas != null)
                {
                    result = _fieldTrackAreas.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldComments != null)
                {
                    result = _fieldComments.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldTrackInformations != null)
                {
                    result = _fieldTrackInformations.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    result = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
				// The type is matched through its id holder rather than the object, so it can be
				// found even when _fieldType is still null. Checking IsLoaded first keeps an unset
				// id from being compared.
				if(_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					// The type object is obtained from the session only on first match and cached
					// in _fieldType. Later calls then reuse it, and the walks below, which only
					// use _fieldType, will now include it.
					if (_fieldType == null)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(SessionInstance, _fieldTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}

				// This is reached only when nothing above matched. Its result, which may be null,
				// is returned unchanged.
				result = OnInternalFindServerObject(nServerObjectId);
				return result;
			}
			catch (Exception exc)
			{
				Logger.DoLog("Table.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				// A bare throw keeps the original stack trace after logging.
				throw;
			}
		}
		#endregion

		#region InternalGetChildServerObjects
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// The level is raised once before any child is visited, so all direct children
				// share the same depth. For example, a call made with 0 passes 1 to each child,
				// and each child raises it again for its own children.
				++nHierarchyLevel;

                // Resource objects are not walked, so nothing beneath them is added to the
                // dictionary. Null fields are skipped, so unloaded collections add nothing
                // whatever bOnlyIncludeLoaded says.
                if (_fieldTrackAreas != null && !_fieldTrackAreas.IsResourceObject)
                {
                    _fieldTrackAreas.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    _fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldTrackInformations != null && !_fieldTrackInformations.IsResourceObject)
                {
                    _fieldTrackInformations.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    _fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Unlike the find method, the type is walked only if it is already held in
                // _fieldType. It is never fetched here.
                if (_fieldType != null && !_fieldType.IsResourceObject)
                {
                    _fieldType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Table.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
		
		/// <summary>
		/// Populate a list of references to its child objects.
		/// </summary>
		/// <param name="childObjects">List of references to all child objects.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
                // Named objects are excluded as well as resource objects, which the server-object
                // walk above does not do.
                if (_fieldTrackAreas != null && !_fieldTrackAreas.IsResourceObject && !_fieldTrackAreas.IsNamedObject)
                {
                    _fieldTrackAreas.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    _fieldComments.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldTrackInformations != null && !_fieldTrackInformations.IsResourceObject && !_fieldTrackInformations.IsNamedObject)
                {
                    _fieldTrackInformations.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    _fieldExternalLinks.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldType != null && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject)
                {
                    _fieldType.InternalGetChildSubObjects(childObjects);
                }

				// The hook runs after all children, so anything it adds follows the child entries
				// in the list.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Table.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			// Widening Int32 to Int64 is lossless, so this overload gives the same answer as the
			// 64-bit one.
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}

		#region InternalIsReferencedInHierarchy
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

                if (_fieldTrackAreas != null)
                {
                    // Each child's own OID is tested before recursing, so a direct child matches
                    // without a descent into its subtree.
                    if (_fieldTrackAreas.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldTrackAreas.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldTrackInformations != null)
                {
                    if (_fieldTrackInformations.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldTrackInformations.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // As in the other walks, the type counts only if already held. An id known only
                // through _fieldTypeId is not reported here, though the find method above can
                // return it.
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldType.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }


				// The hook is consulted only when no child matched, and its answer becomes the
				// result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Table.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
	}
}
