/*
 * Keeps a client-side CadWizardFormat proxy in step with server notifications and provides
 * navigation over its sub-objects and child server objects. ProcessDeleteSubObjectNotification
 * offers a deleted OID to four sub-object fields in a fixed order and then to a custom hook.
 * ProcessUpdateNotification routes each update packet by property id into its backing field
 * through SetVersionAndUpdate, and passes unknown ids to another custom hook. The public find,
 * child-listing and hierarchy methods are thin wrappers: each forwards to an Internal counterpart,
 * logs the result, and logs any exception before rethrowing it unchanged. Each int overload widens
 * the OID to long and calls the long overload.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Cyretix.Axi.SiplaceData.Protocol;
using Siemens.AP.Support.WCF.Runtime.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Utilities.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Meta;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Communication;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utility;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Represents the CadWizardFormat object
    /// </summary>	
    public sealed partial class CadWizardFormat : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback
    { 
        #region processDeleteSubObjectNotification
        /// <summary>
        /// Returns true as soon as one field reports that it handled the OID, so the order of the
        /// checks matters. For example, an OID held by _fieldIllegalChars makes the Comments and
        /// ExternalLinks checks return false and the IllegalChars check return true. The method
        /// then returns true, and neither _fieldSystemIllegalChars nor the custom hook is
        /// consulted.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
			#region Custom code handling
			#endregion
			
			#region Generated code handling
			// Each field decides for itself whether the OID belongs to it. A false result only
			// means "not mine" and moves the search on to the next field.
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldIllegalChars.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldSystemIllegalChars.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			#endregion
        	// Reached only when none of the four fields claimed the OID. The hook's answer becomes
        	// the method's result, so false here means that no part of this object handled the
        	// deletion.
        	return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region Property Update Processing
        /// <summary>
        /// Applies each packet of the notification in list order, one property per packet. The
        /// packet's version is passed along with the new value, so whether a value is accepted is
        /// decided by SetVersionAndUpdate and not here. If two packets name the same property, they
        /// reach that helper one after the other in packet order.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The same converted version is used for whichever property the packet names
                // below.
                int version = (int)(packet.Version);
                // The raw integer id is cast to PropertyId. An id with no matching case below
                // still casts without error and falls through to the default branch.
                switch ((PropertyId)(packet.PropertyId_Int))
                {					
            case PropertyId.CadWizardFormat_BottomOffsetX:
                // Each case casts NewValue to the type of its backing field. If a packet carries a
                // value that cannot be cast that way, the cast throws, and the packets after it in
                // this notification are not applied.
                SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_BottomOffsetX, version, ref _fieldBottomOffsetX, (double)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_BottomOffsetY:
                SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_BottomOffsetY, version, ref _fieldBottomOffsetY, (double)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_UnitType:
                // UnitType, like the other position and orientation settings here, is stored as a
                // plain int with no range check in this method.
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_UnitType, version, ref _fieldUnitType, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_UnitMultiplier:
                SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_UnitMultiplier, version, ref _fieldUnitMultiplier, (double)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_CreateComponent:
                SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_CreateComponent, version, ref _fieldCreateComponent, (bool)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_CreatePackageForm:
                SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_CreatePackageForm, version, ref _fieldCreatePackageForm, (bool)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_LegalChars:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_LegalChars, version, ref _fieldLegalChars, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_CommentLine:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_CommentLine, version, ref _fieldCommentLine, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_Radix:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Radix, version, ref _fieldRadix, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_RefDesPos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_RefDesPos, version, ref _fieldRefDesPos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_ComponentPos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_ComponentPos, version, ref _fieldComponentPos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_PackageFormPos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_PackageFormPos, version, ref _fieldPackageFormPos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_XPosition:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_XPosition, version, ref _fieldXPosition, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_YPosition:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_YPosition, version, ref _fieldYPosition, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_AnglePosition:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_AnglePosition, version, ref _fieldAnglePosition, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_SidePos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_SidePos, version, ref _fieldSidePos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_CommentPos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_CommentPos, version, ref _fieldCommentPos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_TopName:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_TopName, version, ref _fieldTopName, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_BottomName:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_BottomName, version, ref _fieldBottomName, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_TopRotateDirection:
                // Rotation directions are cast to the RotationDirection enum. Any integer value
                // casts to an enum, so the cast does not check that the value names a defined
                // member.
                SetVersionAndUpdate<RotationDirection>(PropertyId.CadWizardFormat_TopRotateDirection, version, ref _fieldTopRotateDirection, (RotationDirection)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_BottomRotateDirection:
                SetVersionAndUpdate<RotationDirection>(PropertyId.CadWizardFormat_BottomRotateDirection, version, ref _fieldBottomRotateDirection, (RotationDirection)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_TopAngleOffset:
                SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_TopAngleOffset, version, ref _fieldTopAngleOffset, (double)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_BottomAngleOffset:
                SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_BottomAngleOffset, version, ref _fieldBottomAngleOffset, (double)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_TopSideOrient:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_TopSideOrient, version, ref _fieldTopSideOrient, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_BottomSideOrient:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_BottomSideOrient, version, ref _fieldBottomSideOrient, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_TCDAO:
                SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_TCDAO, version, ref _fieldTCDAO, (bool)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_FieldDelimiter:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_FieldDelimiter, version, ref _fieldFieldDelimiter, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_ComponentFolder:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentFolder, version, ref _fieldComponentFolder, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_PackageFormFolder:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_PackageFormFolder, version, ref _fieldPackageFormFolder, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_ComponentReadFolder:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentReadFolder, version, ref _fieldComponentReadFolder, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_ComponentShapeReadFolder:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentShapeReadFolder, version, ref _fieldComponentShapeReadFolder, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_CADShape:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_CADShape, version, ref _fieldCADShape, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_CADDescription:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_CADDescription, version, ref _fieldCADDescription, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_ComponentDescription:
                SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentDescription, version, ref _fieldComponentDescription, (string)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_CADShapePos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_CADShapePos, version, ref _fieldCADShapePos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_CADDescriptionPos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_CADDescriptionPos, version, ref _fieldCADDescriptionPos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_ComponentDescriptionPos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_ComponentDescriptionPos, version, ref _fieldComponentDescriptionPos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_LevelPos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_LevelPos, version, ref _fieldLevelPos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_OmitPos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_OmitPos, version, ref _fieldOmitPos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_ExlusivePos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_ExlusivePos, version, ref _fieldExlusivePos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_Barcode1Pos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode1Pos, version, ref _fieldBarcode1Pos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_Barcode2Pos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode2Pos, version, ref _fieldBarcode2Pos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_Barcode3Pos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode3Pos, version, ref _fieldBarcode3Pos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_Barcode4Pos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode4Pos, version, ref _fieldBarcode4Pos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_Barcode5Pos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode5Pos, version, ref _fieldBarcode5Pos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_Barcode6Pos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode6Pos, version, ref _fieldBarcode6Pos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_TransparentPos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_TransparentPos, version, ref _fieldTransparentPos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_MappingDataPos:
                SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_MappingDataPos, version, ref _fieldMappingDataPos, (int)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_MappingRulesRef:
                // The only reference-typed property in this switch takes a different path. The
                // packet value is read as a long object id rather than as the object itself, and
                // it is handed to SetVersionAndUpdateReference together with both the object field
                // and the stored id field.
                SetVersionAndUpdateReference<CadImportMappingRule>(PropertyId.CadWizardFormat_MappingRulesRef, version, ref _fieldMappingRules, _fieldMappingRulesId, (long)packet.NewValue);
                break;
            case PropertyId.CadWizardFormat_TopOffsetX:
                SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_TopOffsetX, version, ref _fieldTopOffsetX, (double)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_TopOffsetY:
                SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_TopOffsetY, version, ref _fieldTopOffsetY, (double)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_MatchComponentsRecursively:
                SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_MatchComponentsRecursively, version, ref _fieldMatchComponentsRecursively, (bool)(packet.NewValue));
                break;
            case PropertyId.CadWizardFormat_MatchComponentShapesRecursively:
                SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_MatchComponentShapesRecursively, version, ref _fieldMatchComponentShapesRecursively, (bool)(packet.NewValue));
                break;
			// Property ids not listed above, including ids with no named PropertyId member, are
			// not dropped. They are passed as whole packets to the custom hook.
			default:
			OnCustomProcessUpdateNotification(packet);
			break;
            }
        }
        }
        #endregion
        #region FindObject
        
        /// <summary>
        /// Finds a sub object using the OID specified.
        /// Use heavily for object navigation.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>If found, this will return the object; if not found, this function will return null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so this overload behaves exactly like the long
            // version for every int OID.
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Finds a sub object using the OID specified.
        /// Use heavily for object navigation.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>If found, this will return the object; if not found, this function will return null.</returns>
        public override IObject FindObject(long nOid)
        {
            // Starts as null so that the finally block sees null if InternalFindObject throws.
            IObject retVal = null;
			// Only the start message is gated by the debug check. The result messages in the
			// finally block below are written without that check.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
            
            try
            {
                // The actual search is done by InternalFindObject. This method only adds logging
                // around it.
                retVal = InternalFindObject(nOid);
            }
            catch(Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);								
                // The bare throw rethrows the same exception with its original stack trace after
                // it has been logged.
                throw;
            }
            finally
            {
				// Finally runs on the exception path as well. A failed search therefore logs both
				// the error above and "did not find Object", because retVal is still null.
				if (retVal != null)
				{
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
				}
				else
				{
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
            }
            
			return retVal;
        }
        #endregion
        #region FindObjectDeep
        
        /// <summary>
        /// Finds a sub object using the OID specified running a deep search accross the whole object hierarchy.
        /// Using this method is heavy.
        /// Use it to understand dependency hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>If found, this will return the object; if not found, this function will return null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Lossless widening to long. The deep search is done entirely by the long overload.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Finds a sub object using the OID specified running a deep search accross the whole object hierarchy.
        /// Using this method is heavy.
        /// Use it to understand dependency hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>If found, this will return the object; if not found, this function will return null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Opens a logging context scope named after this operation. The using statement
            // disposes it on every exit, including the return inside the block and a rethrown
            // exception.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                // Null until InternalFindObjectDeep returns, so an exception leaves it null for
                // the finally block.
                IObject retVal = null;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }
            
                try
                {
                    // The recursive search over the hierarchy is done by InternalFindObjectDeep.
                    // This wrapper adds only the scope and the logging.
                    retVal = InternalFindObjectDeep(nOid);
                }
                catch(Exception exc)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);								
                    // The exception is logged at error level and then rethrown unchanged. Callers
                    // still see the original failure.
                    throw;
                }
                finally
                {
				    // As in FindObject, this runs after an exception too. In that case it logs
				    // "did not find Object" after the error message.
				    if (retVal != null)
				    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
				    }
				    else
				    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				    }
                }
            
			    // Returning inside the using block still disposes the scope before control leaves
			    // the method.
			    return retVal;
            }
        }
        #endregion
        #region GetChildServerObjects
        /// <summary>
        /// Adds child server objects to a dictionary supplied by the caller instead of returning a
        /// new collection. The two flags are passed unchanged to InternalGetChildServerObjects,
        /// which decides what is collected.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The check must come before the try block, because the finally block reads
                // dictServerObjects.Count. Without it, a null argument would cause a
                // NullReferenceException inside finally instead of this ArgumentNullException.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                }
			    try
                {
				    // InternalGetChildServerObjects writes into the dictionary passed in. Entries
				    // the caller already had stay in it.
				    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch(Exception exc)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);								
                    // Any entries added before the failure remain in the caller's dictionary when
                    // the exception propagates.
                    throw;
                }
			    finally
			    {
				    // Count is the dictionary's total size, not the number added by this call. For
				    // example, a dictionary that held 3 entries, after the internal call adds 2,
				    // is logged as "returning 5 objects".
				    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			    }
            }
        }
        #endregion
        #region GetChildSubObjects
        /// <summary>
        /// Fills the caller's list with sub-objects. Unlike the other wrappers in this class, it
        /// opens no logging scope and writes no start or result messages, only an error message on
        /// failure.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before any work is done, so the internal method never
            // receives null.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            
            try
            {
                // Items are appended to the caller's list by InternalGetChildSubObjects. The list
                // is not cleared first here.
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);								
                // Items appended before a failure stay in the caller's list when the exception is
                // rethrown.
                throw;
            }
        }
        #endregion
        #region FindServerObject
        
        /// <summary>
        /// Finds a server object using the OID specified.
        /// Use heavily for object navigation.
        /// </summary>
        /// <param name="nServerObjectId">OID of the server object to find.</param>
        /// <returns>If found, this will return the server object; if not found, this function will return null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Lossless widening to long. Behaviour is identical to the long overload.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Finds a server object using the OID specified.
        /// Use heavily for object navigation.
        /// </summary>
        /// <param name="nServerObjectId">OID of the server object to find.</param>
        /// <returns>If found, this will return the server object; if not found, this function will return null.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Null by default, so the finally block reports "did not find Object" both for a real
            // miss and after an exception.
            IObject retVal = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
            
            try
            {
                // The lookup itself is done by InternalFindServerObject. This method only wraps it
                // with logging.
                retVal = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);								
                // Rethrown unchanged after logging, so the caller still handles the original
                // exception.
                throw;
            }
            finally
            {
				// Runs whether or not the lookup threw, and logs the type name of the server
				// object found, or the miss.
				if (retVal != null)
				{
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, ToString());
				}
				else
				{
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
            }
            
			return retVal;
        }
        #endregion
        #region IsReferencedInHierarchy
        
        /// <summary>
        /// Compares the OID specified to all children server objects recursively endding up with a boolean value being true if a match is found.
        /// Use only for drag-and-drop operations and other update heavy operations to make sure destination hierarchy is not a sub-hierarchy of the source.
        /// </summary>
        /// <param name="nOid">OID to compare against.</param>
        /// <returns>If match is found, this function returns true, otherwise it returns false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Lossless widening to long before the recursive check in the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Compares the OID specified to all children server objects recursively endding up with a boolean value being true if a match is found.
        /// Use only for drag-and-drop operations and other update heavy operations to make sure destination hierarchy is not a sub-hierarchy of the source.
        /// </summary>
        /// <param name="nOid">OID to compare against.</param>
        /// <returns>If match is found, this function returns true, otherwise it returns false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Opens a logging context scope named after the operation. The using statement
            // disposes it on both the normal and the exceptional exit.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Defaults to false, so if InternalIsReferencedInHierarchy throws, the finally
                // block logs "returning: False" before the exception propagates.
                bool retVal = false;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }
            
                try
                {
                    // The comparison against child server objects is done by
                    // InternalIsReferencedInHierarchy. This method adds only the scope and the
                    // logging.
                    retVal = InternalIsReferencedInHierarchy(nOid);
                }
                catch(Exception exc)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);								
                    // The bare throw keeps the original stack trace, so the failure surfaces to
                    // the caller exactly as raised.
                    throw;
                }
                finally
                {
                    // Written on every exit without the debug check, including after an exception,
                    // when it reports the default false.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString());
                }
            
			    // Returning inside the using block still disposes the logging scope before control
			    // leaves the method.
			    return retVal;
            }
        }
        #endregion
    }
}
