/*
 * Applies server notifications to a PrinterProgramData and exposes its object-lookup and
 * child-enumeration entry points. ProcessCreateNotification, ProcessDeleteSubObjectNotification
 * and ProcessUpdateNotification each map an incoming association or property id to the matching
 * backing field. Single-object associations are assigned, cleared or version-updated in place,
 * while the three collection associations (squeegees, verification items, barcodes) are handed to
 * their own collection objects. Any id not matched here goes to an OnCustom… hook. The public
 * FindObject, FindObjectDeep, GetChildServerObjects and GetChildSubObjects methods wrap Internal…
 * counterparts with argument checks and logging, and rethrow any exception after logging it at
 * Error level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class PrinterProgramData : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Routes a create notification to the field that owns its association. Casting AID_Int to
        /// AssociationId does not check the value, so an id with no case here reaches the default
        /// branch rather than throwing.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                // Collection-valued associations do not replace a field; the collection object
                // applies the create to its own contents.
                case AssociationId.PrinterProgramData_m_spSqueegees:
                    _fieldSqueegees.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PrinterProgramData_m_spCleaning:
                    // A single-object field is filled only when it is empty: null, or holding an
                    // object whose OID_Long is 0. For example, a field holding an object with OID
                    // 42 is kept as it is when a second create arrives, while a field holding an
                    // object with OID 0 is replaced by the instance the helper returns. Every
                    // single-object case below follows this same rule.
                    if ((_fieldCleaning == null) || (_fieldCleaning.OID_Long == 0))
                    _fieldCleaning = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterCleaning>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spParameterSetBoardStop:
                    if ((_fieldParameterSetBoardStop == null) || (_fieldParameterSetBoardStop.OID_Long == 0))
                    _fieldParameterSetBoardStop = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetBoardStop>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spPasteDispenser:
                    if ((_fieldPasteDispenser == null) || (_fieldPasteDispenser.OID_Long == 0))
                    _fieldPasteDispenser = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetPasteDispenser>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spPasteRecovery:
                    if ((_fieldPasteRecovery == null) || (_fieldPasteRecovery.OID_Long == 0))
                    _fieldPasteRecovery = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetPasteRecovery>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spSqueegee:
                    if ((_fieldSqueegee == null) || (_fieldSqueegee.OID_Long == 0))
                    _fieldSqueegee = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetSqueegee>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spSPC:
                    if ((_fieldSPC == null) || (_fieldSPC.OID_Long == 0))
                    _fieldSPC = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetSPC>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spToolingParameters:
                    if ((_fieldToolingParameters == null) || (_fieldToolingParameters.OID_Long == 0))
                    _fieldToolingParameters = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetPrinterTooling>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spPeriodics:
                    if ((_fieldPeriodics == null) || (_fieldPeriodics.OID_Long == 0))
                    _fieldPeriodics = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetPeriodics>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spPrintPass:
                    if ((_fieldPrintPass == null) || (_fieldPrintPass.OID_Long == 0))
                    _fieldPrintPass = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrintPass>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spPrinterDataBlob:
                    // The data blob association follows the same null-or-zero-OID rule, but the
                    // field holds a StreamWrapper rather than a parameter-set type.
                    if ((_fieldPrinterDataBlob == null) || (_fieldPrinterDataBlob.OID_Long == 0))
                    _fieldPrinterDataBlob = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spVerificationItems:
                    // Verification items are a collection and, like squeegees, apply the create
                    // themselves.
                    _fieldVerificationItems.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PrinterProgramData_m_spTraceability:
                    if ((_fieldTraceability == null) || (_fieldTraceability.OID_Long == 0))
                    _fieldTraceability = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetTraceability>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spSmartPinPlacement:
                    if ((_fieldSmartPinPlacement == null) || (_fieldSmartPinPlacement.OID_Long == 0))
                    _fieldSmartPinPlacement = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetSmartPinPlacement>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spPinVerification:
                    if ((_fieldPinVerification == null) || (_fieldPinVerification.OID_Long == 0))
                    _fieldPinVerification = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetPinVerification>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spInterlocking:
                    if ((_fieldInterlocking == null) || (_fieldInterlocking.OID_Long == 0))
                    _fieldInterlocking = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetInterlocking>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spHawkEye:
                    if ((_fieldHawkEye == null) || (_fieldHawkEye.OID_Long == 0))
                    _fieldHawkEye = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ParameterSetHawkEye>(SessionInstance, notificationCreate, this);
                    break;
                case AssociationId.PrinterProgramData_m_spBarcodes:
                    // Barcodes are the third collection association and also delegate to their own
                    // collection.
                    _fieldBarcodes.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    // Association ids not listed above are left to the custom hook, so this switch
                    // itself never rejects an id.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Finds which child the deleted OID belongs to and detaches it. Checks run in a fixed
        /// order and stop at the first match, which returns true. If nothing matches, the custom
        /// hook's result is returned, so false means no owner was found here. A match is made on
        /// OID_Long equality alone.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Each collection reports through its return value whether it held the OID; true ends
            // the search before any single-object field is checked.
            if (_fieldSqueegees.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            // The null test comes first so that an empty field is skipped without dereferencing
            // it.
            if ((_fieldCleaning != null) && (_fieldCleaning.OID_Long == nDeleteSubObjectOid))
            {
                // ServerParentNamed may be null; in that case there is no parent to detach from,
                // and the field is still cleared below.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldCleaning);
                }
                // After the field is cleared, a later create notification for this association
                // passes the null check in ProcessCreateNotification and fills the field again.
                _fieldCleaning = null;

                // Returning here means a second field with the same OID, if one existed, is not
                // checked or cleared.
                return true;
            }
            if ((_fieldParameterSetBoardStop != null) && (_fieldParameterSetBoardStop.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldParameterSetBoardStop);
                }
                _fieldParameterSetBoardStop = null;

                return true;
            }
            if ((_fieldPasteDispenser != null) && (_fieldPasteDispenser.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPasteDispenser);
                }
                _fieldPasteDispenser = null;

                return true;
            }
            if ((_fieldPasteRecovery != null) && (_fieldPasteRecovery.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPasteRecovery);
                }
                _fieldPasteRecovery = null;

                return true;
            }
            if ((_fieldSqueegee != null) && (_fieldSqueegee.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldSqueegee);
                }
                _fieldSqueegee = null;

                return true;
            }
            if ((_fieldSPC != null) && (_fieldSPC.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldSPC);
                }
                _fieldSPC = null;

                return true;
            }
            if ((_fieldToolingParameters != null) && (_fieldToolingParameters.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldToolingParameters);
                }
                _fieldToolingParameters = null;

                return true;
            }
            if ((_fieldPeriodics != null) && (_fieldPeriodics.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPeriodics);
                }
                _fieldPeriodics = null;

                return true;
            }
            if ((_fieldPrintPass != null) && (_fieldPrintPass.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPrintPass);
                }
                _fieldPrintPass = null;

                return true;
            }
            // The blob field is detached and cleared in the same way as the parameter-set fields.
            if ((_fieldPrinterDataBlob != null) && (_fieldPrinterDataBlob.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPrinterDataBlob);
                }
                _fieldPrinterDataBlob = null;

                return true;
            }
            // Verification items are checked between the single-object fields, so their place in
            // this chain follows the order of the fields.
            if (_fieldVerificationItems.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if ((_fieldTraceability != null) && (_fieldTraceability.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldTraceability);
                }
                _fieldTraceability = null;

                return true;
            }
            if ((_fieldSmartPinPlacement != null) && (_fieldSmartPinPlacement.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldSmartPinPlacement);
                }
                _fieldSmartPinPlacement = null;

                return true;
            }
            if ((_fieldPinVerification != null) && (_fieldPinVerification.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPinVerification);
                }
                _fieldPinVerification = null;

                return true;
            }
            if ((_fieldInterlocking != null) && (_fieldInterlocking.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldInterlocking);
                }
                _fieldInterlocking = null;

                return true;
            }
            if ((_fieldHawkEye != null) && (_fieldHawkEye.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldHawkEye);
                }
                _fieldHawkEye = null;

                return true;
            }
            // Barcodes is the last collection checked before the custom hook.
            if (_fieldBarcodes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            // Reached only when no built-in field or collection holds the OID.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet of an update in the order the packets arrive. A later packet for the
        /// same property is applied after an earlier one, and each packet carries its own version.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version is read per packet and handed to the setter together with the
                // property id and the new value.
                int version = packet.Version;
                // As with associations, the int property id is cast without validation, and
                // unknown ids fall through to the default branch.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.PrinterProgramData_ProductName:
                        // NewValue is an object, and each case casts it to the field's type. A
                        // cast to a reference type passes null through, but a value of the wrong
                        // type throws InvalidCastException and stops the loop before the remaining
                        // packets are applied.
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_ProductName, version, ref _fieldProductName, (string)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_ProductId:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_ProductId, version, ref _fieldProductId, (string)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_DepositionRef:
                        // Reference properties carry a long id. Unboxing a null NewValue to long
                        // throws. The setter receives the object field by ref and the current id
                        // field by value along with the new id.
                        SetVersionAndUpdateReference(PropertyId.PrinterProgramData_DepositionRef, version, ref _fieldDeposition, _fieldDepositionId, (long)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_SeparationProcessRef:
                        SetVersionAndUpdateReference(PropertyId.PrinterProgramData_SeparationProcessRef, version, ref _fieldSeparationProcess, _fieldSeparationProcessId, (long)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_Cleaning:
                        // Cleaning can also arrive as a whole object in an update, in addition to
                        // being set by create and delete notifications on its association.
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_Cleaning, version, ref _fieldCleaning, (PrinterCleaning)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_ToolingRef:
                        SetVersionAndUpdateReference(PropertyId.PrinterProgramData_ToolingRef, version, ref _fieldTooling, _fieldToolingId, (long)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_ParameterSetBoardStop:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_ParameterSetBoardStop, version, ref _fieldParameterSetBoardStop, (ParameterSetBoardStop)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_PasteDispenser:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_PasteDispenser, version, ref _fieldPasteDispenser, (ParameterSetPasteDispenser)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_PasteRecovery:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_PasteRecovery, version, ref _fieldPasteRecovery, (ParameterSetPasteRecovery)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_Squeegee:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_Squeegee, version, ref _fieldSqueegee, (ParameterSetSqueegee)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_SPC:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_SPC, version, ref _fieldSPC, (ParameterSetSPC)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_ToolingParameters:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_ToolingParameters, version, ref _fieldToolingParameters, (ParameterSetPrinterTooling)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_Periodics:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_Periodics, version, ref _fieldPeriodics, (ParameterSetPeriodics)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_PrintPass:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_PrintPass, version, ref _fieldPrintPass, (PrintPass)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_LastPrinterDataBlobUpdateInDoraVersion:
                        // This value is a plain string property and is updated like the product
                        // name and id.
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_LastPrinterDataBlobUpdateInDoraVersion, version, ref _fieldLastPrinterDataBlobUpdateInDoraVersion, (string)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_PrinterDataBlob:
                        // The blob object is replaced through the same versioned setter as the
                        // parameter sets.
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_PrinterDataBlob, version, ref _fieldPrinterDataBlob, (StreamWrapper)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_VerificationListRef:
                        // The verification list reference goes through the reference setter, like
                        // deposition, separation process and tooling.
                        SetVersionAndUpdateReference(PropertyId.PrinterProgramData_VerificationListRef, version, ref _fieldVerificationList, _fieldVerificationListId, (long)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_Traceability:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_Traceability, version, ref _fieldTraceability, (ParameterSetTraceability)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_SmartPinPlacement:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_SmartPinPlacement, version, ref _fieldSmartPinPlacement, (ParameterSetSmartPinPlacement)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_PinVerification:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_PinVerification, version, ref _fieldPinVerification, (ParameterSetPinVerification)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_Interlocking:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_Interlocking, version, ref _fieldInterlocking, (ParameterSetInterlocking)packet.NewValue);
                        break;
                    case PropertyId.PrinterProgramData_HawkEye:
                        SetVersionAndUpdate(PropertyId.PrinterProgramData_HawkEye, version, ref _fieldHawkEye, (ParameterSetHawkEye)packet.NewValue); 
                        break;
                    default:
                        // Property ids not matched here go to the custom hook one packet at a
                        // time, so later packets are still processed.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #region IFactory Members

        /// <summary>
        /// Kept for callers that still pass an int OID. Widening int to long is lossless, so the
        /// result matches a call to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Looks up an object by OID through InternalFindObject and logs the outcome. The start
        /// message is written only when debug logging is enabled, but the outcome message in
        /// finally is always passed to the logger.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // Starts as null so that the finally block can tell whether a result was produced.
            IObject result = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting PrinterProgramData[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                // If InternalFindObject throws, result stays null, so finally logs "did not find
                // Object" right after the error entry.
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterProgramData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the real failure point.
                throw;
            }
            finally
            {
                // Runs on both the normal and the exception path; GetType is called only when
                // result is non-null.
                if (result != null)
                    Logger.DoLog("PrinterProgramData[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                else
                    Logger.DoLog("PrinterProgramData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return result;
        }

        /// <summary>
        /// Int overload kept for older callers; it widens the OID and forwards to the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging pattern as FindObject, but it delegates to InternalFindObjectDeep inside a
        /// Log4NetRuntimeContextScope. The using block disposes that scope when the method leaves,
        /// including when the rethrow exits it.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject result = null;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterProgramData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                try
                {
                    // As in FindObject, an exception here leaves result null, and finally reports
                    // the object as not found.
                    result = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterProgramData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (result != null)
                        Logger.DoLog("PrinterProgramData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                    else
                        Logger.DoLog("PrinterProgramData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }

                return result;
            }
        }

        /// <summary>
        /// Collects child server objects into a dictionary the caller supplies, mapping each object
        /// to an int. The two flags are passed unchanged to InternalGetChildServerObjects. The call
        /// runs inside a named log context scope.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // This check must come before the try block: the finally below reads
                // dictServerObjects.Count, and a null dictionary would throw there instead.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterProgramData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                try
                {
                    // Adds to the caller's dictionary without clearing it first, so any entries it
                    // already held remain.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterProgramData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The count logged is the dictionary's total size, including entries that were
                    // present before the call. It is also logged when
                    // InternalGetChildServerObjects throws.
                    Logger.DoLog("PrinterProgramData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Fills the caller's list through InternalGetChildSubObjects. Unlike the methods above, it
        /// opens no log context scope and writes no start or finish message; it logs only on error,
        /// then rethrows.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected up front with ArgumentNullException, which is thrown before
            // the try block and so is not logged.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterProgramData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Int overload for server-object lookup; it widens the id to long and forwards to the long
        /// overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        #endregion
    }
}
