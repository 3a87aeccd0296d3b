/*
 * Declares the sessionful WCF service contract for a ReceptacleMatrix. A client can create or
 * reload one, report association changes, read or write its X and Y separation distance and its
 * row and column counts, and read its number of receptacles. Apart from the creation calls, each
 * operation addresses its target through nOid, nParentId and nServerId. Each such operation has an
 * Obsolete int form and a _Long form that widens only these identifiers; rows, columns and counts
 * stay int even in _Long forms. Separation distance and matrix size can be written as a pair in
 * one call or one value at a time. Each operation declared here may fail with a
 * SiplaceProInterfaceFault.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the host or channel factory opens, any binding
    /// that cannot keep a session. The Namespace qualifies every action and message name, so
    /// editing it breaks existing clients.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IReceptacleMatrix")]
    public interface IReceptacleMatrix : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Unlike the Receptacle contract's CreateInitialized, this one takes no arguments. It
        /// returns the new ReceptacleMatrix data object.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix CreateInitialized();
        /// <summary>
        /// The explicit Name fixes the wire name. The int identifiers cannot exceed int.MaxValue
        /// (2,147,483,647), so an identifier such as 3,000,000,000 needs Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix Reload(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        /// <summary>
        /// Given a distinct name because WCF requires unique operation names within a contract, so
        /// it cannot share Reload with the int form.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix Reload_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        /// <summary>
        /// Obsolete without a message, so the compiler shows its default warning. aid is typed as
        /// AssociationId here, while the _Int forms below take a plain int.
        /// </summary>
        [OperationContract(Name= "AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// No Name is given, so the method name is the wire name; renaming the method changes the
        /// contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int aid);
        /// <summary>
        /// Only the identifiers widen to long; aid remains int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    int aid);
        /// <summary>
        /// Takes no arguments and returns the ReceptacleMatrix data object the service created.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix Create();
        /// <summary>
        /// Sends a caller-built ReceptacleMatrix as initial data and returns a ReceptacleMatrix.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix dcInitializeData);
        /// <summary>
        /// Returns both separation distances through out parameters, which WCF carries in the
        /// reply. This saves the two round trips that get_SeparationDistanceX and
        /// get_SeparationDistanceY would cost.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSeparationDistance(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    out double pdX, 
                    out double pdY);
        /// <summary>
        /// Long-identifier form of GetSeparationDistance; pdX and pdY stay double.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSeparationDistance_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    out double pdX, 
                    out double pdY);
        /// <summary>
        /// Writes X and Y separation distance in one message. The set_SeparationDistanceX/Y
        /// operations write one axis each.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetSeparationDistance(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double dX, 
                    double dY);
        /// <summary>
        /// Long-identifier form of SetSeparationDistance.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetSeparationDistance_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double dX, 
                    double dY);
        /// <summary>
        /// Returns row and column counts together as int out parameters. The method returns void,
        /// so these two values are its whole result.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetMatrixSize(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    out int plRows, 
                    out int plColumns);
        /// <summary>
        /// The identifiers are long, but plRows and plColumns are still int, so widening the
        /// identifiers does not widen the counts.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetMatrixSize_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    out int plRows, 
                    out int plColumns);
        /// <summary>
        /// Sets rows and columns in one call. set_Rows and set_Columns each change a single count.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetMatrixSize(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int lRows, 
                    int lColumns);
        /// <summary>
        /// Long-identifier form of SetMatrixSize; lRows and lColumns stay int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetMatrixSize_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    int lRows, 
                    int lColumns);
        /// <summary>
        /// Reads only the X separation distance as the method result.
        /// </summary>
        [OperationContract(Name = "get_SeparationDistanceX")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_SeparationDistanceX(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        /// <summary>
        /// Long-identifier form of get_SeparationDistanceX.
        /// </summary>
        [OperationContract(Name = "get_SeparationDistanceX_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SeparationDistanceX_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        /// <summary>
        /// Writes only the X separation distance.
        /// </summary>
        [OperationContract(Name = "set_SeparationDistanceX")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SeparationDistanceX(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        [OperationContract(Name = "set_SeparationDistanceX_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SeparationDistanceX_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double value);
        /// <summary>
        /// Reads only the Y separation distance.
        /// </summary>
        [OperationContract(Name = "get_SeparationDistanceY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_SeparationDistanceY(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        [OperationContract(Name = "get_SeparationDistanceY_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SeparationDistanceY_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        /// <summary>
        /// Writes only the Y separation distance.
        /// </summary>
        [OperationContract(Name = "set_SeparationDistanceY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SeparationDistanceY(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        [OperationContract(Name = "set_SeparationDistanceY_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SeparationDistanceY_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double value);
        /// <summary>
        /// Only a getter is declared for this value in the contract, so clients can read the number
        /// of receptacles but not set it through this interface. The result is int.
        /// </summary>
        [OperationContract(Name = "get_NumberOfReceptacles")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_NumberOfReceptacles(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        /// <summary>
        /// Long-identifier form of get_NumberOfReceptacles; the count itself stays int.
        /// </summary>
        [OperationContract(Name = "get_NumberOfReceptacles_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_NumberOfReceptacles_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        /// <summary>
        /// Reads the row count alone; GetMatrixSize returns rows and columns together.
        /// </summary>
        [OperationContract(Name = "get_Rows")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Rows(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        [OperationContract(Name = "get_Rows_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Rows_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        /// <summary>
        /// Writes the row count alone, leaving the column count to set_Columns or SetMatrixSize.
        /// </summary>
        [OperationContract(Name = "set_Rows")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Rows(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        [OperationContract(Name = "set_Rows_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Rows_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    int value);
        /// <summary>
        /// Reads the column count alone.
        /// </summary>
        [OperationContract(Name = "get_Columns")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Columns(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        [OperationContract(Name = "get_Columns_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Columns_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        /// <summary>
        /// Writes the column count alone.
        /// </summary>
        [OperationContract(Name = "set_Columns")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Columns(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        /// <summary>
        /// Long-identifier form of set_Columns; value stays int.
        /// </summary>
        [OperationContract(Name = "set_Columns_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Columns_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    int value);
    }
}
