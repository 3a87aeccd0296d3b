/*
 * Keeps a NozzleType's cached property fields in step with server update notifications and answers
 * object-tree queries for it. ProcessUpdateNotification walks each packet, casts its integer
 * property id to PropertyId and routes the new value into the matching field. Most fields go
 * through SetVersionAndUpdate together with the packet version, while the two ring colours are
 * assigned directly. Ids without a case go to OnCustomProcessUpdateNotification. Each lookup and
 * hierarchy method logs, forwards to its Internal* counterpart, logs and rethrows any exception,
 * and logs the outcome in a finally block; each int-OID overload widens to long and forwards.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using System.Diagnostics.CodeAnalysis;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Siplace.Resources.Core;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.FilterDescriptions;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

using SiplaceProxy = Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Extensibility;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Internal;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

using Cyretix.As.Oib.SiplacePro.Proxy.Extensibility.Platform.Notification;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Internal.ChildObjects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Internal.Utils;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// All supported nozzle types.
    /// </summary>
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject
    {
        #region Internal Overrides

        /// <summary>
        ///  Called when a property update notification is sent. Checks the notification property and version and updates the corresponding fields
        ///  and publishing needed notification. 
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are handled one after another in the order the notification lists them, so
            // one notification can update several properties. Each packet carries its own version
            // and value.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version is read once per packet and passed with the property id to
                // SetVersionAndUpdate, which receives the field by reference and decides how to
                // apply the version.
                int nVersion = packet.Version;

                // The stored integer is cast to PropertyId without a range check. An integer with
                // no matching case, even one that is not a defined enum member, falls through to
                // the default branch.
                switch ((PropertyId) packet.PropertyId_Int)
                {
                    case PropertyId.NozzleType_Sort:
                        // NewValue is an object, so the cast is an unboxing conversion. It only
                        // succeeds if the boxed value is a NozzleSort or its underlying integral
                        // type; any other type throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.NozzleType_Sort, nVersion, ref _fieldSort, (NozzleSort) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_TypeRingColor:
                        // The ring colours skip SetVersionAndUpdate. The value comes from
                        // ColorValue rather than NewValue, the packet version is ignored, and the
                        // field is simply overwritten, so nothing else SetVersionAndUpdate does
                        // happens for this property.
                        _fieldTypeRingColor = packet.ColorValue;
                        break;
                        
                    case PropertyId.NozzleType_SortRingColor:
                        // Same direct assignment as the type ring colour: ColorValue is copied
                        // into the field, and nVersion is not used.
                        _fieldSortRingColor = packet.ColorValue;
                        break;
                        
                    case PropertyId.NozzleType_Material:
                        SetVersionAndUpdate(PropertyId.NozzleType_Material, nVersion, ref _fieldMaterial, (NozzleMaterial) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_Concave:
                        // Unboxing to bool throws NullReferenceException if NewValue is null, and
                        // InvalidCastException if it holds anything other than a boxed bool.
                        SetVersionAndUpdate(PropertyId.NozzleType_Concave, nVersion, ref _fieldConcave, (bool) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_ConcaveDiameter:
                        // A boxed double is required exactly. For example, a boxed int 5 is not
                        // converted to 5.0; the unbox throws InvalidCastException instead.
                        SetVersionAndUpdate(PropertyId.NozzleType_ConcaveDiameter, nVersion, ref _fieldConcaveDiameter, (double) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_ConcaveWidth:
                        SetVersionAndUpdate(PropertyId.NozzleType_ConcaveWidth, nVersion, ref _fieldConcaveWidth, (double) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_FlatDiameter:
                        SetVersionAndUpdate(PropertyId.NozzleType_FlatDiameter, nVersion, ref _fieldFlatDiameter, (double) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_VacuumCrossSection:
                        SetVersionAndUpdate(PropertyId.NozzleType_VacuumCrossSection, nVersion, ref _fieldVacuumCrossSection, (double) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_MCNumber:
                        // The integer fields need a boxed int exactly; a boxed long or short
                        // throws rather than being widened or narrowed.
                        SetVersionAndUpdate(PropertyId.NozzleType_MCNumber, nVersion, ref _fieldMCNumber, (int) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_MaxVacOpen:
                        SetVersionAndUpdate(PropertyId.NozzleType_MaxVacOpen, nVersion, ref _fieldMaxVacOpen, (int) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_MinVacDiff:
                        SetVersionAndUpdate(PropertyId.NozzleType_MinVacDiff, nVersion, ref _fieldMinVacDiff, (int) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_CubicVac:
                        SetVersionAndUpdate(PropertyId.NozzleType_CubicVac, nVersion, ref _fieldCubicVac, (int) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_NonCubicVac:
                        SetVersionAndUpdate(PropertyId.NozzleType_NonCubicVac, nVersion, ref _fieldNonCubicVac, (int) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_VacTolLeaky:
                        SetVersionAndUpdate(PropertyId.NozzleType_VacTolLeaky, nVersion, ref _fieldVacTolLeaky, (int) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_VacTolDirty:
                        SetVersionAndUpdate(PropertyId.NozzleType_VacTolDirty, nVersion, ref _fieldVacTolDirty, (int) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_CrossSection:
                        // As with the other enum cases, the unbox accepts a boxed
                        // NozzleCrossSection or a boxed value of its underlying type.
                        SetVersionAndUpdate(PropertyId.NozzleType_CrossSection, nVersion, ref _fieldCrossSection, (NozzleCrossSection) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_Supports0201:
                        SetVersionAndUpdate(PropertyId.NozzleType_Supports0201, nVersion, ref _fieldSupports0201, (bool) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_BaseTypeID:
                        // The base type id is stored as ResourceIDs through the same versioned
                        // path as the other fields.
                        SetVersionAndUpdate(PropertyId.NozzleType_BaseTypeID, nVersion, ref _fieldBaseTypeID, (ResourceIDs) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_MaxDiameter:
                        SetVersionAndUpdate(PropertyId.NozzleType_MaxDiameter, nVersion, ref _fieldMaxDiameter, (double) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_RealHeight:
                        SetVersionAndUpdate(PropertyId.NozzleType_RealHeight, nVersion, ref _fieldRealHeight, (double) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_CanHandleSmallForces:
                        SetVersionAndUpdate(PropertyId.NozzleType_CanHandleSmallForces, nVersion, ref _fieldCanHandleSmallForces, (bool) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_IsLowForce:
                        SetVersionAndUpdate(PropertyId.NozzleType_IsLowForce, nVersion, ref _fieldIsLowForce, (bool) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_NozzleMeasureModeHeight:
                        // The height measure mode and the vacuum measure mode further down are
                        // separate fields of the same NozzleMeasureMode type, each keyed by its
                        // own property id.
                        SetVersionAndUpdate(PropertyId.NozzleType_NozzleMeasureModeHeight, nVersion, ref _fieldNozzleMeasureModeHeight, (NozzleMeasureMode) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_ForceContactlessPickup:
                        SetVersionAndUpdate(PropertyId.NozzleType_ForceContactlessPickup, nVersion, ref _fieldForceContactlessPickup, (bool) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_Supports01005:
                        SetVersionAndUpdate(PropertyId.NozzleType_Supports01005, nVersion, ref _fieldSupports01005, (bool) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_InterferingOutline:
                        // The outline value is cast straight from NewValue and handed to
                        // SetVersionAndUpdate with this packet's version, like the other versioned
                        // fields.
                        SetVersionAndUpdate(PropertyId.NozzleType_InterferingOutline, nVersion, ref _fieldInterferingOutline, (RotationSymetricOutline) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_Mass:
                        SetVersionAndUpdate(PropertyId.NozzleType_Mass, nVersion, ref _fieldMass, (double) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_ComponentAdhesionCoefficient:
                        SetVersionAndUpdate(PropertyId.NozzleType_ComponentAdhesionCoefficient, nVersion, ref _fieldComponentAdhesionCoefficient, (double) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_DpMomentOfInertia:
                        SetVersionAndUpdate(PropertyId.NozzleType_DpMomentOfInertia, nVersion, ref _fieldDpMomentOfInertia, (double) packet.NewValue);
                        break;

				case PropertyId.NozzleType_RotationSymetryAxisAngle:
                        // The angle is cast to RotationSymetryAxisAngle and stored through the
                        // versioned path; the property id and the field name use the same
                        // spelling.
                        SetVersionAndUpdate(PropertyId.NozzleType_RotationSymetryAxisAngle, nVersion, ref _fieldRotationSymetryAxisAngle, (RotationSymetryAxisAngle) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_IdScan:
                        SetVersionAndUpdate(PropertyId.NozzleType_IdScan, nVersion, ref _fieldIdScan, (bool) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_ScanId:
                        SetVersionAndUpdate(PropertyId.NozzleType_ScanId, nVersion, ref _fieldScanId, (int) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_Supports03015:
                        SetVersionAndUpdate(PropertyId.NozzleType_Supports03015, nVersion, ref _fieldSupports03015, (bool) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_HasAdvancedSettings:
                        SetVersionAndUpdate(PropertyId.NozzleType_HasAdvancedSettings, nVersion, ref _fieldHasAdvancedSettings, (bool) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_SoftTouch:
                        SetVersionAndUpdate(PropertyId.NozzleType_SoftTouch, nVersion, ref _fieldSoftTouch, (bool) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_AllowedMaximumForce:
                        SetVersionAndUpdate(PropertyId.NozzleType_AllowedMaximumForce, nVersion, ref _fieldAllowedMaximumForce, (double) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_NozzleContaminationScan:
                        // The contamination scan setting is cast to NozzleContaminationScan before
                        // the versioned update.
                        SetVersionAndUpdate(PropertyId.NozzleType_NozzleContaminationScan, nVersion, ref _fieldNozzleContaminationScan, (NozzleContaminationScan)packet.NewValue);
                        break;

                    case PropertyId.NozzleType_HighForceNozzleInterfaceClamping:
                        SetVersionAndUpdate(PropertyId.NozzleType_HighForceNozzleInterfaceClamping, nVersion, ref _fieldHighForceNozzleInterfaceClamping, (bool)packet.NewValue);
                        break;

                    case PropertyId.NozzleType_NozzleTipDIPF:
                        // NewValue must hold a NozzleTipDIPF for the cast to succeed.
                        SetVersionAndUpdate(PropertyId.NozzleType_NozzleTipDIPF, nVersion, ref _fieldNozzleTipDIPF, (NozzleTipDIPF)packet.NewValue);
                        break;

                     case PropertyId.NozzleType_VisionNozzleTipScanningRate:
                        SetVersionAndUpdate(PropertyId.NozzleType_VisionNozzleTipScanningRate, nVersion, ref _fieldVisionNozzleTipScanningRate, (int) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_NominalHeight:
                        SetVersionAndUpdate(PropertyId.NozzleType_NominalHeight, nVersion, ref _fieldNominalHeight, (double)packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_NozzleMeasureModeVacuum:
                        SetVersionAndUpdate(PropertyId.NozzleType_NozzleMeasureModeVacuum, nVersion, ref _fieldNozzleMeasureModeVacuum, (NozzleMeasureMode) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_RejectPossible:
                        SetVersionAndUpdate(PropertyId.NozzleType_RejectPossible, nVersion, ref _fieldRejectPossible, (bool) packet.NewValue);
                        break;

                    case PropertyId.NozzleType_AdvancedSettings:
                        // The advanced settings object is cast to AdvancedNozzleSettings and
                        // stored like any other field. It is separate from the HasAdvancedSettings
                        // flag, which arrives under its own property id.
                        SetVersionAndUpdate(PropertyId.NozzleType_AdvancedSettings, nVersion, ref _fieldAdvancedSettings, (AdvancedNozzleSettings) packet.NewValue);
                        break;
                        
                    case PropertyId.NozzleType_IsMechanicalGripper:
                        SetVersionAndUpdate(PropertyId.NozzleType_IsMechanicalGripper, nVersion, ref _fieldIsMechanicalGripper, (bool) packet.NewValue);
                        break;

					case PropertyId.NozzleType_VisionNozzleTipScanning:
                        SetVersionAndUpdate(PropertyId.NozzleType_VisionNozzleTipScanning, nVersion, ref _fieldVisionNozzleTipScanning, (bool) packet.NewValue);
                        break;

                    default:
                        // Property ids not listed above are handed to
                        // OnCustomProcessUpdateNotification rather than being ignored. Adding a
                        // new case here takes that id away from the custom handler.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        #endregion
                
      
        #region Public overrides


        /// <summary>
        /// Every int fits in a long, so widening loses nothing and both overloads give the same
        /// result for the same id. The Obsolete attribute only produces a warning at call sites.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Finds a specific object in this object tree.
        /// <para/>
        /// This method will first search in the current loaded object tree, 
        /// if the object is not found and the object is contained in a child container 
        /// the search will be extended to the container hierarchy and the object is loaded from the database.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>The object or null if the object was not found.</returns>
        public override IObject FindObject(long nOid)
        {
            // Starts as null because the finally block reads it. If InternalFindObject throws, it
            // stays null and the "did not find" message is logged before the exception propagates.
            IObject objFound = null;

            // Only the start message is guarded by IsDebugEnabled. The outcome messages in the
            // finally block are written without this check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})",nOid,ToString());
            }
                       
            try
            {
                // The search itself is done by InternalFindObject; this method only adds logging
                // and exception handling around it.
                objFound = InternalFindObject(nOid);                
            }
            catch (Exception exc)
            {
                // The exception is logged at Error level and rethrown with a bare throw, so the
                // caller still gets it with its original stack trace.
                Logger.DoLog("NozzleType.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The finally block runs on both the success and the exception path. Here a null
                // result means either not found or a failed search.
                if (objFound != null)
                {
                    // GetType().Name logs the runtime type of the found object, not the declared
                    // IObject type.
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

        	return objFound;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens to long and delegates to the non-obsolete deep search.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Finds a specific object in this object tree and all container children.
        /// <para/>
        /// This method will first search in the current loaded object tree, 
        /// if the object is not found and the object is contained in a child container 
        /// the search will be extended to the container hierarchy and the object is loaded from the database.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>The object or null if the object was not found.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Null until the deep search returns, so an exception also leads to the "did not find"
            // message in the finally block.
            IObject objFound = null;

            // Like FindObject, only the start message depends on the debug check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})",nOid,ToString());
            }
            
            try
            {
                // InternalFindObjectDeep does the work; unlike FindObject, the search also covers
                // all container children.
                objFound = InternalFindObjectDeep(nOid);                
            }
            catch (Exception exc)
            {
                // Logs at Error level and rethrows unchanged.
                Logger.DoLog("NozzleType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Logs the outcome on every exit, including when an exception is propagating.
                if (objFound != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }

        	return objFound;
        }

        /// <summary>
        /// Retrieves all child server object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only loaded server objects are added to the dictionary.</param>
        /// <param name="nHierarchyLevel">The current hierarchy level. 0 = I am the msot parent object.</param>
        /// <param name="dictServerObjects">The dictionary to which the objects will be added.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block. The finally block reads
            // dictServerObjects.Count, so a null argument must be rejected before that block can
            // run.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                // Logs both arguments and this object's ToString only when debug logging is
                // enabled.
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded, nHierarchyLevel,ToString());
            }
            
            try
            {
                // Results are added to the caller's dictionary, which maps each server object to
                // an int, rather than to a new one. The caller owns the dictionary and may pass
                // one that is already filled.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);                                
            }
            catch (Exception exc)
            {
                // Entries added before a failure stay in the caller's dictionary, because the
                // exception is rethrown without undoing them.
                Logger.DoLog("NozzleType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Count is the dictionary's total size, not the number added by this call. For
                // example, a dictionary holding 3 entries that gains 2 is logged as returning 5
                // objects.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Retrieves all child sub ojects of THIS transaction object.
        /// </summary>
        /// <param name="childObjects">Reference to a collection into which sub objects are added.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The argument is rejected before any work, so InternalGetChildSubObjects never
            // receives a null list.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // Sub objects are appended to the caller's list, and entries already in it stay in
                // place. This method has no start or result logging.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                // Only failures are logged here, at Error level, and the exception is rethrown
                // unchanged.
                Logger.DoLog("NozzleType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the id to long and delegates to the current server object lookup.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Finds a specific server object in the server object tree.
        /// <para/>
        /// This method will first search in the current loaded object tree, 
        /// if the object is not found and the object is contained in a child container 
        /// the search will be extended to the container hierarchy and the object is loaded from the database.
        /// </summary>
        /// <param name="nServerObjectId">Object ID</param>
        /// <returns>The object or null if the object was not found.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Null by default, so a thrown exception is logged as "did not find" in the finally
            // block.
            IObject objFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})",nServerObjectId,ToString());
            }
                       
            try
            {
                // InternalFindServerObject does the search of the server object tree, as opposed
                // to the object lookups in FindObject and FindObjectDeep.
                objFound = InternalFindServerObject(nServerObjectId);                
            }
            catch (Exception exc)
            {
                // The Error entry records the exception before it is rethrown to the caller.
                Logger.DoLog("NozzleType.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    // The outcome message includes the id searched for, the runtime type found and
                    // this object's ToString.
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

        	return objFound;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // A lossless widening to long, followed by a call to the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Checks the object hierarchy, if an
        /// object is referenced by one of the other objects.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>True if the object is referenced in the hierarchy.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Defaults to false, so if InternalIsReferencedInHierarchy throws, the finally block
            // logs "returning: False" even though no value is returned.
            bool bIsReferencedInHierarchy = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})",nOid,ToString());
            }
                        
            try
            {
                // The check itself is done by InternalIsReferencedInHierarchy; this method only
                // wraps it with logging and exception handling.
                bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);                
            }
            catch (Exception exc)
            {
                // The exception is logged at Error level, then rethrown unchanged.
                Logger.DoLog("NozzleType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Unlike the find methods, a single message covers both outcomes by logging the
                // boolean result.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, ToString());
            }

        	return bIsReferencedInHierarchy;
        }

		#endregion
	}
}
