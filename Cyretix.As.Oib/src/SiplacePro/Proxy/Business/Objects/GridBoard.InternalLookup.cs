/*
 * These methods let a grid board take part in the proxy's walks over its object graph. They find
 * an object by server id, collect the server objects below the board with their depth, collect the
 * sub-objects it embeds, and test whether an id occurs anywhere beneath it. Each method visits the
 * child fields in one order: fiducials, panel types, panels, comments, external links, height
 * measurement points, vacuum tool list and barcode fiducial, then the stencil image and conveyor
 * support tool references, then board holes and special board handling data. Each ends by calling
 * its matching On... hook. The two references are each kept as a stored id plus a cached instance,
 * and the find and collect methods may create that instance from the id, so calling them can fill
 * those caches. Every method logs any exception under the class name and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Server to proxy copy methods.
		/// <summary>
		/// Depth-first search that returns the first match. It tries the board itself, then each
		/// non-null child field, then the two id-based references, and finally the hook. A null
		/// from a child means the search goes on to the next field, so the fixed field order
		/// decides which object wins if an id could match in more than one place.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject obj = null;
				// Checking the board's own id first means a request for the board never descends
				// into its children.
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				if (_fieldFiducials != null)
				{
					// The child does its own recursive search; only a non-null result ends the
					// walk here.
					obj = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldGridPanelTypes != null)
				{
					obj = ((InternalIObject)_fieldGridPanelTypes).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldGridPanels != null)
				{
					obj = ((InternalIObject)_fieldGridPanels).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldComments != null)
				{
					obj = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldExternalLinks != null)
				{
					obj = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldHeightMeasurementPoints != null)
				{
					obj = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldVacuumToolList != null)
				{
					obj = ((InternalIObject)_fieldVacuumToolList).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldBarcodeFiducial != null)
				{
					obj = ((InternalIObject)_fieldBarcodeFiducial).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				// Only the stored id is compared here, and there is no descent into the stencil
				// image's own children. If the id is loaded with OID 42 and 42 is requested, a
				// null cache is filled from the session and then returned. If 43 is requested,
				// nothing is created.
				if (_fieldVariantSpecificStencilImageId.IsLoaded && _fieldVariantSpecificStencilImageId.OID == nServerObjectId)
				{
					if (_fieldVariantSpecificStencilImage == null)
					{
						_fieldVariantSpecificStencilImage = ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldVariantSpecificStencilImageId);
					}
					// Logs the hit, using the instance that was just ensured to be non-null.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldVariantSpecificStencilImage.ObjectType);
					return _fieldVariantSpecificStencilImage;
				}
				// Same id-only match and on-demand creation as the stencil image, for the conveyor
				// support tool reference.
				if (_fieldConveyorSupportToolId.IsLoaded && _fieldConveyorSupportToolId.OID == nServerObjectId)
				{
					if (_fieldConveyorSupportTool == null)
					{
						_fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, _fieldConveyorSupportToolId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldConveyorSupportTool.ObjectType);
					return _fieldConveyorSupportTool;
				}
				if (_fieldBoardHoles != null)
				{
					obj = ((InternalIObject)_fieldBoardHoles).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldSpecialBoardHandlingData != null)
				{
					obj = ((InternalIObject)_fieldSpecialBoardHandlingData).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				// The hook has the last word: its result is returned as is, including null when
				// nothing matched anywhere.
				obj = OnInternalFindServerObject(nServerObjectId);
				return obj;
			}
			catch (Exception ex)
			{
				// A bare throw rethrows after logging and keeps the original stack trace for the
				// caller.
				Logger.DoLog("GridBoard.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Adds to dictServerObjects the server objects reachable below this board, each mapped to
		/// the depth at which it was first recorded. Only the two references are added directly
		/// here; the collection fields receive the dictionary and handle their own contents.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once on entry, so everything found at this step sits one
				// level deeper than the caller's value. Called with 0, the stencil image is stored
				// at 1. The int is passed by value, so every sibling sees the same level.
				nHierarchyLevel++;
				if (_fieldFiducials != null)
				{
					// Resource objects are not descended into, so their subtrees stay out of the
					// result.
					if (!_fieldFiducials.IsResourceObject)
					{
						((InternalIObject)_fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldGridPanelTypes != null)
				{
					if (!_fieldGridPanelTypes.IsResourceObject)
					{
						((InternalIObject)_fieldGridPanelTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldGridPanels != null)
				{
					if (!_fieldGridPanels.IsResourceObject)
					{
						((InternalIObject)_fieldGridPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldComments != null)
				{
					if (!_fieldComments.IsResourceObject)
					{
						((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (!_fieldExternalLinks.IsResourceObject)
					{
						((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldHeightMeasurementPoints != null)
				{
					if (!_fieldHeightMeasurementPoints.IsResourceObject)
					{
						((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldVacuumToolList != null)
				{
					if (!_fieldVacuumToolList.IsResourceObject)
					{
						((InternalIObject)_fieldVacuumToolList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldBarcodeFiducial != null)
				{
					if (!_fieldBarcodeFiducial.IsResourceObject)
					{
						((InternalIObject)_fieldBarcodeFiducial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				// With bOnlyIncludeLoaded false, a stencil image known only by its loaded id is
				// created and cached, so a full walk can change this field as a side effect. With
				// true, only an already cached instance is considered.
				if (!bOnlyIncludeLoaded && _fieldVariantSpecificStencilImage == null && _fieldVariantSpecificStencilImageId.IsLoaded)
				{
					_fieldVariantSpecificStencilImage = ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldVariantSpecificStencilImageId);
				}
				// Only server objects are recorded. The ContainsKey check keeps the first depth
				// stored for an object reached by several paths; calling Add on an existing key
				// would throw ArgumentException. The walk still goes into the object's children
				// even when it was already present.
				if (_fieldVariantSpecificStencilImage != null && _fieldVariantSpecificStencilImage.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldVariantSpecificStencilImage))
					{
						dictServerObjects.Add(_fieldVariantSpecificStencilImage, nHierarchyLevel);
					}
					((InternalIObject)_fieldVariantSpecificStencilImage).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Same load-on-demand rule as the stencil image, applied to the conveyor support
				// tool.
				if (!bOnlyIncludeLoaded && _fieldConveyorSupportTool == null && _fieldConveyorSupportToolId.IsLoaded)
				{
					_fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, _fieldConveyorSupportToolId);
				}
				// Recorded at the same raised level as the stencil image, with the same
				// first-depth-wins duplicate rule.
				if (_fieldConveyorSupportTool != null && _fieldConveyorSupportTool.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldConveyorSupportTool))
					{
						dictServerObjects.Add(_fieldConveyorSupportTool, nHierarchyLevel);
					}
					((InternalIObject)_fieldConveyorSupportTool).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldBoardHoles != null)
				{
					if (!_fieldBoardHoles.IsResourceObject)
					{
						((InternalIObject)_fieldBoardHoles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldSpecialBoardHandlingData != null)
				{
					if (!_fieldSpecialBoardHandlingData.IsResourceObject)
					{
						((InternalIObject)_fieldSpecialBoardHandlingData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				// The hook receives the already raised level, so its additions sit beside the
				// children collected above.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridBoard.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Appends to childObjects the sub-objects that sit below this board. Child fields that are
		/// resource or named objects are skipped, and the stencil image and conveyor support tool
		/// references are not visited at all. The list is only passed on to the qualifying child
		/// fields and then to the hook.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				if (_fieldFiducials != null)
				{
					// Both flags must be false for the child to be walked; either one alone
					// excludes its whole subtree.
					if (!_fieldFiducials.IsResourceObject && !_fieldFiducials.IsNamedObject)
					{
						((InternalIObject)_fieldFiducials).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldGridPanelTypes != null)
				{
					if (!_fieldGridPanelTypes.IsResourceObject && !_fieldGridPanelTypes.IsNamedObject)
					{
						((InternalIObject)_fieldGridPanelTypes).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldGridPanels != null)
				{
					if (!_fieldGridPanels.IsResourceObject && !_fieldGridPanels.IsNamedObject)
					{
						((InternalIObject)_fieldGridPanels).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldComments != null)
				{
					if (!_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
					{
						((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (!_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
					{
						((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldHeightMeasurementPoints != null)
				{
					if (!_fieldHeightMeasurementPoints.IsResourceObject && !_fieldHeightMeasurementPoints.IsNamedObject)
					{
						((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldVacuumToolList != null)
				{
					if (!_fieldVacuumToolList.IsResourceObject && !_fieldVacuumToolList.IsNamedObject)
					{
						((InternalIObject)_fieldVacuumToolList).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldBarcodeFiducial != null)
				{
					if (!_fieldBarcodeFiducial.IsResourceObject && !_fieldBarcodeFiducial.IsNamedObject)
					{
						((InternalIObject)_fieldBarcodeFiducial).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldBoardHoles != null)
				{
					if (!_fieldBoardHoles.IsResourceObject && !_fieldBoardHoles.IsNamedObject)
					{
						((InternalIObject)_fieldBoardHoles).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldSpecialBoardHandlingData != null)
				{
					if (!_fieldSpecialBoardHandlingData.IsResourceObject && !_fieldSpecialBoardHandlingData.IsNamedObject)
					{
						((InternalIObject)_fieldSpecialBoardHandlingData).InternalGetChildSubObjects(childObjects);
					}
				}
				// The hook runs last, so whatever it appends follows the entries added by the
				// child fields.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridBoard.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// The int id is widened to long, which loses nothing, so this overload always gives the
		/// same answer as the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Returns true as soon as nOid equals the board's id, a child field's own id, or an id
		/// found inside that child's hierarchy. Fields are checked in the fixed order and the
		/// method exits early; if nothing matches, the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// The board counts as referencing its own id.
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldFiducials != null)
				{
					// The collection's own id is compared before recursing, so the container
					// itself can match and not just its contents.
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
				// The stencil image is checked only through its cached instance. With just the
				// stored id loaded and no instance created, this step does not report that id,
				// unlike the find method.
				if (_fieldVariantSpecificStencilImage != null)
				{
					if (_fieldVariantSpecificStencilImage.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldVariantSpecificStencilImage).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// The same cached-instance-only check applies to the conveyor support tool.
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
				if (_fieldSpecialBoardHandlingData != null)
				{
					if (_fieldSpecialBoardHandlingData.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldSpecialBoardHandlingData).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// Reached only when no field matched; the hook's answer becomes the result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				// The exception is logged under the class name and rethrown unchanged, so a
				// failure in a deep child is still reported to the caller.
				Logger.DoLog("GridBoard.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
