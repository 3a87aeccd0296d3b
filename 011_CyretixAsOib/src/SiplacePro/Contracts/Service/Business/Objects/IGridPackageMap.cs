/*
 * Declares a session-bound WCF service contract for GridPackageMap data objects, which hold a grid
 * of Char designators addressed by row and column. Apart from the two creation operations, every
 * operation names its object by the nOid, nParentId and nServerId triple. Callers can resize the
 * grid with ResetMap, read or write one cell, fill a range, or exchange the whole grid as a jagged
 * Char array. Accessor-style operations report the row and column counts, the spot counts, the
 * designators in use and the used packages. Every operation declares SiplaceProInterfaceFault as
 * its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using Cyretix.As.Oib.Common.Localisation;
  using Cyretix.As.Oib.Common.Localisation.Stl;
  using Cyretix.As.Oib.Common.ServiceModel.Attributes;
  using global::System.ServiceModel;
  using global::System.ServiceModel.Description;

  /// <summary>
  /// Sessions are required, so a binding without session support is rejected for this contract.
  /// </summary>
  [ServiceContract (
    SessionMode=SessionMode.Required,
    Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGridPackageMap")]
  public interface IGridPackageMap
  {
  #region IGridPackageMap impl

    [OperationContract(Name=
      "Reload"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageMap Reload(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId);
    
    /// <summary>
    /// Obsolete only raises compiler warnings. AssociationChanged_Int below is the same call with
    /// the association id sent as Int32 instead of AssociationId.
    /// </summary>
    [OperationContract(Name=
      "AssociationChanged"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [global::System.Obsolete]
    void AssociationChanged(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId,
      global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    [OperationContract(Name=
      "AssociationChanged_Int"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId,
      global::System.Int32 aid);
    
    [OperationContract(Name=
      "Create"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageMap Create();
    
    [OperationContract(Name=
      "CreateWithInitialData"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageMap CreateWithInitialData(
      global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageMap dcInitializeData);
    
    /// <summary>
    /// Sets new row and column counts in one call. bPreserveContent lets the caller choose whether
    /// existing designators are kept, and its effect when shrinking or growing is decided by the
    /// service.
    /// </summary>
    [OperationContract(Name=
      "ResetMap"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ResetMap(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId,
      global::System.Int32 lNewRowCount,
      global::System.Int32 lNewColumnCount,
      global::System.Boolean bPreserveContent);
    
    /// <summary>
    /// Single-cell access takes the row before the column. GetPackageTypeDesignator returns the
    /// Char at that cell, and SetPackageTypeDesignator below writes one.
    /// </summary>
    [OperationContract(Name=
      "GetPackageTypeDesignator"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Char GetPackageTypeDesignator(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId,
      global::System.Int32 lRow,
      global::System.Int32 lColumn);
    
    [OperationContract(Name=
      "SetPackageTypeDesignator"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetPackageTypeDesignator(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId,
      global::System.Int32 lRow,
      global::System.Int32 lColumn,
      global::System.Char cDesignator);
    
    /// <summary>
    /// Takes a start row and column, an end row and column, and one designator, so a range is
    /// written in a single request instead of one Set call per cell.
    /// </summary>
    [OperationContract(Name=
      "FillPackageTypeDesignator"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void FillPackageTypeDesignator(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId,
      global::System.Int32 lStartRow,
      global::System.Int32 lStartColumn,
      global::System.Int32 lEndRow,
      global::System.Int32 lEndColumn,
      global::System.Char cDesignator);
    
    /// <summary>
    /// The map travels as Char[][], a jagged array of rows, so the type itself does not require
    /// every row to have the same length. SetMap sends the grid and GetMap returns it in the same
    /// shape.
    /// </summary>
    [OperationContract(Name=
      "SetMap"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetMap(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId,
      global::System.Char[][] aNewMap);
    
    [OperationContract(Name=
      "GetMap"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Char[][] GetMap(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId);
    
    /// <summary>
    /// Accessor-style operations named after .NET property getters follow; each takes only the
    /// object triple and returns one value.
    /// </summary>
    [OperationContract(Name=
      "get_ColumnCount"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int32 get_ColumnCount(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId);
    
    [OperationContract(Name=
      "get_RowCount"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int32 get_RowCount(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId);
    
    /// <summary>
    /// CountTotalSpots and CountTotalFilledSpots are separate requests, so a caller comparing them
    /// makes two calls that can see different states if the map changes in between.
    /// </summary>
    [OperationContract(Name=
      "get_CountTotalSpots"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int32 get_CountTotalSpots(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId);
    
    [OperationContract(Name=
      "get_CountTotalFilledSpots"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int32 get_CountTotalFilledSpots(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId);
    
    /// <summary>
    /// The Ni variant returns the same List&lt;Char&gt; as get_ListUsedPackageTypesDesignators
    /// below and differs only by ReferencePreservingDataContractFormat.
    /// </summary>
    [OperationContract(Name=
      "get_ListUsedPackageTypesDesignatorsNi"
      )
    ]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Collections.Generic.List<global::System.Char> get_ListUsedPackageTypesDesignatorsNi(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId);
    
    [OperationContract(Name=
      "get_ListUsedPackageTypesDesignators"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Collections.Generic.List<global::System.Char> get_ListUsedPackageTypesDesignators(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId);
    
    /// <summary>
    /// Unlike the designator lists, used packages come back as a single String.
    /// </summary>
    [OperationContract(Name=
      "get_UsedPackages"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.String get_UsedPackages(
      global::System.Int32 nOid,
      global::System.Int32 nParentId,
      global::System.Int32 nServerId);
    
  #endregion
  }
}
