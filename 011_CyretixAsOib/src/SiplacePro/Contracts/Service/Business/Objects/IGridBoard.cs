/*
 * Declares a session-bound WCF service contract for remote editing of GridBoard data objects.
 * Clients obtain a board by path or by object id, or create one in a folder. They then change it
 * one value per call through setter-style operations and through keyed or indexed collection
 * operations, each naming the board by nOid. Overloaded C# methods are kept apart on the wire by
 * the explicit Name of each OperationContract. Every operation declares SiplaceProInterfaceFault
 * as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using Cyretix.As.Oib.Common.Localisation;
  using Cyretix.As.Oib.Common.Localisation.Stl;
  using Cyretix.As.Oib.Common.ServiceModel.Attributes;
  using global::System.ServiceModel;
  using global::System.ServiceModel.Description;

  /// <summary>
  /// Sessions are required, so the binding must support them. The namespace URI qualifies every
  /// message of this contract, and changing it breaks clients built against the current one.
  /// </summary>
  [ServiceContract (
    SessionMode=SessionMode.Required,
    Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGridBoard")]
  public interface IGridBoard
  {
  #region IGridBoard impl

    /// <summary>
    /// WCF does not allow two operations with the same name, so the string overload keeps the wire
    /// name Load while the Int32 overload below is published as LoadFromId. Changing either Name
    /// breaks existing clients even though the C# signatures stay the same.
    /// </summary>
    [OperationContract(Name=
      "Load"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard Load(global::System.String strPathName);
    
    /// <summary>
    /// Has the same parameter and return type as Load(string), and differs in the contract only by
    /// ReferencePreservingDataContractFormat. Signature changes must therefore be made to both
    /// variants together.
    /// </summary>
    [OperationContract(Name=
      "LoadNi"
      )
    ]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard LoadNi(global::System.String strPathName);
    
    /// <summary>
    /// Loads by object id rather than by path name. The C# name Load is shared with the string
    /// overload, so only the Name value distinguishes the two for WCF.
    /// </summary>
    [OperationContract(Name=
      "LoadFromId"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard Load(global::System.Int32 nOid);
    
    /// <summary>
    /// Id-based counterpart of LoadNi, carrying the same ReferencePreservingDataContractFormat
    /// attribute.
    /// </summary>
    [OperationContract(Name=
      "LoadFromIdNi"
      )
    ]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard LoadNi(global::System.Int32 nOid);
    
    /// <summary>
    /// The three creation operations build a board in the folder given by nFolderId. The WithName
    /// and WithNameUserText variants also pass the name and user text strings, and each returns the
    /// full GridBoard data.
    /// </summary>
    [OperationContract(Name=
      "CreateFromFolder"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard CreateFromFolder(global::System.Int32 nFolderId);
    
    [OperationContract(Name=
      "CreateFromFolderWithNameUserText"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard CreateFromFolderWithNameUserText(
      global::System.Int32 nFolderId,
      global::System.String strName,
      global::System.String strUserText);
    
    [OperationContract(Name=
      "CreateFromFolderWithName"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard CreateFromFolderWithName(
      global::System.Int32 nFolderId,
      global::System.String strName);
    
    /// <summary>
    /// These repeat the three folder-based creation shapes above, but return an
    /// Architecture.Objects.Identity instead of the GridBoard data. An Identity of this type is
    /// what the obsolete Delete operation takes.
    /// </summary>
    [OperationContract(Name=
      "CreateIdentityFromFolder"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(global::System.Int32 nFolderId);
    
    [OperationContract(Name=
      "CreateIdentityFromFolderWithNameUserText"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(
      global::System.Int32 nFolderId,
      global::System.String strName,
      global::System.String strUserText);
    
    [OperationContract(Name=
      "CreateIdentityFromFolderWithName"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(
      global::System.Int32 nFolderId,
      global::System.String strName);
    
    /// <summary>
    /// The C# method is Delete but its wire name is DeleteFromIdentity. Obsolete only produces
    /// compiler warnings for C# callers, and the operation is still published by the contract.
    /// </summary>
    [OperationContract(Name=
      "DeleteFromIdentity"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [global::System.Obsolete]
    void Delete(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
    
    /// <summary>
    /// Both count queries take only the board's nOid and return an Int32 computed by the service.
    /// </summary>
    [OperationContract(Name=
      "CalculateCountOfRepresentativePanels"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int32 CalculateCountOfRepresentativePanels(global::System.Int32 nOid);
    
    [OperationContract(Name=
      "GetExclusivePlacementsCount"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int32 GetExclusivePlacementsCount(global::System.Int32 nOid);
    
    /// <summary>
    /// Setter-style operations follow, each with a wire name that mirrors a .NET property setter
    /// name. Each takes the board's nOid and one new value, so every property change is a separate
    /// request and none of them returns a value.
    /// </summary>
    [OperationContract(Name=
      "set_Length"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Length(
      global::System.Int32 nOid,
      global::System.Double value);
    
    [OperationContract(Name=
      "set_Width"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Width(
      global::System.Int32 nOid,
      global::System.Double value);
    
    [OperationContract(Name=
      "set_Height"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Height(
      global::System.Int32 nOid,
      global::System.Double value);
    
    /// <summary>
    /// The two traceability flags are independent operations, so setting both takes two calls with
    /// the same nOid.
    /// </summary>
    [OperationContract(Name=
      "set_RequiresTraceInformation"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_RequiresTraceInformation(
      global::System.Int32 nOid,
      global::System.Boolean value);
    
    [OperationContract(Name=
      "set_RequiresPCBBarcodeForTraceability"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_RequiresPCBBarcodeForTraceability(
      global::System.Int32 nOid,
      global::System.Boolean value);
    
    /// <summary>
    /// Takes a System.Drawing.Color as the value, so both service and client need that type for the
    /// parameter to be sent.
    /// </summary>
    [OperationContract(Name=
      "set_Color"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Color(
      global::System.Int32 nOid,
      global::System.Drawing.Color value);
    
    [OperationContract(Name=
      "set_Transparent"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Transparent(
      global::System.Int32 nOid,
      global::System.Boolean value);
    
    /// <summary>
    /// Operations whose names end in _Int carry their value as a plain Int32, and the meaning of
    /// each number is set by the service, not by this contract.
    /// </summary>
    [OperationContract(Name=
      "set_DefaultBoardOrientation_Int"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_DefaultBoardOrientation_Int(
      global::System.Int32 nOid,
      global::System.Int32 value);
    
    /// <summary>
    /// TransparencyLevel has no _Int suffix but also takes an Int32, while set_Transparent above is
    /// a separate Boolean operation.
    /// </summary>
    [OperationContract(Name=
      "set_TransparencyLevel"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_TransparencyLevel(
      global::System.Int32 nOid,
      global::System.Int32 value);
    
    [OperationContract(Name=
      "set_CorrectionMethod_Int"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CorrectionMethod_Int(
      global::System.Int32 nOid,
      global::System.Int32 value);
    
    /// <summary>
    /// The zero-point offset is split into separate X and Y operations, so moving it on both axes
    /// takes two calls with the same nOid.
    /// </summary>
    [OperationContract(Name=
      "set_OffsetZeroPointX"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetZeroPointX(
      global::System.Int32 nOid,
      global::System.Double value);
    
    [OperationContract(Name=
      "set_OffsetZeroPointY"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetZeroPointY(
      global::System.Int32 nOid,
      global::System.Double value);
    
    [OperationContract(Name=
      "set_EnforcedFiducialCount_Int"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_EnforcedFiducialCount_Int(
      global::System.Int32 nOid,
      global::System.Int32 value);
    
    [OperationContract(Name=
      "set_UseExtendedFiducialSet"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_UseExtendedFiducialSet(
      global::System.Int32 nOid,
      global::System.Boolean value);
    
    [OperationContract(Name=
      "set_BoardWeightClass_Int"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_BoardWeightClass_Int(
      global::System.Int32 nOid,
      global::System.Int32 value);
    
    [OperationContract(Name=
      "set_FiducialMeasurementExpirationTime"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_FiducialMeasurementExpirationTime(
      global::System.Int32 nOid,
      global::System.Int32 value);
    
    [OperationContract(Name=
      "set_EnforceMeasureOfHeightMeasurementPoints"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_EnforceMeasureOfHeightMeasurementPoints(
      global::System.Int32 nOid,
      global::System.Boolean value);
    
    [OperationContract(Name=
      "set_DualGantryAlignmentPositionCorrectionMode_Int"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_DualGantryAlignmentPositionCorrectionMode_Int(
      global::System.Int32 nOid,
      global::System.Int32 value);
    
    /// <summary>
    /// GridPanelTypes is edited as a keyed collection. Add sends a String key with a nullable Int32
    /// value, so null can be passed as the value; Remove needs only the key, and Clear only the
    /// board id.
    /// </summary>
    [OperationContract(Name=
      "GridPanelTypesAdd"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GridPanelTypesAdd(
      global::System.Int32 nOid,
      global::System.String key1,
      global::System.Int32? value1);
    
    [OperationContract(Name=
      "GridPanelTypesRemove"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GridPanelTypesRemove(
      global::System.Int32 nOid,
      global::System.String key1);
    
    [OperationContract(Name=
      "GridPanelTypesClear"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GridPanelTypesClear(global::System.Int32 nOid);
    
    /// <summary>
    /// GridPanels uses the same keyed shape as GridPanelTypes, with a String key and a nullable
    /// Int32 value.
    /// </summary>
    [OperationContract(Name=
      "GridPanelsAdd"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GridPanelsAdd(
      global::System.Int32 nOid,
      global::System.String key1,
      global::System.Int32? value1);
    
    [OperationContract(Name=
      "GridPanelsRemove"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GridPanelsRemove(
      global::System.Int32 nOid,
      global::System.String key1);
    
    [OperationContract(Name=
      "GridPanelsClear"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GridPanelsClear(global::System.Int32 nOid);
    
    /// <summary>
    /// Comments swaps the key and value types of the panel collections: here the key is an Int32
    /// and the value a String.
    /// </summary>
    [OperationContract(Name=
      "CommentsAdd"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CommentsAdd(
      global::System.Int32 nOid,
      global::System.Int32 key1,
      global::System.String value1);
    
    [OperationContract(Name=
      "CommentsRemove"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CommentsRemove(
      global::System.Int32 nOid,
      global::System.Int32 key1);
    
    [OperationContract(Name=
      "CommentsClear"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CommentsClear(global::System.Int32 nOid);
    
    /// <summary>
    /// Takes the same arguments as CommentsAdd but returns an Int32, under the separate wire name
    /// CommentsAdd2.
    /// </summary>
    [OperationContract(Name=
      "CommentsAdd2"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int32 CommentsAdd2(
      global::System.Int32 nOid,
      global::System.Int32 key1,
      global::System.String value1);
    
    /// <summary>
    /// ExternalLinks is edited by position rather than by key. Add sends only a nullable Int32
    /// value, Remove takes nIndex, and Swap and Move each take two positions.
    /// </summary>
    [OperationContract(Name=
      "ExternalLinksAdd"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksAdd(
      global::System.Int32 nOid,
      global::System.Int32? value);
    
    [OperationContract(Name=
      "ExternalLinksRemove"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksRemove(
      global::System.Int32 nOid,
      global::System.Int32 nIndex);
    
    [OperationContract(Name=
      "ExternalLinksClear"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksClear(global::System.Int32 nOid);
    
    /// <summary>
    /// Swap takes the pair nKey1 and nKey2, and Move below takes nKeyFrom and nKeyTo, each
    /// alongside the board id.
    /// </summary>
    [OperationContract(Name=
      "ExternalLinksSwap"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksSwap(
      global::System.Int32 nOid,
      global::System.Int32 nKey1,
      global::System.Int32 nKey2);
    
    [OperationContract(Name=
      "ExternalLinksMove"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksMove(
      global::System.Int32 nOid,
      global::System.Int32 nKeyFrom,
      global::System.Int32 nKeyTo);
    
    /// <summary>
    /// VacuumToolList repeats the ExternalLinks operations one for one: nullable Int32 values,
    /// index-based Remove, and two-position Swap and Move.
    /// </summary>
    [OperationContract(Name=
      "VacuumToolListAdd"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void VacuumToolListAdd(
      global::System.Int32 nOid,
      global::System.Int32? value);
    
    [OperationContract(Name=
      "VacuumToolListRemove"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void VacuumToolListRemove(
      global::System.Int32 nOid,
      global::System.Int32 nIndex);
    
    [OperationContract(Name=
      "VacuumToolListClear"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void VacuumToolListClear(global::System.Int32 nOid);
    
    [OperationContract(Name=
      "VacuumToolListSwap"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void VacuumToolListSwap(
      global::System.Int32 nOid,
      global::System.Int32 nKey1,
      global::System.Int32 nKey2);
    
    /// <summary>
    /// Last of the list operations; like every other operation here, it declares its failure as a
    /// SiplaceProInterfaceFault.
    /// </summary>
    [OperationContract(Name=
      "VacuumToolListMove"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void VacuumToolListMove(
      global::System.Int32 nOid,
      global::System.Int32 nKeyFrom,
      global::System.Int32 nKeyTo);
    
  #endregion
  }
}
