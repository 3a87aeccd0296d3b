#region namespace imports
using System;
using System.Runtime.Serialization;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
#if TRACE
    #pragma warning disable 1591
#endif

	#region public sealed class ClusterJob
	public sealed partial class ClusterJob : Architecture.BaseClasses.ServerObjectBase, Business.Interfaces.IReferableNamedObject , Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo {

		#region interface IUndo

        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Proxy.Types.PropertyId id = undoProperty.Id;
            object oldValue = undoProperty.Value;

            switch (id)
            {

				case Proxy.Types.PropertyId.ClusterJob_SetupRefRef:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{id}] Value ] [{_fieldSetupRef}] Orig Value = [{oldValue}].", "Undo");
					Object preSetupRef = _fieldSetupRef;
					_fieldSetupRef = (Setup)((Setup)oldValue);
					if (_fieldSetupRef != null) {
						_fieldSetupRefId.SetOID(_fieldSetupRef.OID, SessionInstance);
					} else {
						_fieldSetupRefId.SetOID(0, SessionInstance);
					}
                    oldValue = preSetupRef;
                    break;

				case Proxy.Types.PropertyId.ClusterJob_OptimizerId:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{id}] Value ] [{_fieldOptimizerId}] Orig Value = [{oldValue}].", "Undo");
					Object preOptimizerId = _fieldOptimizerId;
					_fieldOptimizerId = (String)((String)oldValue);
                    oldValue = preOptimizerId;
                    break;

				case Proxy.Types.PropertyId.ClusterJob_XMLClusterKeyData:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{id}] Value ] [{_fieldXMLClusterKeyData}] Orig Value = [{oldValue}].", "Undo");
					if (_fieldXMLClusterKeyData != null && !Object.ReferenceEquals(_fieldXMLClusterKeyData, (StreamWrapper)oldValue)) {
						_fieldXMLClusterKeyData.RemoveFromSubObjectCacheAndSetParentNull();
					}
					Object preXMLClusterKeyData = _fieldXMLClusterKeyData;
					_fieldXMLClusterKeyData = (StreamWrapper)((StreamWrapper)oldValue);
					if (_fieldXMLClusterKeyData != null) {
						_fieldXMLClusterKeyData.SetParent(this, false, true);
						_fieldXMLClusterKeyData.AddToServerObjectSubObjectCache(this);
					}
                    oldValue = preXMLClusterKeyData;
                    break;

				case Proxy.Types.PropertyId.ClusterJob_JobFolder:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{id}] Value ] [{_fieldJobFolder}] Orig Value = [{oldValue}].", "Undo");
					Object preJobFolder = _fieldJobFolder;
					_fieldJobFolder = (Folder)((Folder)oldValue);
					if (_fieldJobFolder != null) {
						_fieldJobFolderId.SetOID(_fieldJobFolder.OID, SessionInstance);
					} else {
						_fieldJobFolderId.SetOID(0, SessionInstance);
					}
                    oldValue = preJobFolder;
                    break;

				case Proxy.Types.PropertyId.ClusterJob_RecipeFolder:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{id}] Value ] [{_fieldRecipeFolder}] Orig Value = [{oldValue}].", "Undo");
					Object preRecipeFolder = _fieldRecipeFolder;
					_fieldRecipeFolder = (Folder)((Folder)oldValue);
					if (_fieldRecipeFolder != null) {
						_fieldRecipeFolderId.SetOID(_fieldRecipeFolder.OID, SessionInstance);
					} else {
						_fieldRecipeFolderId.SetOID(0, SessionInstance);
					}
                    oldValue = preRecipeFolder;
                    break;

				case Proxy.Types.PropertyId.ClusterJob_SetupFolder:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{id}] Value ] [{_fieldSetupFolder}] Orig Value = [{oldValue}].", "Undo");
					Object preSetupFolder = _fieldSetupFolder;
					_fieldSetupFolder = (Folder)((Folder)oldValue);
					if (_fieldSetupFolder != null) {
						_fieldSetupFolderId.SetOID(_fieldSetupFolder.OID, SessionInstance);
					} else {
						_fieldSetupFolderId.SetOID(0, SessionInstance);
					}
                    oldValue = preSetupFolder;
                    break;

				case Proxy.Types.PropertyId.ClusterJob_TableFolder:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{id}] Value ] [{_fieldTableFolder}] Orig Value = [{oldValue}].", "Undo");
					Object preTableFolder = _fieldTableFolder;
					_fieldTableFolder = (Folder)((Folder)oldValue);
					if (_fieldTableFolder != null) {
						_fieldTableFolderId.SetOID(_fieldTableFolder.OID, SessionInstance);
					} else {
						_fieldTableFolderId.SetOID(0, SessionInstance);
					}
                    oldValue = preTableFolder;
                    break;

				case Proxy.Types.PropertyId.ClusterJob_InventoryRef:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{id}] Value ] [{_fieldInventory}] Orig Value = [{oldValue}].", "Undo");
					Object preInventory = _fieldInventory;
					_fieldInventory = (Inventory)((Inventory)oldValue);
					if (_fieldInventory != null) {
						_fieldInventoryId.SetOID(_fieldInventory.OID, SessionInstance);
					} else {
						_fieldInventoryId.SetOID(0, SessionInstance);
					}
                    oldValue = preInventory;
                    break;

				case Proxy.Types.PropertyId.ClusterJob_RestrictionRef:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{id}] Value ] [{_fieldRestriction}] Orig Value = [{oldValue}].", "Undo");
					Object preRestriction = _fieldRestriction;
					_fieldRestriction = (OptRestrictions)((OptRestrictions)oldValue);
					if (_fieldRestriction != null) {
						_fieldRestrictionId.SetOID(_fieldRestriction.OID, SessionInstance);
					} else {
						_fieldRestrictionId.SetOID(0, SessionInstance);
					}
                    oldValue = preRestriction;
                    break;

				case Proxy.Types.PropertyId.ClusterJob_SplitTableModeSetting:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{id}] Value ] [{_fieldSplitTableModeSetting}] Orig Value = [{oldValue}].", "Undo");
					Object preSplitTableModeSetting = _fieldSplitTableModeSetting;
					_fieldSplitTableModeSetting = (Types.SplitTableMode)((Types.SplitTableMode)oldValue);
                    oldValue = preSplitTableModeSetting;
                    break;
                default:
                    oldValue = OnCustomUndo(id, oldValue);
                	break;
            }

            undoProperty.Value = oldValue;
        }

		#endregion


		#region override InternalFindObject stuff

		#region InternalFindObject
		public override Architecture.Interfaces.IObject InternalFindObject(int nOid) {
			try {
				if (OID == nOid) {
					return this;
				}

				// Let's look for subobjects
				return this.InternalFindSubObject(nOid);

			} catch (Exception theException) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterJob.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, theException);
				throw;
			}
		}
		#endregion

		#region InternalFindObjectDeep
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
			try {
				Architecture.Interfaces.IObject theFoundObject = null;
				if (OID == nOid) {
					return this;
				}
				if (_fieldSetupRef == null && _fieldSetupRefId.IsLoaded) {
					_fieldSetupRef = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupRefId);
				}
				if (_fieldSetupRef != null) {
					theFoundObject = (_fieldSetupRef as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldSetupRef.OID == nOid) {
						return _fieldSetupRef;
					}
				}
				if (_fieldJobs != null) {
					theFoundObject = (_fieldJobs as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldJobs.OID == nOid) {
						return _fieldJobs;
					}
				}
				if (_fieldCompMaxSetupCounts != null) {
					theFoundObject = (_fieldCompMaxSetupCounts as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldCompMaxSetupCounts.OID == nOid) {
						return _fieldCompMaxSetupCounts;
					}
				}
				if (_fieldXMLClusterParams != null) {
					theFoundObject = (_fieldXMLClusterParams as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldXMLClusterParams.OID == nOid) {
						return _fieldXMLClusterParams;
					}
				}
				if (_fieldXMLClusterKeyData != null) {
					theFoundObject = (_fieldXMLClusterKeyData as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldXMLClusterKeyData.OID == nOid) {
						return _fieldXMLClusterKeyData;
					}
				}
				if (_fieldClusterRecipes != null) {
					theFoundObject = (_fieldClusterRecipes as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldClusterRecipes.OID == nOid) {
						return _fieldClusterRecipes;
					}
				}
				if (_fieldRecipesInAllClusters != null) {
					theFoundObject = (_fieldRecipesInAllClusters as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldRecipesInAllClusters.OID == nOid) {
						return _fieldRecipesInAllClusters;
					}
				}
				if (_fieldRecipesInclusive != null) {
					theFoundObject = (_fieldRecipesInclusive as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldRecipesInclusive.OID == nOid) {
						return _fieldRecipesInclusive;
					}
				}
				if (_fieldRecipesExclusive != null) {
					theFoundObject = (_fieldRecipesExclusive as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldRecipesExclusive.OID == nOid) {
						return _fieldRecipesExclusive;
					}
				}
				if (_fieldJobFolder == null && _fieldJobFolderId.IsLoaded) {
					_fieldJobFolder = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldJobFolderId);
				}
				if (_fieldJobFolder != null) {
					theFoundObject = (_fieldJobFolder as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldJobFolder.OID == nOid) {
						return _fieldJobFolder;
					}
				}
				if (_fieldRecipeFolder == null && _fieldRecipeFolderId.IsLoaded) {
					_fieldRecipeFolder = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldRecipeFolderId);
				}
				if (_fieldRecipeFolder != null) {
					theFoundObject = (_fieldRecipeFolder as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldRecipeFolder.OID == nOid) {
						return _fieldRecipeFolder;
					}
				}
				if (_fieldSetupFolder == null && _fieldSetupFolderId.IsLoaded) {
					_fieldSetupFolder = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldSetupFolderId);
				}
				if (_fieldSetupFolder != null) {
					theFoundObject = (_fieldSetupFolder as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldSetupFolder.OID == nOid) {
						return _fieldSetupFolder;
					}
				}
				if (_fieldTableFolder == null && _fieldTableFolderId.IsLoaded) {
					_fieldTableFolder = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldTableFolderId);
				}
				if (_fieldTableFolder != null) {
					theFoundObject = (_fieldTableFolder as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldTableFolder.OID == nOid) {
						return _fieldTableFolder;
					}
				}
				if (_fieldInventory == null && _fieldInventoryId.IsLoaded) {
					_fieldInventory = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
				}
				if (_fieldInventory != null) {
					theFoundObject = (_fieldInventory as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldInventory.OID == nOid) {
						return _fieldInventory;
					}
				}
				if (_fieldRestriction == null && _fieldRestrictionId.IsLoaded) {
					_fieldRestriction = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
				}
				if (_fieldRestriction != null) {
					theFoundObject = (_fieldRestriction as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldRestriction.OID == nOid) {
						return _fieldRestriction;
					}
				}
				if (_fieldComments != null) {
					theFoundObject = (_fieldComments as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldComments.OID == nOid) {
						return _fieldComments;
					}
				}
				if (_fieldExternalLinks != null) {
					theFoundObject = (_fieldExternalLinks as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
					if (theFoundObject != null) {
						return theFoundObject;
					}
					if (_fieldExternalLinks.OID == nOid) {
						return _fieldExternalLinks;
					}
				}
				theFoundObject = this.OnInternalFindObjectDeep(nOid);
				return theFoundObject;

			} catch (Exception theException) {

				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterJob.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, theException);
				throw;
			}
		}
		#endregion

		#region InternalFindServerObject
		public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
			try {
				Architecture.Interfaces.IObject theFoundObject = null;

				if (OID == nServerObjectId) {
					return this;
				}
				if (_fieldSetupRefId.IsLoaded && _fieldSetupRefId.OID == nServerObjectId) {
					if (_fieldSetupRef == null) {
						_fieldSetupRef = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupRefId);
					}
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetupRef.ObjectType);
					return _fieldSetupRef;
				}
				if (_fieldJobs != null) {
					theFoundObject = (_fieldJobs as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
					if (theFoundObject != null) {
						return theFoundObject;
					}
				}
				if (_fieldCompMaxSetupCounts != null) {
					theFoundObject = (_fieldCompMaxSetupCounts as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
					if (theFoundObject != null) {
						return theFoundObject;
					}
				}
				if (_fieldXMLClusterParams != null) {
					theFoundObject = (_fieldXMLClusterParams as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
					if (theFoundObject != null) {
						return theFoundObject;
					}
				}
				if (_fieldXMLClusterKeyData != null) {
					theFoundObject = (_fieldXMLClusterKeyData as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
					if (theFoundObject != null) {
						return theFoundObject;
					}
				}
				if (_fieldClusterRecipes != null) {
					theFoundObject = (_fieldClusterRecipes as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
					if (theFoundObject != null) {
						return theFoundObject;
					}
				}
				if (_fieldRecipesInAllClusters != null) {
					theFoundObject = (_fieldRecipesInAllClusters as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
					if (theFoundObject != null) {
						return theFoundObject;
					}
				}
				if (_fieldRecipesInclusive != null) {
					theFoundObject = (_fieldRecipesInclusive as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
					if (theFoundObject != null) {
						return theFoundObject;
					}
				}
				if (_fieldRecipesExclusive != null) {
					theFoundObject = (_fieldRecipesExclusive as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
					if (theFoundObject != null) {
						return theFoundObject;
					}
				}
				if (_fieldJobFolderId.IsLoaded && _fieldJobFolderId.OID == nServerObjectId) {
					if (_fieldJobFolder == null) {
						_fieldJobFolder = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldJobFolderId);
					}
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldJobFolder.ObjectType);
					return _fieldJobFolder;
				}
				if (_fieldRecipeFolderId.IsLoaded && _fieldRecipeFolderId.OID == nServerObjectId) {
					if (_fieldRecipeFolder == null) {
						_fieldRecipeFolder = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldRecipeFolderId);
					}
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRecipeFolder.ObjectType);
					return _fieldRecipeFolder;
				}
				if (_fieldSetupFolderId.IsLoaded && _fieldSetupFolderId.OID == nServerObjectId) {
					if (_fieldSetupFolder == null) {
						_fieldSetupFolder = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldSetupFolderId);
					}
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetupFolder.ObjectType);
					return _fieldSetupFolder;
				}
				if (_fieldTableFolderId.IsLoaded && _fieldTableFolderId.OID == nServerObjectId) {
					if (_fieldTableFolder == null) {
						_fieldTableFolder = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldTableFolderId);
					}
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldTableFolder.ObjectType);
					return _fieldTableFolder;
				}
				if (_fieldInventoryId.IsLoaded && _fieldInventoryId.OID == nServerObjectId) {
					if (_fieldInventory == null) {
						_fieldInventory = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
					}
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldInventory.ObjectType);
					return _fieldInventory;
				}
				if (_fieldRestrictionId.IsLoaded && _fieldRestrictionId.OID == nServerObjectId) {
					if (_fieldRestriction == null) {
						_fieldRestriction = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
					}
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRestriction.ObjectType);
					return _fieldRestriction;
				}
				if (_fieldComments != null) {
					theFoundObject = (_fieldComments as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
					if (theFoundObject != null) {
						return theFoundObject;
					}
				}
				if (_fieldExternalLinks != null) {
					theFoundObject = (_fieldExternalLinks as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
					if (theFoundObject != null) {
						return theFoundObject;
					}
				}

				theFoundObject = this.OnInternalFindServerObject(nServerObjectId);
				return theFoundObject;
			} catch (Exception theException) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterJob.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, theException);
				throw;
			}
		}
		#endregion

		#endregion

	}
	#endregion

#if TRACE
	#pragma warning restore 1591
#endif
}
