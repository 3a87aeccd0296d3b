/*
 * Walks the child objects of a printer program data object so that the object layer can find a
 * server object by id, gather the server objects beneath it, or list its sub-objects. Two kinds of
 * child field take part. The first kind is four referenced objects held by id: deposition,
 * separation process, tooling and verification list. Each is created from its id on first need and
 * then cached in its field, and this cache is shared by the find and gather methods. The second
 * kind is embedded sub-objects, which are never matched here and are asked to search or walk
 * themselves. Each method visits fields in one fixed order and ends with its On... hook, and any
 * exception is logged at error level and rethrown.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class PrinterProgramData: NonServerObjectBase, IDeserializationCallback
	{
		#region InternalIObject interface methods
		/// <summary>
		/// Handles the InternalFindServerObject callback from the ObjectBase class. This method is intended only for internal use.
		/// </summary>
		/// <param name="nServerObjectId">Object identifier</param>
		/// <returns>Server object reference or null</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			// Lazy creation and the child searches can both fail, so the whole lookup sits in one
			// try block whose catch logs and rethrows.
			try
			{
				// Reused by every sub-object search below and by the final hook call; it is only
				// returned once a search gives a non-null value.
				IObject objServerObject = null;

				// A referenced object is matched by its stored id alone, so a match needs no
				// loaded instance. IsLoaded must be true first, so an id that was never set cannot
				// match. For example, if _fieldDepositionId holds OID 42 and 42 is asked for, the
				// deposition is returned even if it was never created before.
				if (this._fieldDepositionId.IsLoaded && this._fieldDepositionId.OID == nServerObjectId)
				{
					// The instance is created only on the first match and then kept in the field,
					// so later lookups of the same id and InternalGetChildServerObjects reuse that
					// one instance.
					if(this._fieldDeposition == null)
					{
						this._fieldDeposition = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterDeposition>(this.SessionInstance, this._fieldDepositionId);
					}

					// The log reads ObjectType from the field just filled, so it names the type of
					// the instance that is returned.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldDeposition.ObjectType);					
					return _fieldDeposition;
				}

				// A sub-object is not compared by id here. Its own InternalFindServerObject
				// searches it and whatever it holds, and a null field means that branch is absent
				// and is skipped.
				if(this._fieldSqueegees != null)
				{
					objServerObject = ((InternalIObject)this._fieldSqueegees).InternalFindServerObject(nServerObjectId);
					// The first non-null hit wins, so the order of these checks decides which
					// object is returned when the same id is reachable through more than one
					// field.
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				// Same pattern as the deposition: match on the loaded id, create and cache the
				// separation process on first use, then log and return it.
				if (this._fieldSeparationProcessId.IsLoaded && this._fieldSeparationProcessId.OID == nServerObjectId)
				{
					if(this._fieldSeparationProcess == null)
					{
						this._fieldSeparationProcess = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SeparationProcess>(this.SessionInstance, this._fieldSeparationProcessId);
					}

					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldSeparationProcess.ObjectType);					
					return _fieldSeparationProcess;
				}

				// The cleaning sub-object is searched only after the separation process id check
				// has failed, which keeps the fixed order of the fields.
				if(this._fieldCleaning != null)
				{
					objServerObject = ((InternalIObject)this._fieldCleaning).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				// Third referenced object, handled like the deposition: once created on a match,
				// the cached tooling instance is also what InternalGetChildServerObjects adds.
				if (this._fieldToolingId.IsLoaded && this._fieldToolingId.OID == nServerObjectId)
				{
					if(this._fieldTooling == null)
					{
						this._fieldTooling = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterTooling>(this.SessionInstance, this._fieldToolingId);
					}

					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldTooling.ObjectType);					
					return _fieldTooling;
				}

				// From here to the verification list check, each non-null sub-object is searched
				// in turn, and the search stops at the first one that reports a hit.
				if(this._fieldParameterSetBoardStop != null)
				{
					objServerObject = ((InternalIObject)this._fieldParameterSetBoardStop).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldPasteDispenser != null)
				{
					objServerObject = ((InternalIObject)this._fieldPasteDispenser).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldPasteRecovery != null)
				{
					objServerObject = ((InternalIObject)this._fieldPasteRecovery).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldSqueegee != null)
				{
					objServerObject = ((InternalIObject)this._fieldSqueegee).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldSPC != null)
				{
					objServerObject = ((InternalIObject)this._fieldSPC).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldToolingParameters != null)
				{
					objServerObject = ((InternalIObject)this._fieldToolingParameters).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldPeriodics != null)
				{
					objServerObject = ((InternalIObject)this._fieldPeriodics).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldPrintPass != null)
				{
					objServerObject = ((InternalIObject)this._fieldPrintPass).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldPrinterDataBlob != null)
				{
					objServerObject = ((InternalIObject)this._fieldPrinterDataBlob).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				// Last referenced object checked by id, and it is created and cached on first
				// match like the others.
				if (this._fieldVerificationListId.IsLoaded && this._fieldVerificationListId.OID == nServerObjectId)
				{
					if(this._fieldVerificationList == null)
					{
						this._fieldVerificationList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationList>(this.SessionInstance, this._fieldVerificationListId);
					}

					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldVerificationList.ObjectType);					
					return _fieldVerificationList;
				}

				// The remaining sub-objects are searched in their fixed order after the
				// verification list id.
				if(this._fieldVerificationItems != null)
				{
					objServerObject = ((InternalIObject)this._fieldVerificationItems).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldTraceability != null)
				{
					objServerObject = ((InternalIObject)this._fieldTraceability).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldSmartPinPlacement != null)
				{
					objServerObject = ((InternalIObject)this._fieldSmartPinPlacement).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldPinVerification != null)
				{
					objServerObject = ((InternalIObject)this._fieldPinVerification).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldInterlocking != null)
				{
					objServerObject = ((InternalIObject)this._fieldInterlocking).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldHawkEye != null)
				{
					objServerObject = ((InternalIObject)this._fieldHawkEye).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}

				if(this._fieldBarcodes != null)
				{
					objServerObject = ((InternalIObject)this._fieldBarcodes).InternalFindServerObject(nServerObjectId);
					if(objServerObject != null)
					{
						return objServerObject;
					}
				}


				// Reached only when no field matched. Whatever the hook gives back, including null
				// for nothing found, is the method's result.
				objServerObject = OnInternalFindServerObject(nServerObjectId);

				return objServerObject;
			}
			catch(Exception ex)
			{
				// The message names this class and method so the source can be found in the log,
				// and `throw;` passes the caller the original exception with its stack trace.
				Logger.DoLog("PrinterProgramData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Handles the InternalGetChildServerObjects callback from the ObjectBase class. This method is intended only for internal use.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only add child server objects that are already loaded</param>
		/// <param name="nHierarchyLevel">Hierarchy level</param>
		/// <param name="dictServerObjects">Collection of resulting child server objects</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before any child is added, so every direct child is
				// recorded one level below the value passed in. For example, a call with 0 records
				// the deposition at 1 and hands 1 on to the recursive calls.
				nHierarchyLevel++;

				// When bOnlyIncludeLoaded is false, a referenced object with a loaded id but no
				// instance is created here so it can be included. When it is true, only instances
				// already cached by earlier calls are considered.
				if (this._fieldDeposition == null && this._fieldDepositionId.IsLoaded && !bOnlyIncludeLoaded)
				{
					this._fieldDeposition = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterDeposition>(this.SessionInstance, this._fieldDepositionId);
				}
				// Only an instance that reports itself as a server object is recorded and walked,
				// and a null field skips the branch.
				if (this._fieldDeposition != null && this._fieldDeposition.IsServerObject)
				{
					// A server object reachable through several paths keeps the level at which it
					// was first recorded, and Dictionary.Add would throw on a duplicate key
					// without this guard. The recursion below still runs even when the object was
					// already present.
					if (!dictServerObjects.ContainsKey(this._fieldDeposition))
					{
						dictServerObjects.Add(this._fieldDeposition, nHierarchyLevel);
					}

					((InternalIObject)this._fieldDeposition).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// A sub-object is not added to the dictionary itself. It is only walked for the
				// server objects it holds, with the already raised level, and resource objects are
				// not walked at all.
				if(this._fieldSqueegees != null && !this._fieldSqueegees.IsResourceObject)
				{
					((InternalIObject)this._fieldSqueegees).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Same lazy-creation rule as the deposition: created only when bOnlyIncludeLoaded
				// is false, the field is empty and the id is loaded.
				if (this._fieldSeparationProcess == null && this._fieldSeparationProcessId.IsLoaded && !bOnlyIncludeLoaded)
				{
					this._fieldSeparationProcess = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SeparationProcess>(this.SessionInstance, this._fieldSeparationProcessId);
				}
				if (this._fieldSeparationProcess != null && this._fieldSeparationProcess.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(this._fieldSeparationProcess))
					{
						dictServerObjects.Add(this._fieldSeparationProcess, nHierarchyLevel);
					}

					((InternalIObject)this._fieldSeparationProcess).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldCleaning != null && !this._fieldCleaning.IsResourceObject)
				{
					((InternalIObject)this._fieldCleaning).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The tooling follows the same steps, so with bOnlyIncludeLoaded false this call
				// also fills the cache that InternalFindServerObject later reads.
				if (this._fieldTooling == null && this._fieldToolingId.IsLoaded && !bOnlyIncludeLoaded)
				{
					this._fieldTooling = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterTooling>(this.SessionInstance, this._fieldToolingId);
				}
				if (this._fieldTooling != null && this._fieldTooling.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(this._fieldTooling))
					{
						dictServerObjects.Add(this._fieldTooling, nHierarchyLevel);
					}

					((InternalIObject)this._fieldTooling).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The embedded sub-objects from here on are walked in the same order as in
				// InternalFindServerObject, each one skipped when it is null or a resource object.
				if(this._fieldParameterSetBoardStop != null && !this._fieldParameterSetBoardStop.IsResourceObject)
				{
					((InternalIObject)this._fieldParameterSetBoardStop).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldPasteDispenser != null && !this._fieldPasteDispenser.IsResourceObject)
				{
					((InternalIObject)this._fieldPasteDispenser).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldPasteRecovery != null && !this._fieldPasteRecovery.IsResourceObject)
				{
					((InternalIObject)this._fieldPasteRecovery).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldSqueegee != null && !this._fieldSqueegee.IsResourceObject)
				{
					((InternalIObject)this._fieldSqueegee).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldSPC != null && !this._fieldSPC.IsResourceObject)
				{
					((InternalIObject)this._fieldSPC).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldToolingParameters != null && !this._fieldToolingParameters.IsResourceObject)
				{
					((InternalIObject)this._fieldToolingParameters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldPeriodics != null && !this._fieldPeriodics.IsResourceObject)
				{
					((InternalIObject)this._fieldPeriodics).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldPrintPass != null && !this._fieldPrintPass.IsResourceObject)
				{
					((InternalIObject)this._fieldPrintPass).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldPrinterDataBlob != null && !this._fieldPrinterDataBlob.IsResourceObject)
				{
					((InternalIObject)this._fieldPrinterDataBlob).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The verification list is the last referenced object and is created, recorded and
				// walked like the other three.
				if (this._fieldVerificationList == null && this._fieldVerificationListId.IsLoaded && !bOnlyIncludeLoaded)
				{
					this._fieldVerificationList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationList>(this.SessionInstance, this._fieldVerificationListId);
				}
				if (this._fieldVerificationList != null && this._fieldVerificationList.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(this._fieldVerificationList))
					{
						dictServerObjects.Add(this._fieldVerificationList, nHierarchyLevel);
					}

					((InternalIObject)this._fieldVerificationList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The remaining sub-objects are walked after the verification list, and their
				// server objects are added to the same dictionary.
				if(this._fieldVerificationItems != null && !this._fieldVerificationItems.IsResourceObject)
				{
					((InternalIObject)this._fieldVerificationItems).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldTraceability != null && !this._fieldTraceability.IsResourceObject)
				{
					((InternalIObject)this._fieldTraceability).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldSmartPinPlacement != null && !this._fieldSmartPinPlacement.IsResourceObject)
				{
					((InternalIObject)this._fieldSmartPinPlacement).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldPinVerification != null && !this._fieldPinVerification.IsResourceObject)
				{
					((InternalIObject)this._fieldPinVerification).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldInterlocking != null && !this._fieldInterlocking.IsResourceObject)
				{
					((InternalIObject)this._fieldInterlocking).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldHawkEye != null && !this._fieldHawkEye.IsResourceObject)
				{
					((InternalIObject)this._fieldHawkEye).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(this._fieldBarcodes != null && !this._fieldBarcodes.IsResourceObject)
				{
					((InternalIObject)this._fieldBarcodes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The hook receives the raised level and the same dictionary, so anything it adds
				// counts as a direct child of this object.
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("PrinterProgramData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Handles the InternalGetChildSubObjects callback from the ObjectBase class. This method is intended only for internal use.
		/// </summary>
		/// <param name="childObjects">List of child sub objects</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before any child, so the list starts with it and its
				// descendants follow in field order, depth first.
				childObjects.Add(this);

				// Only embedded sub-objects are visited here. Resource objects and named objects
				// are skipped together with everything beneath them, and the four referenced
				// objects held by id are never listed.
				if(this._fieldSqueegees != null && !this._fieldSqueegees.IsResourceObject && !this._fieldSqueegees.IsNamedObject)
				{
					((InternalIObject)this._fieldSqueegees).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldCleaning != null && !this._fieldCleaning.IsResourceObject && !this._fieldCleaning.IsNamedObject)
				{
					((InternalIObject)this._fieldCleaning).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldParameterSetBoardStop != null && !this._fieldParameterSetBoardStop.IsResourceObject && !this._fieldParameterSetBoardStop.IsNamedObject)
				{
					((InternalIObject)this._fieldParameterSetBoardStop).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldPasteDispenser != null && !this._fieldPasteDispenser.IsResourceObject && !this._fieldPasteDispenser.IsNamedObject)
				{
					((InternalIObject)this._fieldPasteDispenser).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldPasteRecovery != null && !this._fieldPasteRecovery.IsResourceObject && !this._fieldPasteRecovery.IsNamedObject)
				{
					((InternalIObject)this._fieldPasteRecovery).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldSqueegee != null && !this._fieldSqueegee.IsResourceObject && !this._fieldSqueegee.IsNamedObject)
				{
					((InternalIObject)this._fieldSqueegee).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldSPC != null && !this._fieldSPC.IsResourceObject && !this._fieldSPC.IsNamedObject)
				{
					((InternalIObject)this._fieldSPC).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldToolingParameters != null && !this._fieldToolingParameters.IsResourceObject && !this._fieldToolingParameters.IsNamedObject)
				{
					((InternalIObject)this._fieldToolingParameters).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldPeriodics != null && !this._fieldPeriodics.IsResourceObject && !this._fieldPeriodics.IsNamedObject)
				{
					((InternalIObject)this._fieldPeriodics).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldPrintPass != null && !this._fieldPrintPass.IsResourceObject && !this._fieldPrintPass.IsNamedObject)
				{
					((InternalIObject)this._fieldPrintPass).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldPrinterDataBlob != null && !this._fieldPrinterDataBlob.IsResourceObject && !this._fieldPrinterDataBlob.IsNamedObject)
				{
					((InternalIObject)this._fieldPrinterDataBlob).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldVerificationItems != null && !this._fieldVerificationItems.IsResourceObject && !this._fieldVerificationItems.IsNamedObject)
				{
					((InternalIObject)this._fieldVerificationItems).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldTraceability != null && !this._fieldTraceability.IsResourceObject && !this._fieldTraceability.IsNamedObject)
				{
					((InternalIObject)this._fieldTraceability).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldSmartPinPlacement != null && !this._fieldSmartPinPlacement.IsResourceObject && !this._fieldSmartPinPlacement.IsNamedObject)
				{
					((InternalIObject)this._fieldSmartPinPlacement).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldPinVerification != null && !this._fieldPinVerification.IsResourceObject && !this._fieldPinVerification.IsNamedObject)
				{
					((InternalIObject)this._fieldPinVerification).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldInterlocking != null && !this._fieldInterlocking.IsResourceObject && !this._fieldInterlocking.IsNamedObject)
				{
					((InternalIObject)this._fieldInterlocking).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldHawkEye != null && !this._fieldHawkEye.IsResourceObject && !this._fieldHawkEye.IsNamedObject)
				{
					((InternalIObject)this._fieldHawkEye).InternalGetChildSubObjects(childObjects);
				}
				if(this._fieldBarcodes != null && !this._fieldBarcodes.IsResourceObject && !this._fieldBarcodes.IsNamedObject)
				{
					((InternalIObject)this._fieldBarcodes).InternalGetChildSubObjects(childObjects);
				}

				// The hook runs after all fields, so its additions come at the end of the list
				// after every sub-object.
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("PrinterProgramData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Handles the InternalIsReferencedInHierarchy callback from the ObjectBase class. This method is intended only for internal use.
		/// </summary>
		/// <param name="nOid">number that uniquely identifies an object.</param>
		/// <remarks>This method is obsolete. Use the method <see cref="InternalIsReferencedInHierarchy(long)">InternalIsReferencedInHierarchy(long nOid)</see> instead!</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widening int to long loses nothing, so the long overload gets the same id, negative
			// values included.
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		#endregion
	}
}
