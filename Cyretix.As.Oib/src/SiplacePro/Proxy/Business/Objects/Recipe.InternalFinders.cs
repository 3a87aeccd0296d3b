namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

	public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject
	{
		/// <summary>
		/// Depth-first search for an object number, checked in a fixed order: this recipe, then
		/// Comments, BoardElements, Board2Elements, additional operation information, wafer level
		/// package board elements, ExternalLinks, the two printer board elements, Line, and Setup.
		/// The first match wins, so changing the order changes the result if a number occurs twice.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject nextObject = null;
	
				// check if this object should be returned
				if (OID_Long == nOid)
				{
					return this;
				}

				// check if there is something in aggr list Comments
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					else
					{
						nextObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
						if (nextObject != null)
						{
							return nextObject;
						}
					}
				}
	
				// check if there is something in aggr list BoardElements
				if (_fieldBoardElements != null)
				{
					if (_fieldBoardElements.OID_Long == nOid)
					{
						return _fieldBoardElements;
					}
					else
					{
						nextObject = ((InternalIObject)_fieldBoardElements).InternalFindObjectDeep(nOid);
						if (nextObject != null)
						{
							return nextObject;
						}
					}
				}

				// check if there is something in aggr list Board2Elements
				if (_fieldBoard2Elements != null)
				{
					if (_fieldBoard2Elements.OID_Long == nOid)
					{
						return _fieldBoard2Elements;
					}
					else
					{
						nextObject = ((InternalIObject)_fieldBoard2Elements).InternalFindObjectDeep(nOid);
						if (nextObject != null)
						{
							return nextObject;
						}
					}
				}

				// additional Information about additional Operation
				if (_fieldAdditionalOperationInformation != null)
				{
					if (_fieldAdditionalOperationInformation.OID_Long == nOid)
					{
						return _fieldAdditionalOperationInformation;
					}
					else
					{
						nextObject = ((InternalIObject)_fieldAdditionalOperationInformation).InternalFindObjectDeep(nOid);
						if (nextObject != null)
						{
							return nextObject;
						}
					}
				}

				// check if there is something in aggr list List of BoardElements for Wafer Level Packages
				if (_fieldWaferLevelPackageBoardElements != null)
				{
					if (_fieldWaferLevelPackageBoardElements.OID_Long == nOid)
					{
						return _fieldWaferLevelPackageBoardElements;
					}
					else
					{
						nextObject = ((InternalIObject)_fieldWaferLevelPackageBoardElements).InternalFindObjectDeep(nOid);
						if (nextObject != null)
						{
							return nextObject;
						}
					}
				}

				// check if there is something in aggr list List of ExternalLinks
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					else
					{
						nextObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
						if (nextObject != null)
						{
							return nextObject;
						}
					}
				}

				// printer board element on line side
				if (_fieldPrinterBoardElement != null)
				{
					if (_fieldPrinterBoardElement.OID_Long == nOid)
					{
						return _fieldPrinterBoardElement;
					}
					else
					{
						nextObject = ((InternalIObject)_fieldPrinterBoardElement).InternalFindObjectDeep(nOid);
						if (nextObject != null)
						{
							return nextObject;
						}
					}
				}

				// printer board element on opposite line side
				if (_fieldPrinterBoard2Element != null)
				{
					if (_fieldPrinterBoard2Element.OID_Long == nOid)
					{
						return _fieldPrinterBoard2Element;
					}
					else
					{
						nextObject = ((InternalIObject)_fieldPrinterBoard2Element).InternalFindObjectDeep(nOid);
						if (nextObject != null)
						{
							return nextObject;
						}
					}
				}

				// check coupled object
				if (_fieldLine == null && _fieldLineId.IsLoaded)
				{
					// Side effect: the search can create the Line instance from its coupler when
					// the coupler is loaded. Later calls then reuse the cached instance instead of
					// creating it again.
					_fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
				}
				if (_fieldLine != null)
				{
					if (_fieldLine.OID_Long == nOid)
					{
						return _fieldLine;
					}
					else
					{
						nextObject = ((InternalIObject)_fieldLine).InternalFindObjectDeep(nOid);
						if (nextObject != null)
						{
							return nextObject;
						}
					}
				}

				// check coupled object
				if (_fieldSetup == null && _fieldSetupId.IsLoaded)
				{
					// Same lazy creation as for Line. A search can therefore change which coupled
					// objects InternalIsReferencedInHierarchy and InternalGetChildServerObjects
					// see afterwards.
					_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
				}
				if (_fieldSetup != null)
				{
					if (_fieldSetup.OID_Long == nOid)
					{
						return _fieldSetup;
					}
					else
					{
						nextObject = ((InternalIObject)_fieldSetup).InternalFindObjectDeep(nOid);
						if (nextObject != null)
						{
							return nextObject;
						}
					}
				}


				//Check self in extension
				nextObject = OnInternalFindObjectDeep(nOid);
				return nextObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("Recipe.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				// A bare throw keeps the original stack trace after logging.
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			// Widening int to long never loses a value, so both overloads find the same objects.
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike InternalFindObjectDeep, the aggregate members are not compared by their own
		/// number here. Their own InternalFindServerObject is asked to find the match.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject nextObject = null;
	
				// check if this object should be returned
				if (OID_Long == nServerObjectId)
				{
					return this;
				}

				// check if there is a match in the child elements
				if (_fieldComments != null)
				{
					nextObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (nextObject != null)
					{
						return nextObject;
					}
				}

				// check if there is a match in the child elements
				if (_fieldBoardElements != null)
				{
					nextObject = ((InternalIObject)_fieldBoardElements).InternalFindServerObject(nServerObjectId);
					if (nextObject != null)
					{
						return nextObject;
					}
				}

				// check if there is a match in the child elements
				if (_fieldBoard2Elements != null)
				{
					nextObject = ((InternalIObject)_fieldBoard2Elements).InternalFindServerObject(nServerObjectId);
					if (nextObject != null)
					{
						return nextObject;
					}
				}

				// additional Information about additional Operation
				if (_fieldAdditionalOperationInformation != null)
				{
					nextObject = ((InternalIObject)_fieldAdditionalOperationInformation).InternalFindServerObject(nServerObjectId);
					if (nextObject != null)
					{
						return nextObject;
					}
				}

				// check if there is a match in the child elements
				if (_fieldWaferLevelPackageBoardElements != null)
				{
					nextObject = ((InternalIObject)_fieldWaferLevelPackageBoardElements).InternalFindServerObject(nServerObjectId);
					if (nextObject != null)
					{
						return nextObject;
					}
				}

				// check if there is a match in the child elements
				if (_fieldExternalLinks != null)
				{
					nextObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (nextObject != null)
					{
						return nextObject;
					}
				}

				// printer board element on line side
				if (_fieldPrinterBoardElement != null)
				{
					nextObject = ((InternalIObject)_fieldPrinterBoardElement).InternalFindServerObject(nServerObjectId);
					if (nextObject != null)
					{
						return nextObject;
					}
				}

				// printer board element on opposite line side
				if (_fieldPrinterBoard2Element != null)
				{
					nextObject = ((InternalIObject)_fieldPrinterBoard2Element).InternalFindServerObject(nServerObjectId);
					if (nextObject != null)
					{
						return nextObject;
					}
				}

				// check coupled object
   			    if (_fieldLineId.IsLoaded && _fieldLineId.OID == nServerObjectId)
				{
					// The instance is created only after the number has matched, so a miss never
					// instantiates the line.
					if (_fieldLine == null)
					{
						_fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
					}
					// Logged without an explicit level, unlike the error logs in the catch blocks.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType);
					return _fieldLine;
				}

				// check coupled object
				if (_fieldSetupId.IsLoaded && _fieldSetupId.OID == nServerObjectId)
				{
					if (_fieldSetup == null)
					{
						_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetup.ObjectType);
					return _fieldSetup;
				}

				nextObject = OnInternalFindServerObject(nServerObjectId);
				return nextObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("Recipe.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Collects server objects below this recipe into dictServerObjects, each with its depth.
		/// The aggregate members are never added themselves; they are only asked to add their own
		/// children.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Increments the caller's copy of the level, which is passed by value. Every
				// direct child therefore gets parent level + 1. Example: if this recipe is called
				// with level 2, Line and Setup are recorded at 3.
				nHierarchyLevel++;
	
				// check if there is something in aggr list Comments
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
	
				// check if there is something in aggr list BoardElements
				if (_fieldBoardElements != null && !_fieldBoardElements.IsResourceObject)
				{
					((InternalIObject)_fieldBoardElements).InternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// check if there is something in aggr list Board2Elements
				if (_fieldBoard2Elements != null && !_fieldBoard2Elements.IsResourceObject)
				{
					((InternalIObject)_fieldBoard2Elements).InternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// additional Information about additional Operation
				if (_fieldAdditionalOperationInformation != null && !_fieldAdditionalOperationInformation.IsResourceObject)
				{
					((InternalIObject)_fieldAdditionalOperationInformation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// check if there is something in aggr list List of BoardElements for Wafer Level Packages
				if (_fieldWaferLevelPackageBoardElements != null && !_fieldWaferLevelPackageBoardElements.IsResourceObject)
				{
					((InternalIObject)_fieldWaferLevelPackageBoardElements).InternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// check if there is something in aggr list List of ExternalLinks
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// printer board element on line side
				if (_fieldPrinterBoardElement != null && !_fieldPrinterBoardElement.IsResourceObject)
				{
					((InternalIObject)_fieldPrinterBoardElement).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// printer board element on opposite line side
				if (_fieldPrinterBoard2Element != null && !_fieldPrinterBoard2Element.IsResourceObject)
				{
					((InternalIObject)_fieldPrinterBoard2Element).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// check coupled object
				if (!bOnlyIncludeLoaded && _fieldLine == null && _fieldLineId.IsLoaded)
				{
					_fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
				}
				// Only objects flagged as server objects are recorded and descended into.
				if (_fieldLine != null && _fieldLine.IsServerObject)
				{
					// Dictionary.Add throws on a duplicate key. The guard also keeps the level
					// from the first time the object was recorded.
					if (!dictServerObjects.ContainsKey(_fieldLine))
					{
						dictServerObjects.Add(_fieldLine, nHierarchyLevel);
					}
					((InternalIObject)_fieldLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// check coupled object
				if (!bOnlyIncludeLoaded && _fieldSetup == null && _fieldSetupId.IsLoaded)
				{
					_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
				}
				if (_fieldSetup != null && _fieldSetup.IsServerObject)
				{
					// Same duplicate guard; the first-recorded level is kept.
					if (!dictServerObjects.ContainsKey(_fieldSetup))
					{
						dictServerObjects.Add(_fieldSetup, nHierarchyLevel);
					}
					((InternalIObject)_fieldSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("Recipe.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Adds plain sub-objects to childObjects. Resource and named members are left out, and so
		/// are Line and Setup. The recipe itself is not added.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// check if there is something in aggr list Comments
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildSubObjects (childObjects);
				}
	
				// check if there is something in aggr list BoardElements
				if (_fieldBoardElements != null && !_fieldBoardElements.IsResourceObject && !_fieldBoardElements.IsNamedObject)
				{
					((InternalIObject)_fieldBoardElements).InternalGetChildSubObjects (childObjects);
				}

				// check if there is something in aggr list Board2Elements
				if (_fieldBoard2Elements != null && !_fieldBoard2Elements.IsResourceObject && !_fieldBoard2Elements.IsNamedObject)
				{
					((InternalIObject)_fieldBoard2Elements).InternalGetChildSubObjects (childObjects);
				}

				// additional Information about additional Operation
				if (_fieldAdditionalOperationInformation != null && !_fieldAdditionalOperationInformation.IsResourceObject && !_fieldAdditionalOperationInformation.IsNamedObject)
				{
					((InternalIObject)_fieldAdditionalOperationInformation).InternalGetChildSubObjects(childObjects);
				}

				// check if there is something in aggr list List of BoardElements for Wafer Level Packages
				if (_fieldWaferLevelPackageBoardElements != null && !_fieldWaferLevelPackageBoardElements.IsResourceObject && !_fieldWaferLevelPackageBoardElements.IsNamedObject)
				{
					((InternalIObject)_fieldWaferLevelPackageBoardElements).InternalGetChildSubObjects (childObjects);
				}

				// check if there is something in aggr list List of ExternalLinks
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects (childObjects);
				}

				// printer board element on line side
				if (_fieldPrinterBoardElement != null && !_fieldPrinterBoardElement.IsResourceObject && !_fieldPrinterBoardElement.IsNamedObject)
				{
					((InternalIObject)_fieldPrinterBoardElement).InternalGetChildSubObjects(childObjects);
				}

				// printer board element on opposite line side
				if (_fieldPrinterBoard2Element != null && !_fieldPrinterBoard2Element.IsResourceObject && !_fieldPrinterBoard2Element.IsNamedObject)
				{
					((InternalIObject)_fieldPrinterBoard2Element).InternalGetChildSubObjects(childObjects);
				}

				// The extension hook runs last, so it sees the list with all members already
				// added.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("Recipe.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Same lossless widening as the other obsolete overload.
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true if the number is this recipe or appears anywhere in its members, Line or
		/// Setup. Exceptions are logged and rethrown, not turned into false.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// check if this object should be called
				if (OID_Long == nOid)
				{
					return true;
				}

				// find out, if an aggr object with requested OID exists in the Comments aggr list
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				} 

				// find out, if an aggr object with requested OID exists in the BoardElements aggr list
				if (_fieldBoardElements != null)
				{
					if (_fieldBoardElements.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((InternalIObject)_fieldBoardElements).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				} 

				// find out, if an aggr object with requested OID exists in the Board2Elements aggr list
				if (_fieldBoard2Elements != null)
				{
					if (_fieldBoard2Elements.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((InternalIObject)_fieldBoard2Elements).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				} 

				// additional Information about additional Operation
				if (_fieldAdditionalOperationInformation != null)
				{
					if (_fieldAdditionalOperationInformation.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((InternalIObject)_fieldAdditionalOperationInformation).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				} 

				// find out, if an aggr object with requested OID exists in the WaferLevelPackageBoardElements aggr list
				if (_fieldWaferLevelPackageBoardElements != null)
				{
					if (_fieldWaferLevelPackageBoardElements.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((InternalIObject)_fieldWaferLevelPackageBoardElements).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				} 

				// find out, if an aggr object with requested OID exists in the ExternalLinks aggr list
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				} 

				// printer board element on line side
				if (_fieldPrinterBoardElement != null)
				{
					if (_fieldPrinterBoardElement.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((InternalIObject)_fieldPrinterBoardElement).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				}

				// printer board element on opposite line side
				if (_fieldPrinterBoard2Element != null)
				{
					if (_fieldPrinterBoard2Element.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((InternalIObject)_fieldPrinterBoard2Element).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				}

				// find out, if a coupled object with requested OID exists in the Line instane
				if (_fieldLine != null)
				{
					if (_fieldLine.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((InternalIObject)_fieldLine).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				}

				// find out, if a coupled object with requested OID exists in the Setup instane
				if (_fieldSetup != null)
				{
					if (_fieldSetup.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((InternalIObject)_fieldSetup).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				}
				// If nothing matched, the extension decides. It is only reached after every member
				// has answered false.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("Recipe.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
	}
}
