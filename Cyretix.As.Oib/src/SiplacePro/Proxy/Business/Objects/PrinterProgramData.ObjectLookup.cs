/*
 * Looks up objects by OID within a printer program's data tree and reverts single property changes
 * for undo. FindServerObject and IsReferencedInHierarchy are logging wrappers around
 * InternalFindServerObject and InternalIsReferencedInHierarchy, which rethrow after logging any
 * failure. InternalFindObject checks this object and then each owned child in a fixed field order,
 * recursing into each child, and asks OnInternalFindObject only if nothing matched.
 * InternalFindObjectDeep follows the same pattern but also visits the referenced deposition,
 * separation process, tooling and verification list, loading them from their id couplers when
 * needed. The obsolete int overloads widen the OID to long and forward to the long versions.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects 
{ 
	/// <summary>
	/// <para>The technical data container for a printer program.</para>
	/// <para>Business object related elements are not referenced and stored in this container.</para>
	/// <para xml:lang="de">Der technische Datencontainer für ein Druckerprogramm.</para>
	/// <para xml:lang="de">Mit dem geschäftsbezogenen Teil wird der Datencontainer nicht verknüpft und nicht gespeichert.</para>
	/// </summary>
	public sealed partial class PrinterProgramData : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
#region Methods

#region FindServerObject

		/// <summary>
		/// <para>Implements FindServerObject for PrinterProgramData</para>
		/// </summary>
        /// <param name="nServerObjectId"> </param>
        /// <returns> </returns>
        /// <exception cref="Exception"><para>Failed to read or write something.</para> <para>-or-</para> <para>Any other reason.</para></exception>
        public override IObject FindServerObject(long nServerObjectId)
		{
            // Declared outside the try so the finally block can report the outcome; it stays null
            // both when nothing is found and when the lookup throws.
            IObject returnValue = null;
			// Only the entry message depends on the debug level; the outcome message in the
			// finally block is written on every call.
			if (Logger.IsDebugEnabled == true)
			{
                // The placeholders are filled out of order: {1} is this object's OID and {0} the
                // searched id. Searching for 7 on an object with OID 3 logs "Starting
                // PrinterProgramData[3]:FindServerObject(7)".
                Logger.DoLog("Starting PrinterProgramData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				//***Properties***
			    returnValue = InternalFindServerObject(nServerObjectId);
			    // Returning inside the try still runs the finally block, so the result is logged
			    // before the caller receives it.
			    return returnValue;
			}
			catch (Exception e)
			{
				// The failure is logged at error level here, and the finally block then also logs
				// "did not find Object", because returnValue is still null.
				Logger.DoLog("PrinterProgramData.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				// A bare throw rethrows the same exception with its original stack trace, so
				// callers see the failure from the inner lookup unchanged.
				throw;
			}
			finally 
			{
			    // Uses the runtime type name of the match, which can be any object in the tree and
			    // not only a PrinterProgramData.
			    if (returnValue != null)
			    {
			        Logger.DoLog("PrinterProgramData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
			    }
			    else
			    {
                    Logger.DoLog("PrinterProgramData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			    }
			}
		}
#endregion

#region IsReferencedInHierarchy
        /// <summary>
        /// <para>The oid for comparison must be of type int.</para>
        /// </summary>
        /// <param name="nOid"> </param>
        /// <returns> </returns>
        /// <exception cref="Exception"><para>Failed to read or write something.</para> <para>-or-</para> <para>Any other reason.</para></exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // A widening cast from int to long never loses a value, so this overload returns
            // exactly what the long overload returns for the same OID.
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// <para>Implements IsReferencedInHierarchy for PrinterProgramData</para>
        /// </summary>
        /// <param name="nOid"> </param>
        /// <returns> </returns>
        /// <exception cref="Exception"><para>Failed to read or write something.</para> <para>-or-</para> <para>Any other reason.</para></exception>
        public override bool IsReferencedInHierarchy(long nOid)
		{
		    // The scope object is disposed when the using block exits, whether the method returns
		    // or throws, so the named context covers only this call.
		    using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
		    {
		        // Starts as false so the finally log shows false when the inner check throws.
		        bool returnValue = false;
		        if (Logger.IsDebugEnabled == true)
		        {
		            Logger.DoLog("Starting PrinterProgramData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
		        }
		        try
		        {
		            //***Properties***
		            returnValue = InternalIsReferencedInHierarchy(nOid);
		            // The finally block runs after this return and logs the value that is about to
		            // be returned.
		            return returnValue;
		        }
		        catch (Exception e)
		        {
		            // Logged here and then rethrown; the finally block still writes its
		            // "returning: False" line after this.
		            Logger.DoLog("PrinterProgramData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
		            throw;
		        }
		        finally
		        {
		            // Written on every call, with the OID in {2} and the result in {1},
		            // independent of the IsDebugEnabled check above.
		            Logger.DoLog("PrinterProgramData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
		        }
		    }
		}
#endregion

#region Undo

		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IUndo reference.
		/// Only the first entry of the operation is read; any further entries in it are ignored
		/// here.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Reading index 0 assumes the operation holds at least one property entry.
			UndoProperty operationproperty = operation[0];
			PropertyId propertyId = operationproperty.Id;
			object propertyValue = operationproperty.Value;
			// Each case writes the recorded value into the matching field and keeps the previous
			// field value in propertyValue. Reference properties also update their id coupler, and
			// the data blob also updates parent and cache links.
			switch (propertyId)	
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_ProductName:
						// The message shows the current field value before the swap, followed by
						// the value being restored.
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldProductName + 
																"] Orig Value = [" + propertyValue + "].", "Undo");
						string currentValue = this._fieldProductName;
						// A direct cast, so a recorded value of any type other than string (or
						// null) throws InvalidCastException.
						this._fieldProductName = (string)propertyValue;
						propertyValue = currentValue;
						break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_ProductId:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldProductId + 
																"] Orig Value = [" + propertyValue + "].", "Undo");
						string fieldProductId = this._fieldProductId;
						this._fieldProductId = (string)propertyValue;
						propertyValue = fieldProductId;
						break;
				case  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_DepositionRef:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDeposition + 
																"] Orig Value = [" + propertyValue + "].", "Undo");
						PrinterDeposition fieldDeposition = this._fieldDeposition;
						this._fieldDeposition = (PrinterDeposition)propertyValue;
						// Keeps the id coupler in line with the restored object: restoring a
						// deposition whose OID is 42 sets the coupler to 42, and restoring null
						// sets it to 0. Without this, later deep lookups that read the coupler
						// would see a stale id.
						if (this._fieldDeposition != null)
						{
							this._fieldDepositionId.SetOID(this._fieldDeposition.OID_Long, this.SessionInstance);
						}
						else
						{
							this._fieldDepositionId.SetOID(0, this.SessionInstance);
						}
						propertyValue = fieldDeposition;
						break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_SeparationProcessRef:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSeparationProcess + 
																"] Orig Value = [" + propertyValue + "].", "Undo");
						SeparationProcess fieldSeparationProcess = this._fieldSeparationProcess;
						this._fieldSeparationProcess = (SeparationProcess)propertyValue;
						// Same coupler update as for the deposition: the restored object's OID, or
						// 0 when the restored value is null.
						if (this._fieldSeparationProcess != null)
						{
						    this._fieldSeparationProcessId.SetOID(this._fieldSeparationProcess.OID_Long, this.SessionInstance);
						}
						else
						{
						    this._fieldSeparationProcessId.SetOID(0, this.SessionInstance);
						}
						propertyValue = fieldSeparationProcess;
						break;
				case  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_ToolingRef:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTooling + 
																"] Orig Value = [" + propertyValue + "].", "Undo");
						PrinterTooling fieldTooling = this._fieldTooling;
						this._fieldTooling = (PrinterTooling)propertyValue;
						// Tooling is a reference property too, so its coupler receives the tooling
						// OID, or 0 when no tooling is restored.
						if (this._fieldTooling != null)
						{
							this._fieldToolingId.SetOID(this._fieldTooling.OID_Long, this.SessionInstance);
						}
						else
						{
							this._fieldToolingId.SetOID(0, this.SessionInstance);
						}
						propertyValue = fieldTooling;
						break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_LastPrinterDataBlobUpdateInDoraVersion:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLastPrinterDataBlobUpdateInDoraVersion + 
																"] Orig Value = [" + propertyValue + "].", "Undo");
						string fieldLastPrinterDataBlobUpdateInDoraVersion = this._fieldLastPrinterDataBlobUpdateInDoraVersion;
						// A plain string field with no coupler or parent links, so a swap is all
						// that is needed.
						this._fieldLastPrinterDataBlobUpdateInDoraVersion = (string)propertyValue;
						propertyValue = fieldLastPrinterDataBlobUpdateInDoraVersion;
						break;
				case  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_PrinterDataBlob:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPrinterDataBlob + 
																"] Orig Value = [" + propertyValue + "].", "Undo");
						// The current blob is detached from its parent and removed from the
						// sub-object cache only when it is a different instance from the restored
						// one. If the same instance is restored, the detach is skipped and it is
						// attached again below.
						if (this._fieldPrinterDataBlob != null && !ReferenceEquals(this._fieldPrinterDataBlob, (StreamWrapper)propertyValue))
						{
						    this._fieldPrinterDataBlob.RemoveFromSubObjectCacheAndSetParentNull();
						}
						StreamWrapper fieldPrinterDataBlob = this._fieldPrinterDataBlob;
						this._fieldPrinterDataBlob = (StreamWrapper)propertyValue;
						// A null restored blob leaves the field empty and registers nothing.
						if (this._fieldPrinterDataBlob != null)
						{
						    // Attaches the restored blob to this object and adds it to this
						    // object's sub-object cache, the reverse of the removal above.
						    this._fieldPrinterDataBlob.SetParent(this, false, true);
						    this._fieldPrinterDataBlob.AddToServerObjectSubObjectCache(this);
						}
						propertyValue = fieldPrinterDataBlob;
						break;
				case  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_VerificationListRef:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVerificationList + 
																"] Orig Value = [" + propertyValue + "].", "Undo");
						PrinterVerificationList fieldVerificationList = this._fieldVerificationList;
						this._fieldVerificationList = (PrinterVerificationList)propertyValue;
						// The verification list follows the same coupler rule as the other
						// references: its OID when present, 0 when null.
						if (this._fieldVerificationList != null)
						{
						    this._fieldVerificationListId.SetOID(this._fieldVerificationList.OID_Long, this.SessionInstance);
						}
						else
						{
						    this._fieldVerificationListId.SetOID(0, this.SessionInstance);
						}
						propertyValue = fieldVerificationList;
						break;
				default:
					// Property ids that have no case here are passed to OnCustomUndo, and its
					// return value replaces propertyValue.
					propertyValue = OnCustomUndo(propertyId, propertyValue);
				    break;
			}
		}
#endregion

#region InternalFindObject

        /// <summary>
        /// <para>The oid for comparison must be of type int.</para>
        /// </summary>
		/// <param name="nOid"> </param>
        /// <returns> </returns>
        /// <exception cref="Exception"><para>Failed to read or write something.</para> <para>-or-</para> <para>Any other reason.</para></exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widening to long keeps every int OID unchanged, so this gives the same result as
            // calling the long overload.
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// <para>Implements InternalFindObject for PrinterProgramData</para>
        /// </summary>
        /// <param name="nOid"> </param>
        /// <returns> </returns>
        /// <exception cref="Exception"><para>Failed to read or write something.</para> <para>-or-</para> <para>Any other reason.</para></exception>
        public override IObject InternalFindObject(long nOid)
        {
	        try
	        {
				IObject retValue;
	            // The object itself is checked first, so searching for its own OID returns it
	            // without visiting any child.
	            if (this.OID_Long == nOid)
	            {
	                return this;
	            }
	            // Holds each recursive result so that the search can stop at the first non-null
	            // match.
	            IObject obj = null;
				//***Properties***
				if (this._fieldSqueegees != null)
				{
					if (this._fieldSqueegees.OID_Long == nOid)
					{
					    return this._fieldSqueegees;
					}
					// The cast to InternalIObject reaches the child's own InternalFindObject, and
					// the assignment inside the condition keeps the result for the return below.
					if ((obj = ((InternalIObject) this._fieldSqueegees).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldCleaning != null)
				{
					if (this._fieldCleaning.OID_Long == nOid)
					{
					    return this._fieldCleaning;
					}
					if ((obj = ((InternalIObject) this._fieldCleaning).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldParameterSetBoardStop != null)
				{
					if (this._fieldParameterSetBoardStop.OID_Long == nOid)
					{
					    return this._fieldParameterSetBoardStop;
					}
					if ((obj = ((InternalIObject) this._fieldParameterSetBoardStop).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldPasteDispenser != null)
				{
					if (this._fieldPasteDispenser.OID_Long == nOid)
					{
					    return this._fieldPasteDispenser;
					}
					if ((obj = ((InternalIObject) this._fieldPasteDispenser).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldPasteRecovery != null)
				{
					if (this._fieldPasteRecovery.OID_Long == nOid)
					{
					    return this._fieldPasteRecovery;
					}
					if ((obj = ((InternalIObject) this._fieldPasteRecovery).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldSqueegee != null)
				{
					if (this._fieldSqueegee.OID_Long == nOid)
					{
					    return this._fieldSqueegee;
					}
					if ((obj = ((InternalIObject) this._fieldSqueegee).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldSPC != null)
				{
					if (this._fieldSPC.OID_Long == nOid)
					{
					    return this._fieldSPC;
					}
					if ((obj = ((InternalIObject) this._fieldSPC).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldToolingParameters != null)
				{
					if (this._fieldToolingParameters.OID_Long == nOid)
					{
					    return this._fieldToolingParameters;
					}
					if ((obj = ((InternalIObject) this._fieldToolingParameters).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldPeriodics != null)
				{
					if (this._fieldPeriodics.OID_Long == nOid)
					{
					    return this._fieldPeriodics;
					}
					if ((obj = ((InternalIObject) this._fieldPeriodics).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldPrintPass != null)
				{
					if (this._fieldPrintPass.OID_Long == nOid)
					{
					    return this._fieldPrintPass;
					}
					if ((obj = ((InternalIObject) this._fieldPrintPass).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				// The data blob is searched like the other children, so a match inside the blob's
				// own tree is returned here.
				if (this._fieldPrinterDataBlob != null)
				{
					if (this._fieldPrinterDataBlob.OID_Long == nOid)
					{
					    return this._fieldPrinterDataBlob;
					}
					if ((obj = ((InternalIObject) this._fieldPrinterDataBlob).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldVerificationItems != null)
				{
					if (this._fieldVerificationItems.OID_Long == nOid)
					{
					    return this._fieldVerificationItems;
					}
					if ((obj = ((InternalIObject) this._fieldVerificationItems).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldTraceability != null)
				{
					if (this._fieldTraceability.OID_Long == nOid)
					{
					    return this._fieldTraceability;
					}
					if ((obj = ((InternalIObject) this._fieldTraceability).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldSmartPinPlacement != null)
				{
					if (this._fieldSmartPinPlacement.OID_Long == nOid)
					{
					    return this._fieldSmartPinPlacement;
					}
					if ((obj = ((InternalIObject) this._fieldSmartPinPlacement).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldPinVerification != null)
				{
					if (this._fieldPinVerification.OID_Long == nOid)
					{
					    return this._fieldPinVerification;
					}
					if ((obj = ((InternalIObject) this._fieldPinVerification).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldInterlocking != null)
				{
					if (this._fieldInterlocking.OID_Long == nOid)
					{
					    return this._fieldInterlocking;
					}
					if ((obj = ((InternalIObject) this._fieldInterlocking).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldHawkEye != null)
				{
					if (this._fieldHawkEye.OID_Long == nOid)
					{
					    return this._fieldHawkEye;
					}
					if ((obj = ((InternalIObject) this._fieldHawkEye).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldBarcodes != null)
				{
					if (this._fieldBarcodes.OID_Long == nOid)
					{
					    return this._fieldBarcodes;
					}
					if ((obj = ((InternalIObject) this._fieldBarcodes).InternalFindObject(nOid)) != null)
					{
					    return obj;
					}
				}
				// Reached only when neither this object nor any non-null child matched; whatever
				// OnInternalFindObject returns, including null, is the result.
				retValue = this.OnInternalFindObject(nOid);
				return retValue;
			}
			catch (Exception e)
			{
				// Logged at error level and rethrown, including failures thrown from a child's
				// recursive search.
				Logger.DoLog("PrinterProgramData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
#endregion

#region InternalFindObjectDeep

        /// <summary>
        /// <para>The oid for comparison must be of type int.</para>
        /// </summary>
		/// <param name="nOid"> </param>
        /// <returns> </returns>
        /// <exception cref="Exception"><para>Failed to read or write something.</para> <para>-or-</para> <para>Any other reason.</para></exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widening to long keeps every int OID unchanged before forwarding to the long
            // overload.
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// <para>Implements InternalFindObjectDeep for PrinterProgramData</para>
        /// </summary>
        /// <param name="nOid"> </param>
        /// <returns> </returns>
        /// <exception cref="Exception"><para>Failed to read or write something.</para> <para>-or-</para> <para>Any other reason.</para></exception>
        public override IObject InternalFindObjectDeep(long nOid)
		{
		    try 
		    {
				IObject retValue;
				IObject obj = null;
				// As in the shallow search, the object itself is matched before anything is loaded
				// or visited.
				if (this.OID_Long == nOid)
				{
				    return this;
				}
				//***Properties***
				if (this._fieldDeposition == null && this._fieldDepositionId.IsLoaded == true)
				{
				    // When the deposition has not been set but its id coupler is loaded, the
				    // object is fetched or created from the session and stored in the field. A
				    // deep search therefore changes state, and later calls reuse the loaded
				    // object.
				    this._fieldDeposition = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterDeposition>(this.SessionInstance, this._fieldDepositionId);
				}
				// The deposition is visited only in the deep search; InternalFindObject does not
				// check this reference or any of the other three loaded from couplers.
				if (this._fieldDeposition != null)
				{
					if (this._fieldDeposition.OID_Long == nOid)
					{
						return this._fieldDeposition;
					}
					if ((obj = ((InternalIObject) this._fieldDeposition).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				// Owned children and referenced objects are interleaved in this order, which
				// decides which object is returned when two objects share an OID.
				if (this._fieldSqueegees != null)
				{
					if (this._fieldSqueegees.OID_Long == nOid)
					{
						return this._fieldSqueegees;
					}
					if ((obj = ((InternalIObject) this._fieldSqueegees).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldSeparationProcess == null && this._fieldSeparationProcessId.IsLoaded == true)
				{
				    // The separation process is loaded from its coupler under the same rule as the
				    // deposition, before it is checked.
				    this._fieldSeparationProcess = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SeparationProcess>(this.SessionInstance, this._fieldSeparationProcessId);
				}
				if (this._fieldSeparationProcess != null)
				{
					if (this._fieldSeparationProcess.OID_Long == nOid)
					{
						return this._fieldSeparationProcess;
					}
					if ((obj = ((InternalIObject) this._fieldSeparationProcess).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldCleaning != null)
				{
					if (this._fieldCleaning.OID_Long == nOid)
					{
						return this._fieldCleaning;
					}
					if ((obj = ((InternalIObject) this._fieldCleaning).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldTooling == null && this._fieldToolingId.IsLoaded == true)
				{
				    // The tooling is loaded from its coupler when the field is null and the
				    // coupler is loaded, then searched like the others.
				    this._fieldTooling = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterTooling>(this.SessionInstance, this._fieldToolingId);
				}
				if (this._fieldTooling != null)
				{
					if (this._fieldTooling.OID_Long == nOid)
					{
						return this._fieldTooling;
					}
					if ((obj = ((InternalIObject) this._fieldTooling).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldParameterSetBoardStop != null)
				{
					if (this._fieldParameterSetBoardStop.OID_Long == nOid)
					{
						return this._fieldParameterSetBoardStop;
					}
					if ((obj = ((InternalIObject) this._fieldParameterSetBoardStop).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldPasteDispenser != null)
				{
					if (this._fieldPasteDispenser.OID_Long == nOid)
					{
						return this._fieldPasteDispenser;
					}
					if ((obj = ((InternalIObject) this._fieldPasteDispenser).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldPasteRecovery != null)
				{
					if (this._fieldPasteRecovery.OID_Long == nOid)
					{
						return this._fieldPasteRecovery;
					}
					if ((obj = ((InternalIObject) this._fieldPasteRecovery).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldSqueegee != null)
				{
					if (this._fieldSqueegee.OID_Long == nOid)
					{
						return this._fieldSqueegee;
					}
					if ((obj = ((InternalIObject) this._fieldSqueegee).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldSPC != null)
				{
					if (this._fieldSPC.OID_Long == nOid)
					{
						return this._fieldSPC;
					}
					if ((obj = ((InternalIObject) this._fieldSPC).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldToolingParameters != null)
				{
					if (this._fieldToolingParameters.OID_Long == nOid)
					{
						return this._fieldToolingParameters;
					}
					if ((obj = ((InternalIObject) this._fieldToolingParameters).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldPeriodics != null)
				{
					if (this._fieldPeriodics.OID_Long == nOid)
					{
						return this._fieldPeriodics;
					}
					if ((obj = ((InternalIObject) this._fieldPeriodics).InternalFindObjectDeep(nOid)) != null)
					{
						return obj;
					}
				}
				if (this._fieldPrintPass != null)
				{
					if (this._fieldPrintPass.OID_Long == nOid)
					{
						return this._fieldPrintPass;
					}
					if ((obj = ((InternalIObject) this._fieldPrintPass).InternalFindObjectDeep(nOid)) != null)
					{
						return obj;
					}
				}
				// The data blob is searched with the deep variant, so its referenced objects are
				// also visited.
				if (this._fieldPrinterDataBlob != null)
				{
					if (this._fieldPrinterDataBlob.OID_Long == nOid)
					{
						return this._fieldPrinterDataBlob;
					}
					if ((obj = ((InternalIObject) this._fieldPrinterDataBlob).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldVerificationList == null && this._fieldVerificationListId.IsLoaded == true)
				{
				    // The last coupler-backed reference; once it is loaded it stays in the field
				    // for later lookups and for undo.
				    this._fieldVerificationList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationList>(this.SessionInstance, this._fieldVerificationListId);
				}
				if (this._fieldVerificationList != null)
				{
					if (this._fieldVerificationList.OID_Long == nOid)
					{
						return this._fieldVerificationList;
					}
					if ((obj = ((InternalIObject) this._fieldVerificationList).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldVerificationItems != null)
				{
					if (this._fieldVerificationItems.OID_Long == nOid)
					{
						return this._fieldVerificationItems;
					}
					if ((obj = ((InternalIObject) this._fieldVerificationItems).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldTraceability != null)
				{
					if (this._fieldTraceability.OID_Long == nOid)
					{
						return this._fieldTraceability;
					}
					if ((obj = ((InternalIObject) this._fieldTraceability).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldSmartPinPlacement != null)
				{
					if (this._fieldSmartPinPlacement.OID_Long == nOid)
					{
						return this._fieldSmartPinPlacement;
					}
					if ((obj = ((InternalIObject) this._fieldSmartPinPlacement).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}

				if (this._fieldPinVerification != null)
				{
					if (this._fieldPinVerification.OID_Long == nOid)
					{
						return this._fieldPinVerification;
					}
					if ((obj = ((InternalIObject) this._fieldPinVerification).InternalFindObjectDeep(nOid)) != null)
					{
						return obj;
					}
				}
				if (this._fieldInterlocking != null)
				{
					if (this._fieldInterlocking.OID_Long == nOid)
					{
						return this._fieldInterlocking;
					}
					if ((obj = ((InternalIObject) this._fieldInterlocking).InternalFindObjectDeep(nOid)) != null)
					{
						return obj;
					}
				}

				if (this._fieldHawkEye != null)
				{
					if (this._fieldHawkEye.OID_Long == nOid)
					{
						return this._fieldHawkEye;
					}
					if ((obj = ((InternalIObject) this._fieldHawkEye).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				if (this._fieldBarcodes != null)
				{
					if (this._fieldBarcodes.OID_Long == nOid)
					{
						return this._fieldBarcodes;
					}
					if ((obj = ((InternalIObject) this._fieldBarcodes).InternalFindObjectDeep(nOid)) != null)
					{
					    return obj;
					}
				}
				// The fallback hook for the deep search runs only when nothing above matched, and
				// its result, possibly null, is returned as is.
				retValue = OnInternalFindObjectDeep(nOid);
				return retValue;
			}
			catch (Exception e)
			{
				Logger.DoLog("PrinterProgramData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				// Exceptions from the coupler loading or from a child's deep search are logged
				// here and rethrown unchanged.
				throw;
			}
		}
#endregion

#region InternalFindServerObject

        /// <summary>
        /// <para>The oid for comparison must be of type int.</para>
        /// </summary>
		/// <param name="nServerObjectId"> </param>
        /// <returns> </returns>
        /// <exception cref="Exception"><para>Failed to read or write something.</para> <para>-or-</para> <para>Any other reason.</para></exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widening to long keeps every int id unchanged before forwarding to the long
            // overload.
            return InternalFindServerObject((long) nServerObjectId);
        }
#endregion
#endregion
	}
}
