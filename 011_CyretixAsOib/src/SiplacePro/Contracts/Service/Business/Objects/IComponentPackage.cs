#region using

using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    ///    This interface represents a ComponentPackage.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponentPackage")]
    public interface IComponentPackage
    {
        /// <summary>
        ///    This operation loads the ComponentPackage with the given resource identifier. 
        /// </summary>
        /// <param name="strPathName">
        ///    The full path of the Componentat the Mounter as resoure identifier.
        /// </param>
        /// <returns>
        ///    A ComponentPackage object.
        /// </returns>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPackage Load(string strPathName);

        /// <summary>
        ///    This operation loads the ComponentPackage with the given resource identifier. References are not resolved. 
        /// </summary>
        /// <param name="strPathName">
        ///    The full path of the Componentat the Mounter as resoure identifier.
        /// </param>
        /// <returns>
        ///    A ComponentPackage object.
        /// </returns>
        [OperationContract(Name = "LoadNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPackage LoadNi(string strPathName);

        /// <summary>
        ///    This operation loads the ComponentPackage with the given identifier. 
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the Componentat the Mounter.
        /// </param>
        /// <returns>
        ///    A ComponentPackage object.
        /// </returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPackage Load(int nOid);

        /// <summary>
        ///    This operation loads the ComponentPackage with the given identifier. References are not resolved.
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the Componentat the Mounter.
        /// </param>
        /// <returns>
        ///    A ComponentPackage object.
        /// </returns>
        [OperationContract(Name = "LoadFromIdNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPackage LoadNi(int nOid);

        /// <summary>
        ///    This operation creates a ComponentPackage instance.
        /// </summary>
        /// <param name="nFolderId">
        ///    The container identifier where to create the object in.
        /// </param>
        /// <returns>
        ///    A new ComponentPackage instance.
        /// </returns>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPackage CreateFromFolder(int nFolderId);

        /// <summary>
        ///    This operation creates a ComponentPackage instance.
        /// </summary>
        /// <param name="nFolderId">
        ///    The container identifier where to create the object in.
        /// </param>
        /// <param name="strName">
        ///    The name of the object, can not be null.
        /// </param>
        /// <param name="strUserText">
        ///    The additional description of the object.
        /// </param>
        /// <returns>
        ///    A new ComponentPackage instance.
        /// </returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPackage CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        ///    This operation creates a ComponentPackage instance.
        /// </summary>
        /// <param name="nFolderId">
        ///    The container identifier where to create the object in.
        /// </param>
        /// <param name="strName">
        ///    The name of the object, can not be null.
        /// </param>
        /// <returns>
        ///    A new ComponentPackage instance.
        /// </returns>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPackage CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        ///    This operation creates an Identity.
        /// </summary>
        /// <param name="nFolderId">
        ///    The container identifier where to create the object in.
        /// </param>
        /// <returns>
        ///    A new Identity object instance.
        /// </returns>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        ///    This operation creates an Identity.
        /// </summary>
        /// <param name="nFolderId">
        ///    The container identifier where to create the object in.
        /// </param>
        /// <param name="strName">
        ///    The name of the object, can not be null.
        /// </param>
        /// <param name="strUserText">
        ///    The additional description of the object.
        /// </param>
        /// <returns>
        ///    A new Identity object instance.
        /// </returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        ///    This operation creates an Identity.
        /// </summary>
        /// <param name="nFolderId">
        ///    The container identifier where to create the object in.
        /// </param>
        /// <param name="strName">
        ///    The name of the object, can not be null.
        /// </param>
        /// <returns>
        ///    A new Identity object instance.
        /// </returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        ///    This operation deletes the object instance.
        /// </summary>
        /// <param name="identity">
        ///    The identity to delete.
        /// </param>
        /// <remarks>
        ///    This operation is obsolete. Use the bo=ject instance to delete the object.
        /// </remarks>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void Delete(Identity identity);

        #region AttributeInitializers

        /// <summary>
        ///    Initializes an instance of an object with the data from another one.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the object to be initialized.
        /// </param>
        /// <param name="ifeederType">
        ///    Identifier of the feeder type.
        /// </param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InitializeWith(int nOid, int? ifeederType);

        /// <summary>
        ///    Copies the default values into an instance of an object.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the object to be initialized.
        /// </param>
        /// <param name="ifeederType">
        ///    Identifier of the feeder type.
        /// </param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CopyDefaults(int nOid, int? ifeederType);

        #endregion

        #region AttributeSetters (Operations)

        /// <summary>
        ///    Setter operation for "OffsetX".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of OffsetX.
        /// </param>
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, double value);

        /// <summary>
        ///    Setter operation for "OffsetY".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of OffsetY.
        /// </param>
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, double value);

        /// <summary>
        ///    Setter operation for "OffsetZ".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of OffsetZ.
        /// </param>
        [OperationContract(Name = "set_OffsetZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ(int nOid, double value);

        /// <summary>
        ///    Setter operation for "Angle".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of Angle.
        /// </param>
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle(int nOid, double value);

        /// <summary>
        ///    Setter operation for "ToleranceX".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of ToleranceX.
        /// </param>
        [OperationContract(Name = "set_ToleranceX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceX(int nOid, double value);

        /// <summary>
        ///    Setter operation for "ToleranceY".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of ToleranceY.
        /// </param>
        [OperationContract(Name = "set_ToleranceY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceY(int nOid, double value);

        /// <summary>
        ///    Setter operation for "ToleranceZ".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of ToleranceZ.
        /// </param>
        [OperationContract(Name = "set_ToleranceZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceZ(int nOid, double value);

        /// <summary>
        ///    Setter operation for "ToleranceAngle".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of ToleranceAngle.
        /// </param>
        [OperationContract(Name = "set_ToleranceAngle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceAngle(int nOid, double value);

        /// <summary>
        ///    Setter operation for "DefaultFeederType".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of DefaultFeederType.
        /// </param>
        [OperationContract(Name = "set_DefaultFeederType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederType(int nOid, int? value);

        /// <summary>
        ///    Setter operation for "OffsetFiducialX".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of OffsetFiducialX.
        /// </param>
        [OperationContract(Name = "set_OffsetFiducialX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetFiducialX(int nOid, double value);

        /// <summary>
        ///    Setter operation for "OffsetFiducialY".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of OffsetFiducialY.
        /// </param>
        [OperationContract(Name = "set_OffsetFiducialY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetFiducialY(int nOid, double value);

        /// <summary>
        ///    Getter operation for "FiducialType".
        /// </summary>
        /// <remarks>
        ///    This operation will create a new instance of the "FiducialType" object.
        ///    The properties will not be resolved.
        /// </remarks>
        /// <param name="nOid">
        ///    The identifier of the componentPackage.
        /// </param>
        /// <returns>
        ///    A FiducialType instance.
        /// </returns>
        [OperationContract(Name = "get_FiducialTypeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialTypeNi(int nOid);

        /// <summary>
        ///    Getter operation for "FiducialType".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <returns>
        ///    The FiducialType instance value of FiducialType.
        /// </returns>
        [OperationContract(Name = "get_FiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialType(int nOid);

        /// <summary>
        ///    Setter operation for "FiducialType".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of FiducialType.
        /// </param>
        [OperationContract(Name = "set_FiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialType(int nOid, int? value);

        /// <summary>
        ///    Setter operation for "FiducialType" by reference.
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="nCouplerOid">
        ///    The identifier of the fiducial type.
        /// </param>
        [OperationContract(Name = "set_FiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialTypeRef(int nOid, int? nCouplerOid);

        /// <summary>
        ///    Getter operation for "FiducialType".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <returns>
        ///    The identifier instance value of FiducialType.
        /// </returns>
        [OperationContract(Name = "get_FiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_FiducialTypeRef(int nOid);

        /// <summary>
        ///    Setter operation for "OffsetBarcodeFiducialX".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of OffsetBarcodeFiducialX.
        /// </param>
        [OperationContract(Name = "set_OffsetBarcodeFiducialX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetBarcodeFiducialX(int nOid, double value);

        /// <summary>
        ///    Setter operation for "OffsetBarcodeFiducialY".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of OffsetBarcodeFiducialY.
        /// </param>
        [OperationContract(Name = "set_OffsetBarcodeFiducialY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetBarcodeFiducialY(int nOid, double value);

        /// <summary>
        ///    Getter operation for "BarcodeFiducialType".
        /// </summary>
        /// <remarks>
        ///    This operation will create a new instance of the "BarcodeFiducialType" object.
        ///    The properties will not be resolved.
        /// </remarks>
        /// <param name="nOid">
        ///    The identifier of the componentPackage.
        /// </param>
        /// <returns>
        ///    A BarcodeFiducialType instance.
        /// </returns>
        [OperationContract(Name = "get_BarcodeFiducialTypeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_BarcodeFiducialTypeNi(int nOid);

        /// <summary>
        ///    Getter operation for "BarcodeFiducialType".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <returns>
        ///    The BarcodeFiducialType instance value of BarcodeFiducialType.
        /// </returns>
        [OperationContract(Name = "get_BarcodeFiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_BarcodeFiducialType(int nOid);

        /// <summary>
        ///    Setter operation for "BarcodeFiducialType".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of BarcodeFiducialType.
        /// </param>
        [OperationContract(Name = "set_BarcodeFiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialType(int nOid, int? value);

        /// <summary>
        ///    Setter operation for "BarcodeFiducialType" by reference.
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="nCouplerOid">
        ///    The identifier of the barcode fiducial type.
        /// </param>
        [OperationContract(Name = "set_BarcodeFiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialTypeRef(int nOid, int? nCouplerOid);

        /// <summary>
        ///    Getter operation for "BarcodeFiducialType".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <returns>
        ///    The identifier instance value of BarcodeFiducialType.
        /// </returns>
        [OperationContract(Name = "get_BarcodeFiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BarcodeFiducialTypeRef(int nOid);

        /// <summary>
        ///    Setter operation for "BulkFeederXParameterIndex".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of BulkFeederXParameterIndex.
        /// </param>
        [OperationContract(Name = "set_BulkFeederXParameterIndex")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BulkFeederXParameterIndex(int nOid, int value);

        /// <summary>
        ///    Setter operation for "CustomWaitingTime".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of CustomWaitingTime.
        /// </param>
        [OperationContract(Name = "set_CustomWaitingTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomWaitingTime(int nOid, bool value);

        /// <summary>
        ///    Setter operation for "XFeederTravelProfile".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of XFeederTravelProfile.
        /// </param>
        [OperationContract(Name = "set_XFeederTravelProfile")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_XFeederTravelProfile(int nOid, int value);

        /// <summary>
        ///    Setter operation for "Pitch".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of Pitch.
        /// </param>
        [OperationContract(Name = "set_Pitch")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pitch(int nOid, int value);

        /// <summary>
        ///    Getter operation for "UseDefaultWaitTime".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <returns>
        ///    The bool instance value of UseDefaultWaitTime.
        /// </returns>
        [OperationContract(Name = "get_UseDefaultWaitTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_UseDefaultWaitTime(int nOid);

        /// <summary>
        ///    Setter operation for "UseDefaultWaitTime".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of UseDefaultWaitTime.
        /// </param>
        [OperationContract(Name = "set_UseDefaultWaitTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseDefaultWaitTime(int nOid, bool value);

        /// <summary>
        ///    Setter operation for "WaitTime".
        /// </summary>
        /// <param name="nOid">
        ///    The identifier of the component.
        /// </param>
        /// <param name="value">
        ///    The new value of WaitTime.
        /// </param>
        [OperationContract(Name = "set_WaitTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WaitTime(int nOid, int value);
        #endregion

        #region LinkListerAccessors

        /// <summary>
        ///    This operation is used by the container indexer to add a new link entry.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the Container to access.
        /// </param>
        /// <param name="key1">
        ///    The index of the entry to be added. This value is −1 when the
        ///    new entry is appended at the end of the list.
        /// </param>
        /// <param name="value1">
        ///    Value of the new entry. Can not be "null".
        /// </param>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        ///    This operation is used by the container indexer to remove an entry.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the Container to access.
        /// </param>
        /// <param name="key1">
        ///    The attribute index of the entry to be removed.
        /// </param>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        ///    This operation is used by the container indexer to remove an entry.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the Container to access.
        /// </param>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);

        /// <summary>
        ///    This operation is used by the container indexer to add a new link entry.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the Container to access.
        /// </param>
        /// <param name="key1">
        ///    Always -1. No Physical index of the entry.
        /// </param>
        /// <param name="value1">
        ///    Value of the new entry. Can not be "null".
        /// </param>
        /// <returns>
        ///    The physical index of the new entry in the attribute.
        /// </returns>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        ///    This operation is used by the container indexer to add a new link entry.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the Container to access.
        /// </param>
        /// <param name="value">
        ///    Value of the new entry. Can not be "null".
        /// </param>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, int? value);

        /// <summary>
        ///    This operation is used by the container indexer to remove an entry.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the Container to access.
        /// </param>
        /// <param name="nIndex">
        ///    The index of the attribute of the entry to be removed.
        /// </param>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        ///    This operation is used by the container indexer to remove an entry.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the Container to access.
        /// </param>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);

        /// <summary>
        ///    This operation is used by the container indexer to swap two entries.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the PropertyManager to access.
        /// </param>
        /// <param name="nKey1">
        ///    The index of the first entry.
        /// </param>
        /// <param name="nKey2">
        ///    The index of the second entry.
        /// </param>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        ///    This operation is used by the container indexer to move an entry.
        /// </summary>
        /// <param name="nOid">
        ///    Identifier of the PropertyManager to access.
        /// </param>
        /// <param name="nKeyFrom">
        ///    The index of the entry to be moved.
        /// </param>
        /// <param name="nKeyTo">
        ///    The index of the entry where it shall be moved to.
        /// </param>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        #endregion
    }
}
