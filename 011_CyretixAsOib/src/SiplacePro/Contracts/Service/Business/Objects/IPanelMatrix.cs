namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// Panel matrix object
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPa" +
        "nelMatrix")]
    public interface IPanelMatrix
    {
        
        /// <summary>
        /// Creates an inialized instance of PanelMatrix.
        /// </summary>
        /// <returns>Data contract containing initial value.</returns>
        /// <param name="nRows">Number of Rows</param>
        /// <param name="nColumns">Number of Columns</param>
        /// <param name="nOriginalPanelPosX">OriginalPanelPosX</param>
        /// <param name="nOriginalPanelPosY">OriginalPanelPosY</param>
        /// <param name="nDuplicateId">DuplicateId</param>
        /// <param name="dOffsetX">PanelOffsetX</param>
        /// <param name="dOffsetY">PanelOffsetY</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix CreateInitialized(System.Nullable<int> nRows, System.Nullable<int> nColumns, System.Nullable<int> nOriginalPanelPosX, System.Nullable<int> nOriginalPanelPosY, System.Nullable<int> nDuplicateId, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY);
        
        /// <summary>
        /// Add to PanelBarcodeFiducialReferences
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PanelBarcodeFiducialReferencesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PanelBarcodeFiducialReferencesAdd(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        
        /// <summary>
        /// Remove a pair from PanelBarcodeFiducialReferences
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PanelBarcodeFiducialReferencesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PanelBarcodeFiducialReferencesRemove(int nOid, int nParentId, int nServerId, int key1, int key2);
        
        /// <summary>
        /// Remove all PanelBarcodeFiducialReferences
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PanelBarcodeFiducialReferencesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PanelBarcodeFiducialReferencesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Add to PanelBarcodeFiducialReferences
        /// </summary>
        /// <returns>A new unique key to access this added element later on.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="PanelBarcodeFiducialReferencesAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int PanelBarcodeFiducialReferencesAdd2(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        
        /// <summary>
        /// Loads PanelMatrix by its OID (server-wide unique Id).
        /// </summary>
        /// <returns>Data contract containing the requested object.</returns>
        /// <param name="nOid">The server-wide unique Id of the object to load.</param>
        /// <param name="nParentId">(unused)</param>
        /// <param name="nServerId">(unused)</param>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Signals to the SiPlaceProServer that a specified association has changed.
        /// </summary>
        /// <param name="nOid">OID (server wide unique Id) of the object to reload.</param>
        /// <param name="nParentId">OID of the attacher, can be 0 if the object is top level</param>
        /// <param name="nServerId">unused</param>
        /// <param name="aid">ID see <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId"/></param>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Signals to the SiPlaceProServer that a specified association has changed.
        /// </summary>
        /// <param name="nOid">OID (server wide unique Id) of the object to reload.</param>
        /// <param name="nParentId">OID of the attacher, can be 0 if the object is top level</param>
        /// <param name="nServerId">unused</param>
        /// <param name="aid">AID</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Creates a new uninitialized PanelMatrix.
        /// </summary>
        /// <returns>Data contract containing the newly created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix Create();
        
        /// <summary>
        /// Creates a new initialized PanelMatrix.
        /// </summary>
        /// <returns>Data contract containing the newly created object.</returns>
        /// <param name="dcInitializeData">Contains the initial value of the object to create.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix dcInitializeData);
        
        /// <summary>
        /// Gets the matrix size.
        /// </summary>
        /// <param name="nOid">The server-wide unique Id of the object.</param>
        /// <param name="nParentId">The attacher of the object, can be 0 if the object is top level.</param>
        /// <param name="nServerId">unused</param>
        /// <param name="plRows">Matrix rows.</param>
        /// <param name="plColumns">Matrix columns</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetMatrixSize(int nOid, int nParentId, int nServerId, out int plRows, out int plColumns);
        
        /// <summary>
        /// Sets the matrix size.
        /// </summary>
        /// <param name="nOid">The server-wide unique Id of the object.</param>
        /// <param name="nParentId">The attacher of the object, can be 0 if the object is top level.</param>
        /// <param name="nServerId">unused</param>
        /// <param name="lRows">Matrix rows.</param>
        /// <param name="lColumns">Matrix columns</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetMatrixSize(int nOid, int nParentId, int nServerId, int lRows, int lColumns);
        
        /// <summary>
        /// Gets the panel offset.
        /// </summary>
        /// <param name="nOid">The server-wide unique Id of the object.</param>
        /// <param name="nParentId">The attacher of the object, can be 0 if the object is top level.</param>
        /// <param name="nServerId">unused</param>
        /// <param name="pdX">The panel offset of x.</param>
        /// <param name="pdY">The panel offset of y.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        
        /// <summary>
        /// Sets the panel offset.
        /// </summary>
        /// <param name="nOid">The server-wide unique Id of the object.</param>
        /// <param name="nParentId">The attacher of the object, can be 0 if the object is top level.</param>
        /// <param name="nServerId">unused</param>
        /// <param name="dX">The panel offset of x.</param>
        /// <param name="dY">The panel offset of y.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY);
        
        /// <summary>
        /// Gets the panel offset of a specific panel in the panel matrix.
        /// </summary>
        /// <returns>position (X,Y,R) of the panel</returns>
        /// <param name="nOid">The server-wide unique Id of the object.</param>
        /// <param name="nParentId">The attacher of the object, can be 0 if the object is top level.</param>
        /// <param name="nServerId">unused</param>
        /// <param name="lrow">The row in the matrix.</param>
        /// <param name="lcol">The column in the matrix.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position GetMatrixPanelOffsets(int nOid, int nParentId, int nServerId, int lrow, int lcol);
        
        /// <summary>
        /// Gets the name of the panel at the position.
        /// </summary>
        /// <returns>The name</returns>
        /// <param name="nOid">The server-wide unique Id of the object.</param>
        /// <param name="nParentId">The attacher of the object, can be 0 if the object is top level.</param>
        /// <param name="nServerId">unused</param>
        /// <param name="lrow">The row in the matrix.</param>
        /// <param name="lcol">The column in the matrix.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetName(int nOid, int nParentId, int nServerId, int lrow, int lcol);
        
        /// <summary>
        /// Omits all panels
        /// </summary>
        /// <param name="nOid">The server-wide unique Id of the object.</param>
        /// <param name="nParentId">The attacher of the object, can be 0 if the object is top level.</param>
        /// <param name="nServerId">unused</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OmitAllPanels(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Omits a panel
        /// </summary>
        /// <param name="nOid">The server-wide unique Id of the object.</param>
        /// <param name="nParentId">The attacher of the object, can be 0 if the object is top level.</param>
        /// <param name="nServerId">unused</param>
        /// <param name="nRow">Row</param>
        /// <param name="nColumn">Column</param>
        /// <param name="bOmit">omit the panel if true, deomit it els</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OmitPanel(int nOid, int nParentId, int nServerId, int nRow, int nColumn, bool bOmit);
        
        /// <summary>
        /// Places all panels
        /// </summary>
        /// <param name="nOid">The server-wide unique Id of the object.</param>
        /// <param name="nParentId">The attacher of the object, can be 0 if the object is top level.</param>
        /// <param name="nServerId">unused</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PlaceAllPanels(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Duplicates the panel matrix.
        /// </summary>
        /// <returns>The new PanelMatrix</returns>
        /// <param name="nOid">The server-wide unique Id of the object.</param>
        /// <param name="nParentId">The attacher of the object, can be 0 if the object is top level.</param>
        /// <param name="nServerId">unused</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix Duplicate(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sets only the row count of the matrix with OID nOid. This contract has no get_Rows, so
        /// read the count back through GetMatrixSize or Reload. The Name value fixes the
        /// operation's wire name, so it must keep matching the server even if the C# method is
        /// renamed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Rows")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Rows(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Column counterpart of set_Rows, again with no matching getter here. SetMatrixSize sends
        /// rows and columns in one call. Calling set_Rows and then set_Columns makes two separate
        /// request-reply exchanges, and either one can fault on its own.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Columns")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Columns(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the value that CreateInitialized receives as nOriginalPanelPosX. Here it is a plain
        /// int, while CreateInitialized takes int?, so this setter cannot send an absent value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OriginalPanelPosX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OriginalPanelPosX(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Y counterpart of set_OriginalPanelPosX, with the same non-nullable parameter. A
        /// server-side failure reaches the caller as a FaultException of SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OriginalPanelPosY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OriginalPanelPosY(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the value CreateInitialized takes as nDuplicateId. This is a separate operation
        /// from Duplicate, which returns a new PanelMatrix instead of changing this one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DuplicateId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DuplicateId(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Read half of a getter and setter pair; plain rows have only set_Rows in this contract.
        /// Like every per-object operation here, it addresses the matrix by nOid. nParentId may be
        /// 0 for a top-level object, and nServerId is unused.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RowsWithNameUpdate")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_RowsWithNameUpdate(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Write half of the RowsWithNameUpdate pair. The operation is request-reply rather than
        /// one-way, so the call blocks until the server answers, and a failure is rethrown on the
        /// client as a FaultException of SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RowsWithNameUpdate")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RowsWithNameUpdate(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Read half of the column pair, mirroring get_RowsWithNameUpdate.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ColumnsWithNameUpdate")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ColumnsWithNameUpdate(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Write half of the column pair. It is a distinct operation from set_Columns and
        /// SetMatrixSize, and its wire name must stay exactly as declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ColumnsWithNameUpdate")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ColumnsWithNameUpdate(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Returns the name of the matrix object itself. The name of one panel at a row and column
        /// comes from GetName, and the PanelNames collection is edited through the PanelNames
        /// operations further down.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Name(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sends the string as given. The contract does no checking on the client, so null or empty
        /// values travel to the server, and the server decides whether to fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Writes one axis of the offset that SetOffset sets as a pair and GetOffset reads back
        /// through out parameters. Other contracts also declare set_OffsetX, but each lives under
        /// its own service namespace, so the operations do not collide.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Y axis of the offset. Setting X and Y with two calls makes two round trips; SetOffset
        /// does both in one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Add to PanelInkSpotReferences
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PanelInkSpotReferencesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PanelInkSpotReferencesAdd(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        
        /// <summary>
        /// Remove a pair from PanelInkSpotReferences
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PanelInkSpotReferencesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PanelInkSpotReferencesRemove(int nOid, int nParentId, int nServerId, int key1, int key2);
        
        /// <summary>
        /// Remove all PanelInkSpotReferences
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PanelInkSpotReferencesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PanelInkSpotReferencesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Add to PanelInkSpotReferences
        /// </summary>
        /// <returns>A new unique key to access this added element later on.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="PanelInkSpotReferencesAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int PanelInkSpotReferencesAdd2(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        
        /// <summary>
        /// Add to OmittedPanels
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OmittedPanelsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OmittedPanelsAdd(int nOid, int nParentId, int nServerId, int key1, int key2, bool value1);
        
        /// <summary>
        /// Remove a pair from OmittedPanels
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OmittedPanelsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OmittedPanelsRemove(int nOid, int nParentId, int nServerId, int key1, int key2);
        
        /// <summary>
        /// Remove all OmittedPanels
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OmittedPanelsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OmittedPanelsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Add to OmittedPanels
        /// </summary>
        /// <returns>A new unique key to access this added element later on.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="OmittedPanelsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int OmittedPanelsAdd2(int nOid, int nParentId, int nServerId, int key1, int key2, bool value1);
        
        /// <summary>
        /// Add to PanelNames
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PanelNamesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PanelNamesAdd(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        
        /// <summary>
        /// Remove a pair from PanelNames
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PanelNamesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PanelNamesRemove(int nOid, int nParentId, int nServerId, int key1, int key2);
        
        /// <summary>
        /// Remove all PanelNames
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PanelNamesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PanelNamesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Add to PanelNames
        /// </summary>
        /// <returns>A new unique key to access this added element later on.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="PanelNamesAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int PanelNamesAdd2(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
    }
}
