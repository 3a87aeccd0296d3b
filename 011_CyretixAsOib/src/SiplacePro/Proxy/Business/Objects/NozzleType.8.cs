/*
 * Keeps a client-side NozzleType proxy in step with server updates and exposes its object lookups
 * with uniform logging. ProcessUpdateNotification walks each packet of a server update and maps
 * its integer property id to a cached field. It casts the boxed new value to that field's type and
 * hands it, with the packet version, to SetVersionAndUpdate; ids it does not match go to
 * OnCustomProcessUpdateNotification. The find, child-collection and reference-check overrides all
 * follow one pattern: an optional debug start log, a call to the matching Internal method, an
 * error log and rethrow on failure, and a result log in finally.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Base.Enums;
using Cyretix.As.Oib.SiplacePro.Base.Enums.Handling;
using Cyretix.As.Oib.SiplacePro.Base.Types;
using Cyretix.As.Oib.SiplacePro.Base.Types.Handling;
using Cyretix.As.Oib.SiplacePro.Contracts.DataContracts.Error;
using Cyretix.As.Oib.SiplacePro.Contracts.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Manager;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CollectionsGeneric;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Properties;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Tools;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Common.Tools;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Tools;
using Object = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a NozzleType. 
    /// </summary>
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject
    {
        /// <summary>
        /// Process update notification
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied one at a time in list order, so when two packets target the same
            // property the later one is processed last. An exception from any cast or update stops
            // the loop, and the remaining packets of this notification are not applied.
            foreach (var change in notificationUpdate.Packets)
            {  
                // The packet version is read once and passed along with every versioned field
                // update below.
                var version = change.Version;
                // PropertyId_Int is the integer form of the id, and casting it to PropertyId
                // selects the case. Any integer without a matching case goes to the default
                // branch.
                switch ((PropertyId) change.PropertyId_Int)
                {
					case PropertyId.NozzleType_Sort:
						// NewValue is boxed, so each case unboxes it to the field's exact type. A
						// packet whose value has another runtime type, or is null for a value-type
						// field, throws here instead of being skipped.
						SetVersionAndUpdate(PropertyId.NozzleType_Sort, version, ref _fieldSort, (NozzleSort) change.NewValue);
						break;
					case PropertyId.NozzleType_TypeRingColor:
						// The two ring colors are read from ColorValue instead of NewValue and are
						// assigned straight to their fields, without the version or the
						// SetVersionAndUpdate call that the other properties go through.
						_fieldTypeRingColor = change.ColorValue;
						break;
					case PropertyId.NozzleType_SortRingColor:
						_fieldSortRingColor = change.ColorValue;
						break;
					case PropertyId.NozzleType_Material:
						SetVersionAndUpdate(PropertyId.NozzleType_Material, version, ref _fieldMaterial, (NozzleMaterial) change.NewValue);
						break;
					case PropertyId.NozzleType_Concave:
						SetVersionAndUpdate(PropertyId.NozzleType_Concave, version, ref _fieldConcave, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_ConcaveDiameter:
						// Dimension and physical values unbox to double, so a boxed int or float
						// arriving for one of these ids fails the cast rather than being widened.
						SetVersionAndUpdate(PropertyId.NozzleType_ConcaveDiameter, version, ref _fieldConcaveDiameter, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_ConcaveWidth:
						SetVersionAndUpdate(PropertyId.NozzleType_ConcaveWidth, version, ref _fieldConcaveWidth, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_FlatDiameter:
						SetVersionAndUpdate(PropertyId.NozzleType_FlatDiameter, version, ref _fieldFlatDiameter, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_VacuumCrossSection:
						SetVersionAndUpdate(PropertyId.NozzleType_VacuumCrossSection, version, ref _fieldVacuumCrossSection, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_MCNumber:
						// The integer-valued settings unbox to int; a boxed long or double is not
						// converted and throws.
						SetVersionAndUpdate(PropertyId.NozzleType_MCNumber, version, ref _fieldMCNumber, (int) change.NewValue);
						break;
					case PropertyId.NozzleType_MaxVacOpen:
						SetVersionAndUpdate(PropertyId.NozzleType_MaxVacOpen, version, ref _fieldMaxVacOpen, (int) change.NewValue);
						break;
					case PropertyId.NozzleType_MinVacDiff:
						SetVersionAndUpdate(PropertyId.NozzleType_MinVacDiff, version, ref _fieldMinVacDiff, (int) change.NewValue);
						break;
					case PropertyId.NozzleType_CubicVac:
						SetVersionAndUpdate(PropertyId.NozzleType_CubicVac, version, ref _fieldCubicVac, (int) change.NewValue);
						break;
					case PropertyId.NozzleType_NonCubicVac:
						SetVersionAndUpdate(PropertyId.NozzleType_NonCubicVac, version, ref _fieldNonCubicVac, (int) change.NewValue);
						break;
					case PropertyId.NozzleType_VacTolLeaky:
						SetVersionAndUpdate(PropertyId.NozzleType_VacTolLeaky, version, ref _fieldVacTolLeaky, (int) change.NewValue);
						break;
					case PropertyId.NozzleType_VacTolDirty:
						SetVersionAndUpdate(PropertyId.NozzleType_VacTolDirty, version, ref _fieldVacTolDirty, (int) change.NewValue);
						break;
					case PropertyId.NozzleType_CrossSection:
						SetVersionAndUpdate(PropertyId.NozzleType_CrossSection, version, ref _fieldCrossSection, (NozzleCrossSection) change.NewValue);
						break;
					case PropertyId.NozzleType_Supports0201:
						SetVersionAndUpdate(PropertyId.NozzleType_Supports0201, version, ref _fieldSupports0201, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_BaseTypeID:
						SetVersionAndUpdate(PropertyId.NozzleType_BaseTypeID, version, ref _fieldBaseTypeID, (ResourceIDs) change.NewValue);
						break;
					case PropertyId.NozzleType_MaxDiameter:
						SetVersionAndUpdate(PropertyId.NozzleType_MaxDiameter, version, ref _fieldMaxDiameter, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_RealHeight:
						SetVersionAndUpdate(PropertyId.NozzleType_RealHeight, version, ref _fieldRealHeight, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_CanHandleSmallForces:
						SetVersionAndUpdate(PropertyId.NozzleType_CanHandleSmallForces, version, ref _fieldCanHandleSmallForces, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_IsLowForce:
						SetVersionAndUpdate(PropertyId.NozzleType_IsLowForce, version, ref _fieldIsLowForce, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_ForceContactlessPickup:
						SetVersionAndUpdate(PropertyId.NozzleType_ForceContactlessPickup, version, ref _fieldForceContactlessPickup, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_Supports01005:
						SetVersionAndUpdate(PropertyId.NozzleType_Supports01005, version, ref _fieldSupports01005, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_InterferingOutline:
						SetVersionAndUpdate(PropertyId.NozzleType_InterferingOutline, version, ref _fieldInterferingOutline, (RotationSymetricOutline) change.NewValue);
						break;
					case PropertyId.NozzleType_Mass:
						SetVersionAndUpdate(PropertyId.NozzleType_Mass, version, ref _fieldMass, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_ComponentAdhesionCoefficient:
						SetVersionAndUpdate(PropertyId.NozzleType_ComponentAdhesionCoefficient, version, ref _fieldComponentAdhesionCoefficient, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_DpMomentOfInertia:
						SetVersionAndUpdate(PropertyId.NozzleType_DpMomentOfInertia, version, ref _fieldDpMomentOfInertia, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_RotationSymetryAxisAngle:
						SetVersionAndUpdate(PropertyId.NozzleType_RotationSymetryAxisAngle, version, ref _fieldRotationSymetryAxisAngle, (RotationSymetryAxisAngle) change.NewValue);
						break;
					case PropertyId.NozzleType_IdScan:
						SetVersionAndUpdate(PropertyId.NozzleType_IdScan, version, ref _fieldIdScan, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_ScanId:
						SetVersionAndUpdate(PropertyId.NozzleType_ScanId, version, ref _fieldScanId, (int) change.NewValue);
						break;
					case PropertyId.NozzleType_Supports03015:
						SetVersionAndUpdate(PropertyId.NozzleType_Supports03015, version, ref _fieldSupports03015, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_HasAdvancedSettings:
						SetVersionAndUpdate(PropertyId.NozzleType_HasAdvancedSettings, version, ref _fieldHasAdvancedSettings, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_IsMechanicalGripper:
						SetVersionAndUpdate(PropertyId.NozzleType_IsMechanicalGripper, version, ref _fieldIsMechanicalGripper, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_SoftTouch:
						SetVersionAndUpdate(PropertyId.NozzleType_SoftTouch, version, ref _fieldSoftTouch, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_AllowedMaximumForce:
						SetVersionAndUpdate(PropertyId.NozzleType_AllowedMaximumForce, version, ref _fieldAllowedMaximumForce, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_NominalHeight:
						SetVersionAndUpdate(PropertyId.NozzleType_NominalHeight, version, ref _fieldNominalHeight, (double) change.NewValue);
						break;
					case PropertyId.NozzleType_NozzleMeasureModeVacuum:
						// Both measure-mode properties use the NozzleMeasureMode type but have
						// separate ids and separate fields.
						SetVersionAndUpdate(PropertyId.NozzleType_NozzleMeasureModeVacuum, version, ref _fieldNozzleMeasureModeVacuum, (NozzleMeasureMode) change.NewValue);
						break;
					case PropertyId.NozzleType_NozzleMeasureModeHeight:
						SetVersionAndUpdate(PropertyId.NozzleType_NozzleMeasureModeHeight, version, ref _fieldNozzleMeasureModeHeight, (NozzleMeasureMode) change.NewValue);
						break;
					case PropertyId.NozzleType_RejectPossible:
						SetVersionAndUpdate(PropertyId.NozzleType_RejectPossible, version, ref _fieldRejectPossible, (bool) change.NewValue);
						break;
					case PropertyId.NozzleType_AdvancedSettings:
						SetVersionAndUpdate(PropertyId.NozzleType_AdvancedSettings, version, ref _fieldAdvancedSettings, (AdvancedNozzleSettings) change.NewValue);
						break;
                    default:
                        // Any id not matched above is handed on as the whole packet, version
                        // included, to OnCustomProcessUpdateNotification; this switch does not
                        // otherwise report it.
                        OnCustomProcessUpdateNotification(change);
                        break;
                }
            }
        }


        /// <summary>
        /// Find object by ObjectId.
        /// </summary>
        public override Object FindObject(int nOid)
        {
            // Starting at null means the finally block reports "did not find" both when nothing
            // matches and when InternalFindObject throws.
            var matchObject = ((Object)null);
            // Only the start message is guarded by IsDebugEnabled; the outcome messages in finally
            // are passed to DoLog on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                //// START DOI_DATA_OBJECT_METHOD
                matchObject = InternalFindObject(nOid);
                //// END DOI_DATA_OBJECT_METHOD

            }
            catch (Exception exception)
            {
                // The error is logged under this type's name and then rethrown with a bare throw,
                // so callers get the original exception with its stack trace.
                Logger.DoLog(@"NozzleType.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (matchObject != null)
                {
                    // GetType().Name records the concrete runtime type of the match, which can be
                    // more specific than the IObject interface type that is returned.
                    Logger.DoLog(@"{2}.FindObject({0}) found object type: {1}", nOid, matchObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog(@"{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            // Returns whatever InternalFindObject produced, null included; this line is reached
            // only when no exception occurred.
            return matchObject;
        }

        /// <summary>
        /// Find object by ObjectId in a deep scan
        /// </summary>
        public override Object FindObjectDeep(int nOid)
        {
            // Follows the same log, delegate, rethrow and finally sequence as FindObject, with the
            // search itself done by InternalFindObjectDeep.
            var matchObject = ((Object)null);
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                //// START DOI_DATA_OBJECT_METHOD
                matchObject = InternalFindObjectDeep(nOid);
                //// END DOI_DATA_OBJECT_METHOD

            }
            catch (Exception exception)
            {
                // Logged under the FindObjectDeep name, so an error from the deep lookup can be
                // told apart from one raised by FindObject.
                Logger.DoLog(@"NozzleType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (matchObject != null)
                {
                    Logger.DoLog(@"{2}.FindObjectDeep({0}) found object type: {1}", nOid, matchObject.GetType().Name, ToString());
                }
                else
                {
                    // Reached both for a null result and after an exception, since matchObject is
                    // only assigned once the delegate returns.
                    Logger.DoLog(@"{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return matchObject;
        }

        /// <summary>
        /// Gets all child server objects by walking through children hierarchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true if only include already loaded data objects.</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">The found server objects.</param>
        /// <exception cref="System.ArgumentNullException">dictServerObjects</exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked first because the finally block reads dictServerObjects.Count; with a null
            // dictionary that read would raise a NullReferenceException in place of the original
            // error.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            // The dictionary is filled in place by InternalGetChildServerObjects, and the method
            // returns nothing, so the caller reads the results from the dictionary it passed in.
            try
            {
                //// START DOI_DATA_OBJECT_METHOD
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                //// END DOI_DATA_OBJECT_METHOD

            }
            catch (Exception exception)
            {
                Logger.DoLog(@"NozzleType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The count is the dictionary's total size after the call, so it includes any
                // entries the caller added beforehand, and it is logged even when the walk threw.
                Logger.DoLog(@"{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Gets all child sub objects by walking through children hierarchy.
        /// </summary>
        /// <param name="childObjects">The found child objects.</param>
        /// <exception cref="System.ArgumentNullException">childObjects</exception>
        public override void GetChildSubObjects(List<Object> childObjects)
        {
			// Uses the same null guard as GetChildServerObjects, but this wrapper writes no start
			// or result log, only the error log on failure.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                // childObjects is filled in place by InternalGetChildSubObjects; nothing is
                // returned.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog(@"NozzleType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                // Rethrown unchanged after logging, so the caller's list may already hold objects
                // added before the failure.
                throw;
            }
        }

        /// <summary>
        /// USE WITH CARE! Find object by server ObjectId.
        /// </summary>
        public override Object FindServerObject(int nServerObjectId)
        {
            // Looks up by the server-side object id rather than the ObjectId that FindObject
            // takes; the logging and rethrow pattern is otherwise the same.
            Object matchObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                //// START DOI_DATA_OBJECT_METHOD
                matchObject = InternalFindServerObject(nServerObjectId);
                //// END DOI_DATA_OBJECT_METHOD

            }
            catch (Exception exception)
            {
                // As in the other wrappers, the exception is logged at error level and then
                // rethrown with its original stack trace.
                Logger.DoLog(@"NozzleType.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (matchObject != null)
                {
                    Logger.DoLog(@"{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, matchObject.GetType().Name, ToString());
                }
                else
                {
                    // Reached both when InternalFindServerObject returns null and when it throws,
                    // because matchObject keeps its initial null until the call completes.
                    Logger.DoLog(@"{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return matchObject;
        }

        /// <summary>
        /// Check if object is referenced in hierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // false is the value kept when the delegate throws, so the finally log then reports
            // false even though the method ends with an exception.
            var isReferencedInHierarchy = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                //// START DOI_DATA_OBJECT_METHOD
                isReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
                //// END DOI_DATA_OBJECT_METHOD

            }
            catch (Exception exception)
            {
                Logger.DoLog(@"NozzleType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // Logged on every call with the result value and this object's ToString output,
                // independent of the debug flag used for the start message.
                Logger.DoLog(@"{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchy, ToString());
            }
            // Returns exactly what InternalIsReferencedInHierarchy reported for nOid; no other
            // check is applied here.
            return isReferencedInHierarchy;
        }
    }

}
