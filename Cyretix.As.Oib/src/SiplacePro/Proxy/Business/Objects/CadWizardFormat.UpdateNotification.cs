/*
 * Applies incoming update notifications to this object's backing fields and wraps the hierarchy
 * lookups it inherits from ServerObjectBase with logging. ProcessUpdateNotification walks each
 * packet, maps its numeric property id to one field, and hands the field, the packet's version and
 * the cast new value to SetVersionAndUpdate, or to SetVersionAndUpdateReference for the single
 * object reference. Ids with no case here go to OnCustomProcessUpdateNotification. Each lookup
 * method delegates to a matching Internal method, logs the result in a finally block and rethrows
 * any exception after logging it. The int-id overloads are obsolete and only widen the id to long
 * before forwarding.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo {

		#region methods

		#region methods from ServerObjectBase

		/// <summary>
		/// Packets are handled one at a time, in the order the notification holds them. No packet
		/// is skipped or reordered, so two packets for the same property reach the update helper in
		/// sequence.
		/// </summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
			// If any cast of a packet's value fails, the exception leaves this loop. Packets after
			// the failing one in the same notification are then not applied, while earlier ones
			// have already been applied.
			foreach(Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationPacket in notificationUpdate.Packets) {
				// The packet's version travels with the value into every update helper, so each
				// case passes the same iVersion it read here.
				int iVersion = notificationPacket.Version;
				// The wire carries the property id as an int, and the cast turns it into the
				// PropertyId enum the cases match on. An int that no case names, including one
				// outside the enum's defined members, falls through to the default branch rather
				// than failing here.
				switch((PropertyId)notificationPacket.PropertyId_Int) {
				// Each case pairs one PropertyId with one backing field. NewValue is cast to that
				// field's exact type, so a packet for a double property must carry a value the
				// double cast accepts.
				case PropertyId.CadWizardFormat_BottomOffsetX :
					SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_BottomOffsetX, iVersion, ref _fieldBottomOffsetX, (double) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_BottomOffsetY :
					SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_BottomOffsetY, iVersion, ref _fieldBottomOffsetY, (double) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_UnitType :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_UnitType, iVersion, ref _fieldUnitType, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_UnitMultiplier :
					SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_UnitMultiplier, iVersion, ref _fieldUnitMultiplier, (double) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_CreateComponent :
					SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_CreateComponent, iVersion, ref _fieldCreateComponent, (bool) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_CreatePackageForm :
					SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_CreatePackageForm, iVersion, ref _fieldCreatePackageForm, (bool) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_LegalChars :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_LegalChars, iVersion, ref _fieldLegalChars, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_CommentLine :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_CommentLine, iVersion, ref _fieldCommentLine, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_Radix :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Radix, iVersion, ref _fieldRadix, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_RefDesPos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_RefDesPos, iVersion, ref _fieldRefDesPos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_ComponentPos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_ComponentPos, iVersion, ref _fieldComponentPos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_PackageFormPos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_PackageFormPos, iVersion, ref _fieldPackageFormPos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_XPosition :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_XPosition, iVersion, ref _fieldXPosition, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_YPosition :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_YPosition, iVersion, ref _fieldYPosition, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_AnglePosition :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_AnglePosition, iVersion, ref _fieldAnglePosition, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_SidePos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_SidePos, iVersion, ref _fieldSidePos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_CommentPos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_CommentPos, iVersion, ref _fieldCommentPos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_TopName :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_TopName, iVersion, ref _fieldTopName, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_BottomName :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_BottomName, iVersion, ref _fieldBottomName, (string) notificationPacket.NewValue);
					break;

				// The rotation-direction properties are the enum-typed fields here. The cast turns
				// the packet value into RotationDirection, and the same generic helper handles
				// them as the int, double, bool and string fields.
				case PropertyId.CadWizardFormat_TopRotateDirection :
					SetVersionAndUpdate<RotationDirection>(PropertyId.CadWizardFormat_TopRotateDirection, iVersion, ref _fieldTopRotateDirection, (RotationDirection) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_BottomRotateDirection :
					SetVersionAndUpdate<RotationDirection>(PropertyId.CadWizardFormat_BottomRotateDirection, iVersion, ref _fieldBottomRotateDirection, (RotationDirection) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_TopAngleOffset :
					SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_TopAngleOffset, iVersion, ref _fieldTopAngleOffset, (double) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_BottomAngleOffset :
					SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_BottomAngleOffset, iVersion, ref _fieldBottomAngleOffset, (double) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_TopSideOrient :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_TopSideOrient, iVersion, ref _fieldTopSideOrient, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_BottomSideOrient :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_BottomSideOrient, iVersion, ref _fieldBottomSideOrient, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_TCDAO :
					SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_TCDAO, iVersion, ref _fieldTCDAO, (bool) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_FieldDelimiter :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_FieldDelimiter, iVersion, ref _fieldFieldDelimiter, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_ComponentFolder :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentFolder, iVersion, ref _fieldComponentFolder, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_PackageFormFolder :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_PackageFormFolder, iVersion, ref _fieldPackageFormFolder, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_ComponentReadFolder :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentReadFolder, iVersion, ref _fieldComponentReadFolder, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_ComponentShapeReadFolder :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentShapeReadFolder, iVersion, ref _fieldComponentShapeReadFolder, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_CADShape :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_CADShape, iVersion, ref _fieldCADShape, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_CADDescription :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_CADDescription, iVersion, ref _fieldCADDescription, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_ComponentDescription :
					SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentDescription, iVersion, ref _fieldComponentDescription, (string) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_CADShapePos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_CADShapePos, iVersion, ref _fieldCADShapePos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_CADDescriptionPos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_CADDescriptionPos, iVersion, ref _fieldCADDescriptionPos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_ComponentDescriptionPos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_ComponentDescriptionPos, iVersion, ref _fieldComponentDescriptionPos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_LevelPos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_LevelPos, iVersion, ref _fieldLevelPos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_OmitPos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_OmitPos, iVersion, ref _fieldOmitPos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_ExlusivePos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_ExlusivePos, iVersion, ref _fieldExlusivePos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_Barcode1Pos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode1Pos, iVersion, ref _fieldBarcode1Pos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_Barcode2Pos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode2Pos, iVersion, ref _fieldBarcode2Pos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_Barcode3Pos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode3Pos, iVersion, ref _fieldBarcode3Pos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_Barcode4Pos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode4Pos, iVersion, ref _fieldBarcode4Pos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_Barcode5Pos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode5Pos, iVersion, ref _fieldBarcode5Pos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_Barcode6Pos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode6Pos, iVersion, ref _fieldBarcode6Pos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_TransparentPos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_TransparentPos, iVersion, ref _fieldTransparentPos, (int) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_MappingDataPos :
					SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_MappingDataPos, iVersion, ref _fieldMappingDataPos, (int) notificationPacket.NewValue);
					break;

				// This is the one property that is an object reference rather than a plain value.
				// The packet carries a long id, and the helper receives the cached
				// CadImportMappingRule field by ref together with the current id field.
				case PropertyId.CadWizardFormat_MappingRulesRef :
					// _fieldMappingRulesId is passed by value, not by ref, so this call cannot
					// change that field through the argument. Only _fieldMappingRules can be
					// reassigned through this argument.
					SetVersionAndUpdateReference<CadImportMappingRule>(PropertyId.CadWizardFormat_MappingRulesRef, iVersion, ref _fieldMappingRules, _fieldMappingRulesId, (long) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_TopOffsetX :
					SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_TopOffsetX, iVersion, ref _fieldTopOffsetX, (double) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_TopOffsetY :
					SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_TopOffsetY, iVersion, ref _fieldTopOffsetY, (double) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_MatchComponentsRecursively :
					SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_MatchComponentsRecursively, iVersion, ref _fieldMatchComponentsRecursively, (bool) notificationPacket.NewValue);
					break;

				case PropertyId.CadWizardFormat_MatchComponentShapesRecursively :
					SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_MatchComponentShapesRecursively, iVersion, ref _fieldMatchComponentShapesRecursively, (bool) notificationPacket.NewValue);
					break;

				// Any property id not listed above, for example one this class handles in another
				// of its parts, is passed whole to OnCustomProcessUpdateNotification. The packet
				// is not logged and not thrown on here.
				default:
					OnCustomProcessUpdateNotification(notificationPacket);
					break;
				}
			}
		}
		#endregion

		#region methods from IServerObject


		/// <summary>
		/// Widening int to long is lossless, so every int id, negative ones included, reaches the
		/// long overload unchanged. Forwarding keeps the logging and error handling in one place.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid) {
			return FindObject((long) nOid);
		}

		/// <summary>
		/// Returns whatever InternalFindObject returns, which may be null. The finally block logs
		/// the outcome either way.
		/// </summary>
		public override IObject FindObject(long nOid) {
			IObject serverObject = null;
			// The start message is written only when debug logging is on. The result message in
			// the finally block is written on every call at DoLog's default level. With nOid 42
			// and ToString() giving "X", the start line reads "Starting X:FindObject(42)".
			if(Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try {
				serverObject = InternalFindObject(nOid);

				return serverObject;
			}
			catch(Exception ex) {
				Logger.DoLog(string.Format("CadWizardFormat.FindObject(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				// On an exception serverObject is still null, so a failed search logs both the
				// error and "did not find Object".
				if(serverObject != null) {
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, serverObject.GetType().Name, ToString());
				}
				else {
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid) {
			return FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Same pattern as FindObject, but delegates to InternalFindObjectDeep. The difference
		/// between the two searches lives in the two Internal methods.
		/// </summary>
		public override IObject FindObjectDeep(long nOid) {
			IObject serverObject = null;
			if(Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}

			try {
				serverObject = InternalFindObjectDeep(nOid);

				return serverObject;
			}
			catch(Exception ex) {
				Logger.DoLog(string.Format("CadWizardFormat.FindObjectDeep(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				// As in FindObject, a thrown exception leaves serverObject null, so this branch
				// logs "did not find Object" after the error entry.
				if(serverObject != null) {
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, serverObject.GetType().Name, ToString());
				}
				else {
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
		}


		/// <summary>
		/// Fills the caller's dictionary rather than returning a new one, so the caller owns the
		/// collection and may pass in one that already holds entries.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
			// The null check sits outside the try. A null argument therefore throws without being
			// logged as an error, and the finally block, which reads dictServerObjects.Count, is
			// never entered with a null dictionary.
			if(dictServerObjects == null) {
				throw new ArgumentNullException("dictServerObjects");
			}

			if(Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}

			try {
				// The flag and hierarchy level are passed through unchanged. How they limit the
				// collected objects is decided by InternalGetChildServerObjects.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex) {
				Logger.DoLog(string.Format("CadWizardFormat.GetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				// Count is the dictionary's total size after the call, including any entries the
				// caller put in beforehand. It is logged even when the call threw.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}


		/// <summary>
		/// Appends into the caller's list. Unlike the other wrappers it writes no start or result
		/// log, only the error entry on failure.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects) {
			// Checked before the try so the argument error is thrown without an Error log entry.
			if(childObjects == null) {
				throw new ArgumentNullException("childObjects");
			}

			try {
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex) {
				Logger.DoLog(string.Format("CadWizardFormat.GetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}



		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId) {
			return FindServerObject((long) nServerObjectId);
		}
		/// <summary>
		/// Same logging wrapper as FindObject, delegating to InternalFindServerObject with the
		/// server object id.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId) {
			IObject serverObject = null;
			if(Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try {
				serverObject = InternalFindServerObject(nServerObjectId);

				return serverObject;
			}
			catch(Exception ex) {
				Logger.DoLog(string.Format("CadWizardFormat.FindServerObject(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				// A null result, whether none was found or an exception occurred, takes the "did
				// not find Object" branch.
				if(serverObject != null) {
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, serverObject.GetType().Name, ToString());
				}
				else {
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
		}


		/// <summary>
		/// Widens the int id to long and forwards, as the other obsolete overloads do.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid) {
			return IsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Returns InternalIsReferencedInHierarchy's answer and logs it.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid) {
			// Starts false so the finally block has a value to log even when the Internal call
			// throws.
			bool bIsFound = false;
			if(Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try {
				bIsFound = InternalIsReferencedInHierarchy(nOid);

				return bIsFound;
			}
			catch(Exception ex) {
				Logger.DoLog(string.Format("CadWizardFormat.IsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				// After a thrown exception this line logs "returning: False", although no value is
				// returned to the caller, who gets the rethrown exception.
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsFound, ToString());
			}

		}
		#endregion
		#endregion
	}
}
