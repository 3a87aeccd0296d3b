namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// Service contract definition of the service interface 'GridPackageMap'.
    /// </summary>
    [ServiceContract(Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGridPackageMap",
        SessionMode = SessionMode.Required)]
    public interface IGridPackageMap : IChannelPing
    {
        /// <summary>
        /// Reloads a object of the bussiness object 'GridPackageMap' from the back-end service.
        /// </summary>
        /// <param name="nOid">Identifies the object (double parameter need to be converted to decimal in visual basic 6 in order to use correct data type). We won't adjust datatype because changes in WSDL should be avoided.</param>
        /// <param name="nParentId">Identifies the parent object (double parameter need to be converted to decimal in visual basic 6 in order to use correct data type). We won't adjust datatype because changes in WSDL should be avoided.</param>
        /// <param name="nServerId">Identifies the server (double parameter need to be converted to decimal in visual basic 6 in order to use correct data type). We won't adjust datatype because changes in WSDL should be avoided.</param>
        /// <returns>The requested object.
        /// </returns>
        /// <exception cref="SiplaceProInterfaceFault">In case an error occurs in the business object layer.
        /// </exception>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        GridPackageMap Reload(int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Long-ID version of Reload. WCF cannot expose two operations with the same name, so each
        /// long overload carries its own "_Long" wire name next to the int one. Renaming either
        /// name changes the WSDL and breaks existing clients.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridPackageMap Reload_Long(long nOid,
                                      long nParentId,
                                      long nServerId);
        
        /// <summary>
        /// Adds or removes an association to a GridPackageMap.
        /// </summary>
        /// <param name="nOid">Identifies the object (double parameter need to be converted to decimal in visual basic 6 in order to use correct data type). We won't adjust datatype because changes in WSDL should be avoided.</param>
        /// <param name="nParentId">Identifies the parent object (double parameter need to be converted to decimal in visual basic 6 in order to use correct data type). We won't adjust datatype because changes in WSDL should be avoided.</param>
        /// <param name="nServerId">Identifies the server (double parameter need to be converted to decimal in visual basic 6 in order to use correct data type). We won't adjust datatype because changes in WSDL should be avoided.</param>
        /// <param name="aid">The association identifier.</param>
        /// <exception cref="SiplaceProInterfaceFault">In case an error occurs in the business object layer.
        /// </exception>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, 
            int nParentId, 
            int nServerId, 
            AssociationId aid);
        
        /// <summary>
        /// Takes the association identifier as a plain int instead of the AssociationId type. No
        /// Name is set, so the wire name is the method name, and renaming the method renames the
        /// operation.
        /// </summary>
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid,
                                    int nParentId, 
                                    int nServerId, 
                                    int aid);
        
        /// <summary>
        /// Long-ID version of AssociationChanged_Int. Only the object, parent and server IDs were
        /// widened; the association identifier stays an int on both versions.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid,
                                    long nParentId,
                                    long nServerId,
                                    int aid);
        
        /// <summary>
        /// Creates a new 'GridPackageMap' object.
        /// </summary>
        /// <remarks>
        /// Gets a new created GridPackageMap from the opened server with default settings. The object will be automatically written into the back-end service.
        /// </remarks>
        /// <exception cref="SiplaceProInterfaceFault">In case a problem arises during modification execution.
        /// </exception>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridPackageMap Create();

        /// <summary>
        /// Creates a map from a caller-supplied data contract rather than the default settings used
        /// by Create.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridPackageMap CreateWithInitialData(GridPackageMap dcInitializeData);
        
        /// <summary>
        /// Resizes the map to the given row and column counts. bPreserveContent is passed through
        /// to the back end, and this contract does not define how kept cells are mapped.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ResetMap(int nOid,
                        int nParentId,
                        int nServerId,
                        int lNewRowCount,
                        int lNewColumnCount,
                        bool bPreserveContent);
        
        /// <summary>
        /// Long-ID version of ResetMap. The new row and column counts stay int, so only the IDs
        /// change width between the two versions.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ResetMap_Long(long nOid,
                        long nParentId,
                        long nServerId,
                        int lNewRowCount,
                        int lNewColumnCount,
                        bool bPreserveContent);
        
        /// <summary>
        /// Reads the single designator character stored at one row and column cell. Valid index
        /// ranges are decided by the back end, and any failure reaches the client as a
        /// SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        char GetPackageTypeDesignator(int nOid,
                        int nParentId,
                        int nServerId,
                        int lRow,
                        int lColumn);
        
        /// <summary>
        /// Long-ID version of GetPackageTypeDesignator. Row and column stay int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        char GetPackageTypeDesignator_Long(long nOid,
                        long nParentId,
                        long nServerId,
                        int lRow,
                        int lColumn);
        
        /// <summary>
        /// Writes one designator character into a single cell.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetPackageTypeDesignator(int nOid,
                        int nParentId,
                        int nServerId,
                        int lRow,
                        int lColumn,
                        char cDesignator);
        
        /// <summary>
        /// Long-ID version of SetPackageTypeDesignator.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetPackageTypeDesignator_Long(long nOid,
                        long nParentId,
                        long nServerId,
                        int lRow,
                        int lColumn,
                        char cDesignator);
        
        /// <summary>
        /// Writes the same designator into every cell of the area from the start row and column to
        /// the end row and column. This contract does not say whether the end bounds are inclusive
        /// or how reversed bounds are handled.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FillPackageTypeDesignator(int nOid,
        int nParentId,
        int nServerId,
        int lStartRow,
        int lStartColumn,
        int lEndRow,
        int lEndColumn,
        char cDesignator);
        
        /// <summary>
        /// Long-ID version of FillPackageTypeDesignator. The rectangle bounds stay int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FillPackageTypeDesignator_Long(long nOid,
        long nParentId,
        long nServerId,
        int lStartRow,
        int lStartColumn,
        int lEndRow,
        int lEndColumn,
        char cDesignator);
        
        /// <summary>
        /// Replaces the whole map with a jagged array, one inner array per row. Nothing in this
        /// contract requires the rows to have equal length.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetMap(int nOid,
                        int nParentId,
                        int nServerId,
                        char[][] aNewMap);
        
        /// <summary>
        /// Long-ID version of SetMap.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetMap_Long(long nOid,
                        long nParentId,
                        long nServerId,
                        char[][] aNewMap);
        
        /// <summary>
        /// Returns the map as a jagged array of designator characters.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        char[][] GetMap(int nOid,
                        int nParentId,
                        int nServerId);

        /// <summary>
        /// Long-ID version of GetMap.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        char[][] GetMap_Long(long nOid,
                        long nParentId,
                        long nServerId);
        
        /// <summary>
        /// The explicit Name keeps the property-style wire name "get_ColumnCount" stable.
        /// </summary>
        [OperationContract(Name = "get_ColumnCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ColumnCount(int nOid,
                        int nParentId,
                        int nServerId);

        /// <summary>
        /// Long-ID version of get_ColumnCount.
        /// </summary>
        [OperationContract(Name = "get_ColumnCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ColumnCount_Long(long nOid,
                        long nParentId,
                        long nServerId);


        /// <summary>
        /// The explicit Name keeps the wire name "get_RowCount" stable.
        /// </summary>
        [OperationContract(Name = "get_RowCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RowCount(int nOid,
                        int nParentId,
                        int nServerId);

        /// <summary>
        /// Long-ID version of get_RowCount.
        /// </summary>
        [OperationContract(Name = "get_RowCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_RowCount_Long(long nOid,
                        long nParentId,
                        long nServerId);
        
        /// <summary>
        /// Returns the total number of spots in the map.
        /// </summary>
        [OperationContract(Name = "get_CountTotalSpots")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_CountTotalSpots(int nOid,
                        int nParentId,
                        int nServerId);

        /// <summary>
        /// Long-ID version of get_CountTotalSpots.
        /// </summary>
        [OperationContract(Name = "get_CountTotalSpots_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_CountTotalSpots_Long(long nOid,
                        long nParentId,
                        long nServerId);
        
        /// <summary>
        /// Returns the number of filled spots. Which designator counts as empty is decided by the
        /// back end.
        /// </summary>
        [OperationContract(Name = "get_CountTotalFilledSpots")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_CountTotalFilledSpots(int nOid,
                        int nParentId,
                        int nServerId);

        /// <summary>
        /// Long-ID version of get_CountTotalFilledSpots.
        /// </summary>
        [OperationContract(Name = "get_CountTotalFilledSpots_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_CountTotalFilledSpots_Long(long nOid,
                        long nParentId,
                        long nServerId);
        
        /// <summary>
        /// A separate operation from get_ListUsedPackageTypesDesignators with its own wire name.
        /// Both return a list of chars, so clients must call the one they mean.
        /// </summary>
        [OperationContract(Name = "get_ListUsedPackageTypesDesignatorsNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<char> get_ListUsedPackageTypesDesignatorsNi(int nOid,
                        int nParentId,
                        int nServerId);

        /// <summary>
        /// Long-ID version of get_ListUsedPackageTypesDesignatorsNi.
        /// </summary>
        [OperationContract(Name = "get_ListUsedPackageTypesDesignatorsNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<char> get_ListUsedPackageTypesDesignatorsNi_Long(long nOid,
                        long nParentId,
                        long nServerId);
        
        /// <summary>
        /// Returns the designators in use as a list of chars.
        /// </summary>
        [OperationContract(Name = "get_ListUsedPackageTypesDesignators")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<char> get_ListUsedPackageTypesDesignators(int nOid,
                        int nParentId,
                        int nServerId);

        /// <summary>
        /// Long-ID version of get_ListUsedPackageTypesDesignators.
        /// </summary>
        [OperationContract(Name = "get_ListUsedPackageTypesDesignators_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<char> get_ListUsedPackageTypesDesignators_Long(long nOid,
                        long nParentId,
                        long nServerId);
        
        /// <summary>
        /// Returns the used packages as a single string rather than a list, so the caller parses
        /// the format the back end produces.
        /// </summary>
        [OperationContract(Name = "get_UsedPackages")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_UsedPackages(int nOid,
                        int nParentId,
                        int nServerId);

        /// <summary>
        /// Long-ID version of get_UsedPackages.
        /// </summary>
        [OperationContract(Name = "get_UsedPackages_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_UsedPackages_Long(long nOid,
                        long nParentId,
                        long nServerId);
        
    }
}
