/*
 * Declares the WCF service contract for remote operations on a panel matrix object. Apart from the
 * three create operations, every operation names its target object by an object id, a parent id
 * and a server id, and acts on that object's rows, columns, offsets, name, omitted panels, panel
 * names and barcode-fiducial or ink-spot references. Each operation that takes these ids as int is
 * marked obsolete and has a twin ending in "_Long" that takes them as long. The contract requires
 * a session, so calls from one proxy share one channel session, and every operation can report
 * failure as a typed SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session. The Namespace
    /// string becomes the XML namespace of the contract's messages, so changing it breaks clients
    /// built against the current one. Deriving from IChannelPing adds that interface's operations
    /// to this same endpoint.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPanelMatrix", SessionMode=SessionMode.Required)]
    public interface IPanelMatrix : IChannelPing
    {
        /// <summary>
        /// Every argument is a nullable value type, so a caller can leave any of them out. The
        /// result comes back as a PanelMatrix data object, not as an id triple.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PanelMatrix CreateInitialized(int? nRows, int? nColumns, int? nOriginalPanelPosX, int? nOriginalPanelPosY, int? nDuplicateId, double? dOffsetX, double? dOffsetY);
        /// <summary>
        /// The explicit Name fixes the wire operation name, so renaming the C# method does not
        /// change the message. Obsolete only makes callers compiling against this interface get a
        /// warning; the operation stays callable over the wire. An int id tops out at
        /// 2,147,483,647, so an object id of 3,000,000,000 can only be addressed through the _Long
        /// form.
        /// </summary>
        [OperationContract(Name="PanelBarcodeFiducialReferencesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PanelBarcodeFiducialReferencesAdd(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        /// <summary>
        /// The _Long forms need their own distinct Name because WCF requires every operation name
        /// in a contract to be unique. Both forms still take the entry keys and value as int, int
        /// and string; only the three ids are widened.
        /// </summary>
        [OperationContract(Name="PanelBarcodeFiducialReferencesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PanelBarcodeFiducialReferencesAdd_Long(long nOid, long nParentId, long nServerId, int key1, int key2, string value1);
        /// <summary>
        /// An entry is picked by the same key1 and key2 pair that was passed to the add call; no
        /// value is needed.
        /// </summary>
        [OperationContract(Name="PanelBarcodeFiducialReferencesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PanelBarcodeFiducialReferencesRemove(int nOid, int nParentId, int nServerId, int key1, int key2);
        /// <summary>
        /// Same key pair as the int form, with the three ids widened to long.
        /// </summary>
        [OperationContract(Name="PanelBarcodeFiducialReferencesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PanelBarcodeFiducialReferencesRemove_Long(long nOid, long nParentId, long nServerId, int key1, int key2);
        /// <summary>
        /// Takes no keys, so it applies to the whole reference collection of the addressed object
        /// rather than to one entry.
        /// </summary>
        [OperationContract(Name="PanelBarcodeFiducialReferencesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PanelBarcodeFiducialReferencesClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Long-id twin of the clear operation above.
        /// </summary>
        [OperationContract(Name="PanelBarcodeFiducialReferencesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PanelBarcodeFiducialReferencesClear_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Takes the same arguments as PanelBarcodeFiducialReferencesAdd but returns an int instead
        /// of nothing.
        /// </summary>
        [OperationContract(Name="PanelBarcodeFiducialReferencesAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int PanelBarcodeFiducialReferencesAdd2(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        /// <summary>
        /// The return type widens to long together with the ids, so it matches the id width of the
        /// call.
        /// </summary>
        [OperationContract(Name="PanelBarcodeFiducialReferencesAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long PanelBarcodeFiducialReferencesAdd2_Long(long nOid, long nParentId, long nServerId, int key1, int key2, string value1);
        /// <summary>
        /// Returns a full PanelMatrix data object for the addressed id triple.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PanelMatrix Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PanelMatrix Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The bare Obsolete attribute carries no message, unlike the other obsolete members. This
        /// form takes the association as an AssociationId value, and it has no _Long twin.
        /// </summary>
        [OperationContract(Name="AssociationChanged"), Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// No Name is given, so the wire name is the method name itself. The association is passed
        /// as a plain int rather than as an AssociationId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// The long-id twin of AssociationChanged_Int; the association argument stays an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Takes no arguments and returns the new object as a PanelMatrix data object.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PanelMatrix Create();
        /// <summary>
        /// The caller supplies a whole PanelMatrix as the starting data, where CreateInitialized
        /// takes the separate nullable fields instead.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PanelMatrix CreateWithInitialData(PanelMatrix dcInitializeData);
        /// <summary>
        /// WCF returns out parameters in the reply message, so both the row count and the column
        /// count arrive in one round trip.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetMatrixSize(int nOid, int nParentId, int nServerId, out int plRows, out int plColumns);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetMatrixSize_Long(long nOid, long nParentId, long nServerId, out int plRows, out int plColumns);
        /// <summary>
        /// Sets rows and columns together in a single call, where set_Rows and set_Columns each set
        /// one of them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetMatrixSize(int nOid, int nParentId, int nServerId, int lRows, int lColumns);
        /// <summary>
        /// Only the three ids are widened; the row and column counts stay int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetMatrixSize_Long(long nOid, long nParentId, long nServerId, int lRows, int lColumns);
        /// <summary>
        /// Both offset parts come back as out parameters in one reply, as doubles.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        /// <summary>
        /// Long-id twin of GetOffset.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
        /// <summary>
        /// Writes both offset parts in one call; set_OffsetX and set_OffsetY write them one at a
        /// time.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset_Long(long nOid, long nParentId, long nServerId, double dX, double dY);
        /// <summary>
        /// Picks a single panel by row and column and returns its offsets as a Position object.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Position GetMatrixPanelOffsets(int nOid, int nParentId, int nServerId, int lrow, int lcol);
        /// <summary>
        /// The row and column indexes stay int in the long-id form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Position GetMatrixPanelOffsets_Long(long nOid, long nParentId, long nServerId, int lrow, int lcol);
        /// <summary>
        /// Returns the name of one panel, picked by row and column. get_Name returns the name of
        /// the matrix itself.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string GetName(int nOid, int nParentId, int nServerId, int lrow, int lcol);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetName_Long(long nOid, long nParentId, long nServerId, int lrow, int lcol);
        /// <summary>
        /// Takes no row or column, so it applies to every panel of the addressed matrix.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void OmitAllPanels(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void OmitAllPanels_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The bool argument carries the omit state for the single panel picked by nRow and
        /// nColumn.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void OmitPanel(int nOid, int nParentId, int nServerId, int nRow, int nColumn, bool bOmit);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void OmitPanel_Long(long nOid, long nParentId, long nServerId, int nRow, int nColumn, bool bOmit);
        /// <summary>
        /// Takes no row or column, so it applies to every panel, like OmitAllPanels.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PlaceAllPanels(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PlaceAllPanels_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Returns the result as a PanelMatrix data object, like the create operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PanelMatrix Duplicate(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PanelMatrix Duplicate_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Operations named like property accessors are ordinary methods, because WCF operation
        /// contracts attach only to methods, not properties. Each takes the target's id triple
        /// followed by the new value.
        /// </summary>
        [OperationContract(Name="set_Rows")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Rows(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// Long-id twin of set_Rows; the value stays an int.
        /// </summary>
        [OperationContract(Name="set_Rows_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Rows_Long(long nOid, long nParentId, long nServerId, int value);
        [OperationContract(Name="set_Columns")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Columns(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_Columns_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Columns_Long(long nOid, long nParentId, long nServerId, int value);
        [OperationContract(Name="set_OriginalPanelPosX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OriginalPanelPosX(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_OriginalPanelPosX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OriginalPanelPosX_Long(long nOid, long nParentId, long nServerId, int value);
        [OperationContract(Name="set_OriginalPanelPosY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OriginalPanelPosY(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_OriginalPanelPosY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OriginalPanelPosY_Long(long nOid, long nParentId, long nServerId, int value);
        [OperationContract(Name="set_DuplicateId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DuplicateId(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_DuplicateId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DuplicateId_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// The only getter for the row count in this contract, paired with set_RowsWithNameUpdate
        /// below.
        /// </summary>
        [OperationContract(Name="get_RowsWithNameUpdate")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RowsWithNameUpdate(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_RowsWithNameUpdate_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_RowsWithNameUpdate_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="set_RowsWithNameUpdate")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RowsWithNameUpdate(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_RowsWithNameUpdate_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RowsWithNameUpdate_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// The only getter for the column count in this contract, paired with
        /// set_ColumnsWithNameUpdate below.
        /// </summary>
        [OperationContract(Name="get_ColumnsWithNameUpdate")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ColumnsWithNameUpdate(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_ColumnsWithNameUpdate_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ColumnsWithNameUpdate_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="set_ColumnsWithNameUpdate")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ColumnsWithNameUpdate(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_ColumnsWithNameUpdate_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ColumnsWithNameUpdate_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// Reads the name of the matrix as a whole, with no row or column argument.
        /// </summary>
        [OperationContract(Name="get_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_Name(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_Name_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Name_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The value is a string here; the other setters take int or double.
        /// </summary>
        [OperationContract(Name="set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name="set_Name_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
        /// <summary>
        /// Sets only the X part of the offset. SetOffset sets X and Y together.
        /// </summary>
        [OperationContract(Name="set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Sets only the Y part of the offset.
        /// </summary>
        [OperationContract(Name="set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Follows the same add, add2, remove and clear shape as the barcode-fiducial references,
        /// with the same key pair and string value.
        /// </summary>
        [OperationContract(Name="PanelInkSpotReferencesAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int PanelInkSpotReferencesAdd2(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        [OperationContract(Name="PanelInkSpotReferencesAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long PanelInkSpotReferencesAdd2_Long(long nOid, long nParentId, long nServerId, int key1, int key2, string value1);
        [OperationContract(Name="PanelInkSpotReferencesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PanelInkSpotReferencesAdd(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        [OperationContract(Name="PanelInkSpotReferencesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PanelInkSpotReferencesAdd_Long(long nOid, long nParentId, long nServerId, int key1, int key2, string value1);
        /// <summary>
        /// The entry to remove is picked by its key pair alone.
        /// </summary>
        [OperationContract(Name="PanelInkSpotReferencesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PanelInkSpotReferencesRemove(int nOid, int nParentId, int nServerId, int key1, int key2);
        [OperationContract(Name="PanelInkSpotReferencesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PanelInkSpotReferencesRemove_Long(long nOid, long nParentId, long nServerId, int key1, int key2);
        [OperationContract(Name="PanelInkSpotReferencesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PanelInkSpotReferencesClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="PanelInkSpotReferencesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PanelInkSpotReferencesClear_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Unlike the other keyed collections, the value here is a bool, not a string.
        /// </summary>
        [OperationContract(Name="OmittedPanelsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int OmittedPanelsAdd2(int nOid, int nParentId, int nServerId, int key1, int key2, bool value1);
        [OperationContract(Name="OmittedPanelsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long OmittedPanelsAdd2_Long(long nOid, long nParentId, long nServerId, int key1, int key2, bool value1);
        /// <summary>
        /// Same arguments as OmittedPanelsAdd2, but with no return value.
        /// </summary>
        [OperationContract(Name="OmittedPanelsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void OmittedPanelsAdd(int nOid, int nParentId, int nServerId, int key1, int key2, bool value1);
        [OperationContract(Name="OmittedPanelsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void OmittedPanelsAdd_Long(long nOid, long nParentId, long nServerId, int key1, int key2, bool value1);
        /// <summary>
        /// The entry to remove is picked by its key pair alone.
        /// </summary>
        [OperationContract(Name="OmittedPanelsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void OmittedPanelsRemove(int nOid, int nParentId, int nServerId, int key1, int key2);
        [OperationContract(Name="OmittedPanelsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void OmittedPanelsRemove_Long(long nOid, long nParentId, long nServerId, int key1, int key2);
        /// <summary>
        /// Applies to the whole omitted-panels collection of the addressed object.
        /// </summary>
        [OperationContract(Name="OmittedPanelsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void OmittedPanelsClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="OmittedPanelsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void OmittedPanelsClear_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Entries are keyed by a pair of ints and hold a string value.
        /// </summary>
        [OperationContract(Name="PanelNamesAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int PanelNamesAdd2(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        [OperationContract(Name="PanelNamesAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long PanelNamesAdd2_Long(long nOid, long nParentId, long nServerId, int key1, int key2, string value1);
        /// <summary>
        /// Same arguments as PanelNamesAdd2, but with no return value.
        /// </summary>
        [OperationContract(Name="PanelNamesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PanelNamesAdd(int nOid, int nParentId, int nServerId, int key1, int key2, string value1);
        [OperationContract(Name="PanelNamesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PanelNamesAdd_Long(long nOid, long nParentId, long nServerId, int key1, int key2, string value1);
        /// <summary>
        /// The entry to remove is picked by its key pair alone.
        /// </summary>
        [OperationContract(Name="PanelNamesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PanelNamesRemove(int nOid, int nParentId, int nServerId, int key1, int key2);
        [OperationContract(Name="PanelNamesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PanelNamesRemove_Long(long nOid, long nParentId, long nServerId, int key1, int key2);
        /// <summary>
        /// Applies to the whole panel-names collection of the addressed object.
        /// </summary>
        [OperationContract(Name="PanelNamesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PanelNamesClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Long-id twin of PanelNamesClear and the last operation of the contract.
        /// </summary>
        [OperationContract(Name="PanelNamesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PanelNamesClear_Long(long nOid, long nParentId, long nServerId);
    }
}
