#region

using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

#endregion

// ReSharper disable once CheckNamespace
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Service Contract

    /// <summary>
    /// Server side business object.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICadWizardFormat")]
    public interface ICadWizardFormat
    {
        #region Creation and Destruction methods

        /// <summary>
        /// ICadWizardFormat::Load
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat Load(string strPathName);

        /// <summary>
        /// ICadWizardFormat::Load
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat LoadNi(string strPathName);

        /// <summary>
        /// ICadWizardFormat::Load
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat Load(int nOid);

        /// <summary>
        /// ICadWizardFormat::Load
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat LoadNi(int nOid);

        /// <summary>
        /// ICadWizardFormat::Create
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat CreateFromFolder(int nFolderId);

        /// <summary>
        /// ICadWizardFormat::CreateWithNameUserText
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// ICadWizardFormat::CreateWithName
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// ICadWizardFormat::Create
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// ICadWizardFormat::CreateWithNameUserText
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// ICadWizardFormat::CreateWithName
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// ICadWizardFormat::Delete
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// ICadWizardFormat::set_BottomOffsetX
        /// </summary>
        [OperationContract(Name = "set_BottomOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomOffsetX(int nOid, double value);

        /// <summary>
        /// ICadWizardFormat::set_BottomOffsetY
        /// </summary>
        [OperationContract(Name = "set_BottomOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomOffsetY(int nOid, double value);

        /// <summary>
        /// ICadWizardFormat::set_UnitType
        /// </summary>
        [OperationContract(Name = "set_UnitType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UnitType(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_UnitMultiplier
        /// </summary>
        [OperationContract(Name = "set_UnitMultiplier")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UnitMultiplier(int nOid, double value);

        /// <summary>
        /// ICadWizardFormat::set_CreateComponent
        /// </summary>
        [OperationContract(Name = "set_CreateComponent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CreateComponent(int nOid, bool value);

        /// <summary>
        /// ICadWizardFormat::set_CreatePackageForm
        /// </summary>
        [OperationContract(Name = "set_CreatePackageForm")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CreatePackageForm(int nOid, bool value);

        /// <summary>
        /// ICadWizardFormat::set_LegalChars
        /// </summary>
        [OperationContract(Name = "set_LegalChars")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LegalChars(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_CommentLine
        /// </summary>
        [OperationContract(Name = "set_CommentLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CommentLine(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_Radix
        /// </summary>
        [OperationContract(Name = "set_Radix")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Radix(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_RefDesPos
        /// </summary>
        [OperationContract(Name = "set_RefDesPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RefDesPos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_ComponentPos
        /// </summary>
        [OperationContract(Name = "set_ComponentPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentPos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_PackageFormPos
        /// </summary>
        [OperationContract(Name = "set_PackageFormPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PackageFormPos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_XPosition
        /// </summary>
        [OperationContract(Name = "set_XPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_XPosition(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_YPosition
        /// </summary>
        [OperationContract(Name = "set_YPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_YPosition(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_AnglePosition
        /// </summary>
        [OperationContract(Name = "set_AnglePosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AnglePosition(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_SidePos
        /// </summary>
        [OperationContract(Name = "set_SidePos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]        
        void set_SidePos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_CommentPos
        /// </summary>
        [OperationContract(Name = "set_CommentPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CommentPos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_TopName
        /// </summary>
        [OperationContract(Name = "set_TopName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopName(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_BottomName
        /// </summary>
        [OperationContract(Name = "set_BottomName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomName(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_TopRotateDirection
        /// </summary>
        [OperationContract(Name = "set_TopRotateDirection_Int")]       
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopRotateDirection_Int(int nOid, int value);
     
        /// <summary>
        /// ICadWizardFormat::set_TopRotateDirection
        /// </summary>
        [OperationContract(Name = "set_TopRotateDirection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_TopRotateDirection(int nOid, RotationDirection value);

        /// <summary>
        /// ICadWizardFormat::set_BottomRotateDirection
        /// </summary>
        [OperationContract(Name = "set_BottomRotateDirection_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomRotateDirection_Int(int nOid, int value);

         /// <summary>
        /// ICadWizardFormat::set_BottomRotateDirection
        /// </summary>
        [OperationContract(Name = "set_BottomRotateDirection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_BottomRotateDirection(int nOid, RotationDirection value);

        /// <summary>
        /// ICadWizardFormat::set_TopAngleOffset
        /// </summary>
        [OperationContract(Name = "set_TopAngleOffset")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopAngleOffset(int nOid, double value);

        /// <summary>
        /// ICadWizardFormat::set_BottomAngleOffset
        /// </summary>
        [OperationContract(Name = "set_BottomAngleOffset")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomAngleOffset(int nOid, double value);

        /// <summary>
        /// ICadWizardFormat::set_TopSideOrient
        /// </summary>
        [OperationContract(Name = "set_TopSideOrient")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopSideOrient(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_BottomSideOrient
        /// </summary>
        [OperationContract(Name = "set_BottomSideOrient")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomSideOrient(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_TCDAO
        /// </summary>
        [OperationContract(Name = "set_TCDAO")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TCDAO(int nOid, bool value);

        /// <summary>
        /// ICadWizardFormat::set_FieldDelimiter
        /// </summary>
        [OperationContract(Name = "set_FieldDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FieldDelimiter(int nOid, string value);       

        /// <summary>
        /// ICadWizardFormat::set_ComponentFolder
        /// </summary>
        [OperationContract(Name = "set_ComponentFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentFolder(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_PackageFormFolder
        /// </summary>
        [OperationContract(Name = "set_PackageFormFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PackageFormFolder(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_ComponentReadFolder
        /// </summary>
        [OperationContract(Name = "set_ComponentReadFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentReadFolder(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_ComponentShapeReadFolder
        /// </summary>
        [OperationContract(Name = "set_ComponentShapeReadFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentShapeReadFolder(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_CADShape
        /// </summary>
        [OperationContract(Name = "set_CADShape")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CADShape(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_CADDescription
        /// </summary>
        [OperationContract(Name = "set_CADDescription")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CADDescription(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_ComponentDescription
        /// </summary>
        [OperationContract(Name = "set_ComponentDescription")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentDescription(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::set_CADShapePos
        /// </summary>
        [OperationContract(Name = "set_CADShapePos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CADShapePos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_CADDescriptionPos
        /// </summary>
        [OperationContract(Name = "set_CADDescriptionPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CADDescriptionPos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_ComponentDescriptionPos
        /// </summary>
        [OperationContract(Name = "set_ComponentDescriptionPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentDescriptionPos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_LevelPos
        /// </summary>
        [OperationContract(Name = "set_LevelPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LevelPos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_OmitPos
        /// </summary>
        [OperationContract(Name = "set_OmitPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OmitPos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_ExlusivePos
        /// </summary>
        [OperationContract(Name = "set_ExlusivePos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ExlusivePos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_Barcode1Pos
        /// </summary>
        [OperationContract(Name = "set_Barcode1Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode1Pos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_Barcode2Pos
        /// </summary>
        [OperationContract(Name = "set_Barcode2Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode2Pos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_Barcode3Pos
        /// </summary>
        [OperationContract(Name = "set_Barcode3Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode3Pos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_Barcode4Pos
        /// </summary>
        [OperationContract(Name = "set_Barcode4Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode4Pos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_Barcode5Pos
        /// </summary>
        [OperationContract(Name = "set_Barcode5Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode5Pos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_Barcode6Pos
        /// </summary>
        [OperationContract(Name = "set_Barcode6Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode6Pos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_TransparentPos
        /// </summary>
        [OperationContract(Name = "set_TransparentPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TransparentPos(int nOid, int value);

        /// <summary>
        /// ICadWizardFormat::set_MappingDataPos
        /// </summary>
        [OperationContract(Name = "set_MappingDataPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MappingDataPos(int nOid, int value);
       
        /// <summary>
        /// ICadWizardFormat::get_MappingRules
        /// </summary>
        [OperationContract(Name = "get_MappingRulesNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        CadImportMappingRule get_MappingRulesNi(int nOid);

        /// <summary>
        /// ICadWizardFormat::get_MappingRules
        /// </summary>
        [OperationContract(Name = "get_MappingRules")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadImportMappingRule get_MappingRules(int nOid);

        /// <summary>
        /// ICadWizardFormat::set_MappingRules
        /// </summary>
        [OperationContract(Name = "set_MappingRules")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MappingRules(int nOid, int? value);

        /// <summary>
        /// ICadWizardFormat::set_MappingRulesRef
        /// </summary>
        [OperationContract(Name = "set_MappingRulesRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MappingRulesRef(int nOid, int? nCouplerOid);

        /// <summary>
        /// ICadWizardFormat::get_MappingRulesRef
        /// </summary>
        [OperationContract(Name = "get_MappingRulesRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_MappingRulesRef(int nOid);

        /// <summary>
        /// ICadWizardFormat::set_TopOffsetX
        /// </summary>
        [OperationContract(Name = "set_TopOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopOffsetX(int nOid, double value);

        /// <summary>
        /// ICadWizardFormat::set_TopOffsetY
        /// </summary>
        [OperationContract(Name = "set_TopOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopOffsetY(int nOid, double value);

        /// <summary>
        /// ICadWizardFormat::set_MatchComponentsRecursively
        /// </summary>
        [OperationContract(Name = "set_MatchComponentsRecursively")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MatchComponentsRecursively(int nOid, bool value);

        /// <summary>
        /// ICadWizardFormat::set_MatchComponentShapesRecursively
        /// </summary>
        [OperationContract(Name = "set_MatchComponentShapesRecursively")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MatchComponentShapesRecursively(int nOid, bool value);

        /// <summary>
        /// ICadWizardFormat::get_TabDelimiter
        /// </summary>
        [OperationContract(Name = "get_TabDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]       
        bool get_TabDelimiter(int nOid);

        /// <summary>
        /// ICadWizardFormat::set_TabDelimiter
        /// </summary>
        [OperationContract(Name = "set_TabDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TabDelimiter(int nOid, bool value);

        /// <summary>
        /// ICadWizardFormat::get_SpaceDelimiter
        /// </summary>
        [OperationContract(Name = "get_SpaceDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SpaceDelimiter(int nOid);

        /// <summary>
        /// ICadWizardFormat::set_SpaceDelimiter
        /// </summary>
        [OperationContract(Name = "set_SpaceDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SpaceDelimiter(int nOid, bool value);

        /// <summary>
        /// ICadWizardFormat::get_SemiColonDelimiter
        /// </summary>
        [OperationContract(Name = "get_SemiColonDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SemiColonDelimiter(int nOid);

        /// <summary>
        /// ICadWizardFormat::set_SemiColonDelimiter
        /// </summary>
        [OperationContract(Name = "set_SemiColonDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SemiColonDelimiter(int nOid, bool value);

        /// <summary>
        /// ICadWizardFormat::get_CommaDelimiter
        /// </summary>
        [OperationContract(Name = "get_CommaDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_CommaDelimiter(int nOid);

        /// <summary>
        /// ICadWizardFormat::set_CommaDelimiter
        /// </summary>
        [OperationContract(Name = "set_CommaDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CommaDelimiter(int nOid, bool value);

        /// <summary>
        /// ICadWizardFormat::get_FieldDelimiterExt
        /// </summary>
        [OperationContract(Name = "get_FieldDelimiterExt")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_FieldDelimiterExt(int nOid);

        /// <summary>
        /// ICadWizardFormat::get_OtherDelimiter
        /// </summary>
        [OperationContract(Name = "get_OtherDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_OtherDelimiter(int nOid);

        /// <summary>
        /// ICadWizardFormat::set_OtherDelimiter
        /// </summary>
        [OperationContract(Name = "set_OtherDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OtherDelimiter(int nOid, string value);

        /// <summary>
        /// ICadWizardFormat::IllegalChars_Add
        /// </summary>
        [OperationContract(Name = "IllegalCharsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void IllegalCharsAdd(int nOid, string key1, string value1);

        /// <summary>
        /// ICadWizardFormat::IllegalChars_Remove
        /// </summary>
        [OperationContract(Name = "IllegalCharsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void IllegalCharsRemove(int nOid, string key1);

        /// <summary>
        /// ICadWizardFormat::IllegalChars_Clear
        /// </summary>
        [OperationContract(Name = "IllegalCharsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void IllegalCharsClear(int nOid);

        /// <summary>
        /// ICadWizardFormat::IllegalChars_Add2
        /// </summary>
        [OperationContract(Name = "IllegalCharsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int IllegalCharsAdd2(int nOid, string key1, string value1);

        /// <summary>
        /// ICadWizardFormat::SystemIllegalChars_Add
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SystemIllegalCharsAdd(int nOid, string key1, string value1);

        /// <summary>
        /// ICadWizardFormat::SystemIllegalChars_Remove
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SystemIllegalCharsRemove(int nOid, string key1);

        /// <summary>
        /// ICadWizardFormat::SystemIllegalChars_Clear
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SystemIllegalCharsClear(int nOid);

        /// <summary>
        /// ICadWizardFormat::SystemIllegalChars_Add2
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int SystemIllegalCharsAdd2(int nOid, string key1, string value1);

        #endregion Creation and Destruction methods


    }

    #endregion Service Contract
}
