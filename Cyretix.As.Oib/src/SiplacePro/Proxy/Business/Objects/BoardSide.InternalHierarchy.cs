/*
 * Walks a board side's sub-object tree in two ways: gathering the objects into a flat list, and
 * testing whether an object id occurs anywhere beneath it. Both methods visit its child fields in
 * a fixed order, hand each non-null child to that child's own method of the same name so the walk
 * recurses through the whole tree, and finish with an On… hook that can extend the result. The
 * gathering walk skips resource and named children; the id search does not, and it also covers
 * several fields the gathering walk leaves out. Any exception is logged with the method name and
 * rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class BoardSide
	{
		/// <summary>
		/// Appends this object and then, depth first, every inline sub-object it owns to the
		/// caller's list, so a parent always comes before its children. childObjects must be
		/// non-null, since Add is called on it first. No duplicate check is made, so two calls on
		/// the same list add every object twice.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);

				// A child flagged as a resource or named object is left out together with its
				// whole subtree. For example, a null or named BoardDIB adds nothing, while
				// ChildPanels is still walked on the next step.
				if (this._fieldBoardDIB != null && !this._fieldBoardDIB.IsResourceObject && !this._fieldBoardDIB.IsNamedObject)
				{
					this._fieldBoardDIB.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldChildPanels != null && !this._fieldChildPanels.IsResourceObject && !this._fieldChildPanels.IsNamedObject)
				{
					this._fieldChildPanels.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldFiducialList != null && !this._fieldFiducialList.IsResourceObject && !this._fieldFiducialList.IsNamedObject)
				{
					this._fieldFiducialList.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldInkSpotList != null && !this._fieldInkSpotList.IsResourceObject && !this._fieldInkSpotList.IsNamedObject)
				{
					this._fieldInkSpotList.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldBarcodes != null && !this._fieldBarcodes.IsResourceObject && !this._fieldBarcodes.IsNamedObject)
				{
					this._fieldBarcodes.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldGerberData != null && !this._fieldGerberData.IsResourceObject && !this._fieldGerberData.IsNamedObject)
				{
					this._fieldGerberData.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldProcessAttributes != null && !this._fieldProcessAttributes.IsResourceObject && !this._fieldProcessAttributes.IsNamedObject)
				{
					this._fieldProcessAttributes.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldHeightMeasurementPoints != null && !this._fieldHeightMeasurementPoints.IsResourceObject && !this._fieldHeightMeasurementPoints.IsNamedObject)
				{
					this._fieldHeightMeasurementPoints.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldVacuumToolList != null && !this._fieldVacuumToolList.IsResourceObject && !this._fieldVacuumToolList.IsNamedObject)
				{
					this._fieldVacuumToolList.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldPrecedenceCalculationParameters != null && !this._fieldPrecedenceCalculationParameters.IsResourceObject && !this._fieldPrecedenceCalculationParameters.IsNamedObject)
				{
					this._fieldPrecedenceCalculationParameters.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldBoardHoles != null && !this._fieldBoardHoles.IsResourceObject && !this._fieldBoardHoles.IsNamedObject)
				{
					this._fieldBoardHoles.InternalGetChildSubObjects(childObjects);
				}

				if (this._fieldSpecialBoardHandlingData != null && !this._fieldSpecialBoardHandlingData.IsResourceObject && !this._fieldSpecialBoardHandlingData.IsNamedObject)
				{
					this._fieldSpecialBoardHandlingData.InternalGetChildSubObjects(childObjects);
				}

				// Runs after all the built-in fields, so whatever the hook adds lands behind them
				// in the list.
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("BoardSide.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				// A bare throw keeps the original stack trace, so the caller gets the same
				// exception after it has been logged.
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widening int to long keeps every value, negatives included, so the answer is the
			// same as calling the long overload directly.
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true as soon as nOid matches this object, one of its child fields, or anything
		/// those children report beneath them. The first hit ends the search, so field order
		/// changes only how much gets searched, not the answer. Unlike the gathering walk, resource
		/// and named children are searched too.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return true;
				}

				// Each child is first compared directly by its own id and then asked to search its
				// subtree, so a match on the child itself needs no recursion.
				if (this._fieldBoardDIB != null)
				{
					if (this._fieldBoardDIB.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldBoardDIB.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldChildPanels != null)
				{
					if (this._fieldChildPanels.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldChildPanels.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldFiducialList != null)
				{
					if (this._fieldFiducialList.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldFiducialList.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldInkSpotList != null)
				{
					if (this._fieldInkSpotList.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldInkSpotList.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldBarcodes != null)
				{
					if (this._fieldBarcodes.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldBarcodes.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldGerberData != null)
				{
					if (this._fieldGerberData.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldGerberData.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				// Support pins, the stencil image, the conveyor support tool and the placement
				// list are searched here, although the gathering walk never adds them to the list.
				if (this._fieldSupportPinList != null)
				{
					if (this._fieldSupportPinList.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldSupportPinList.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldProcessAttributes != null)
				{
					if (this._fieldProcessAttributes.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldProcessAttributes.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldHeightMeasurementPoints != null)
				{
					if (this._fieldHeightMeasurementPoints.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldHeightMeasurementPoints.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldVacuumToolList != null)
				{
					if (this._fieldVacuumToolList.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldVacuumToolList.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldVariantSpecificStencilImage != null)
				{
					if (this._fieldVariantSpecificStencilImage.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldVariantSpecificStencilImage.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldConveyorSupportTool != null)
				{
					if (this._fieldConveyorSupportTool.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldConveyorSupportTool.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldPrecedenceCalculationParameters != null)
				{
					if (this._fieldPrecedenceCalculationParameters.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldPrecedenceCalculationParameters.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldBoardHoles != null)
				{
					if (this._fieldBoardHoles.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldBoardHoles.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldSpecialBoardHandlingData != null)
				{
					if (this._fieldSpecialBoardHandlingData.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldSpecialBoardHandlingData.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				// The placement list is the last built-in field checked; a match here still
				// returns before the hook runs.
				if (this._fieldPlacementList != null)
				{
					if (this._fieldPlacementList.OID_Long == nOid)
					{
						return true;
					}

					if (this._fieldPlacementList.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				// This is reached only when no built-in field matched. The hook's answer becomes
				// the final result, so a hook that returns false means the id is not in this
				// hierarchy.
				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				// Uses the same log-and-rethrow pattern as the gathering walk, so a failure deep
				// in a child's search surfaces here after being logged.
				Logger.DoLog("BoardSide.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
	}
}
