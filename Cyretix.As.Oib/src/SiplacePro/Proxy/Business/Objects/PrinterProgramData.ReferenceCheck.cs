using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   public sealed partial class PrinterProgramData: NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
   {
      #region Referenced In Hierarchy

      /// <summary>
      /// Returns true when nOid is this program's own OID or the OID of any sub-setting reachable
      /// from it. The first match returns at once, so later sub-settings are not visited. If
      /// nothing matches, the answer comes from OnInternalIsReferencedInHierarchy.
      /// </summary>
      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         // Any exception from a sub-setting's check is logged here and then rethrown unchanged by
         // the bare throw, which keeps the original stack trace. Callers see the same failure, so
         // they must still handle it.
         try
         {
            // The program itself counts as referenced. This is checked before any sub-setting is
            // touched, so a match here returns even if a later sub-setting's check would fail.
            if (OID_Long == nOid)
               return true; //reference found!
            //the es itself is a deposit reference
            if (_fieldDeposition != null)
            {//..."hello, deposition is a the part of my ES. Please check, whether it contains the OID somehow..."?
               // Each sub-setting is matched by its own OID first, which avoids the recursive walk
               // when the sub-setting itself is the one being looked for.
               if (_fieldDeposition.OID_Long == nOid)
                  return true; //reference found!
               // The cast to InternalIObject reaches the internal recursive check. If a field's
               // runtime type does not implement that interface, the cast throws
               // InvalidCastException, which the catch below logs and rethrows.
               if (((InternalIObject)_fieldDeposition).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a squeegees reference
            if (_fieldSqueegees != null)
            {//..."hello, squeegees is a the part of my ES. Please check, whether it contains the OID somehow..."?
               // Same two-step pattern as deposition. A null sub-setting is skipped rather than
               // treated as a miss that stops the search.
               if (_fieldSqueegees.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldSqueegees).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a separationProcess reference
            if (_fieldSeparationProcess != null)
            {//..."hello, separationProcess is a the part of my ES. Please check, whether it contains the OID somehow..."?
               // The order of these blocks only affects which branch finds a match first and how
               // much work is done. It never changes the result, unless an earlier check throws.
               if (_fieldSeparationProcess.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldSeparationProcess).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a cleaning reference
            if (_fieldCleaning != null)
            {//..."hello, cleaning is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldCleaning.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldCleaning).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a tooling reference
            if (_fieldTooling != null)
            {//..."hello, tooling is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldTooling.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldTooling).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a boardStop reference
            if (_fieldParameterSetBoardStop != null)
            {//..."hello, boardStop is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldParameterSetBoardStop.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldParameterSetBoardStop).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a pasteDispenser reference
            if (_fieldPasteDispenser != null)
            {//..."hello, pasteDispenser is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldPasteDispenser.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldPasteDispenser).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a pasteRecovery reference
            if (_fieldPasteRecovery != null)
            {//..."hello, pasteRecovery is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldPasteRecovery.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldPasteRecovery).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a squeegee reference
            if (_fieldSqueegee != null)
            {//..."hello, squeegee is a the part of my ES. Please check, whether it contains the OID somehow..."?
               // Squeegee is a separate field from squeegees above, and both are checked. Removing
               // either block would miss OIDs held only in that one.
               if (_fieldSqueegee.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldSqueegee).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a spc reference
            if (_fieldSPC != null)
            {//..."hello, spc is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldSPC.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldSPC).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a toolingParameters reference
            if (_fieldToolingParameters != null)
            {//..."hello, toolingParameters is a the part of my ES. Please check, whether it contains the OID somehow..."?
               // Tooling parameters are checked separately from tooling. They are distinct fields,
               // and one does not cover the other here.
               if (_fieldToolingParameters.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldToolingParameters).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a periodics reference
            if (_fieldPeriodics != null)
            {//..."hello, periodics is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldPeriodics.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldPeriodics).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a printPass reference
            if (_fieldPrintPass != null)
            {//..."hello, printPass is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldPrintPass.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldPrintPass).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a printerDataBlob reference
            if (_fieldPrinterDataBlob != null)
            {//..."hello, printerDataBlob is a the part of my ES. Please check, whether it contains the OID somehow..."?
               // Follows the same rule as every other sub-setting. A new sub-setting field needs
               // its own block like this one, or OIDs inside it will never be found.
               if (_fieldPrinterDataBlob.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldPrinterDataBlob).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a verificationList reference
            if (_fieldVerificationList != null)
            {//..."hello, verificationList is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldVerificationList.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldVerificationList).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a verificationItems reference
            if (_fieldVerificationItems != null)
            {//..."hello, verificationItems is a the part of my ES. Please check, whether it contains the OID somehow..."?
               // Verification items are checked separately from the verification list, so each
               // field's own hierarchy is searched.
               if (_fieldVerificationItems.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldVerificationItems).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a traceability reference
            if (_fieldTraceability != null)
            {//..."hello, traceability is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldTraceability.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldTraceability).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a smartPinPlacement reference
            if (_fieldSmartPinPlacement != null)
            {//..."hello, smartPinPlacement is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldSmartPinPlacement.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldSmartPinPlacement).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a pinVerification reference
            if (_fieldPinVerification != null)
            {//..."hello, pinVerification is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldPinVerification.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldPinVerification).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a interlocking reference
            if (_fieldInterlocking != null)
            {//..."hello, interlocking is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldInterlocking.OID_Long == nOid)
                  return true; //reference found!
               if (((InternalIObject)_fieldInterlocking).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a hawkeye reference
            if (_fieldHawkEye != null)
            {//..."hello, hawkEye is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldHawkEye.OID_Long == nOid)
                  return true; //reference found!
               // The field is named _fieldHawkEye while the comment above uses hawkeye. The field
               // name is the one that matters.
               if (((InternalIObject)_fieldHawkEye).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //the es itself is a barcodes reference
            if (_fieldBarcodes != null)
            {//..."hello, barcodes is a the part of my ES. Please check, whether it contains the OID somehow..."?
               if (_fieldBarcodes.OID_Long == nOid)
                  return true; //reference found!
               // This is the last sub-setting checked before falling through to the derived-class
               // hook.
               if (((InternalIObject)_fieldBarcodes).InternalIsReferencedInHierarchy(nOid))
                  return true; //reference found!
            }
            //no reference found.... now check the derived classes...
            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception ex)
         {
            // The log message names the method, so the failure can be traced even though the
            // exception continues upward.
            Logger.DoLog("PrinterProgramData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            // The exception is rethrown after logging, so this method never turns a failure into a
            // false result.
            throw;
         }
      }
      #endregion
   }
}
