/*
 * Defines a session-bound WCF service contract for remotely handling a line control data object.
 * It lets a client create the object, reload it from persistent store, report changed
 * associations, and edit three map-valued properties (download data, next-manufactured data and
 * connection information) one entry at a time. Each object-specific call names its target by an
 * OID, parent id and server id triple. Each int-based operation that carries an obsolete message
 * has a matching _Long operation taking long ids. Every operation declares
 * SiplaceProInterfaceFault as its typed fault, and the contract also inherits the ping operation
 * of IChannelPing.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF reject, when the service or client is built, any binding that
    /// cannot carry a session. The Namespace value becomes part of the contract's XML and WSDL
    /// names, so changing it breaks existing clients.
    /// </summary>
    [ServiceContract(
    SessionMode=SessionMode.Required, 
    Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineControlData")]
    public interface ILineControlData : IChannelPing {
        
        #region ILineControlData methods
        
        // Methods used for initial creation of the object
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData CreateInitialized();
        
        
        // Methods used for reloading object data from persistent store
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LineControlData Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id replacement for Reload. An id such as 3,000,000,000 is above
        /// int.MaxValue (2,147,483,647), so it can only reach the server through this overload.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData Reload_Long(long nOid, long nParentId, long nServerId);
        
        // Methods used for changing associations for referenced objects
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        /// <summary>
        /// With no Name given, WCF uses the method name AssociationChanged_Int as the wire
        /// operation name. Here the association is passed as a plain int rather than as
        /// AssociationId.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the object ids were widened to long. The association id stays an int, and there is
        /// no long-id operation that takes AssociationId.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Like every returned LineControlData, the result is deserialized on the client. Changing
        /// the returned instance does not reach the server until it is sent back through another
        /// call.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData Create();
        
        /// <summary>
        /// The initial data travels as a serialized data contract, so the server works on its own
        /// copy of dcInitializeData.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData CreateWithInitialData(LineControlData dcInitializeData);
        
        
        // Methods used to modify content of object properties Of Type  Map 
        [OperationContract(Name="DownloadDataAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DownloadDataAdd(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> key1, Nullable<int> value1);
        
        /// <summary>
        /// Adds one key/value entry to the download-data map of the object named by the id triple.
        /// Key and value are nullable, so a null can be sent on the wire.
        /// </summary>
        [OperationContract(Name="DownloadDataAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DownloadDataAdd_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    Nullable<long> key1, Nullable<long> value1);
        
        /// <summary>
        /// Removes one key from the download-data map through the int ids. Its replacement is
        /// DownloadDataRemove_Long.
        /// </summary>
        [OperationContract(Name="DownloadDataRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DownloadDataRemove(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> key1);
        
        /// <summary>
        /// Only the key is needed to remove an entry; no value is passed.
        /// </summary>
        [OperationContract(Name="DownloadDataRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DownloadDataRemove_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    Nullable<long> key1);
        
        /// <summary>
        /// Empties the whole download-data map of the object named by the int ids.
        /// </summary>
        [OperationContract(Name="DownloadDataClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DownloadDataClear(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Clears the download-data map for long ids, and takes no key or value.
        /// </summary>
        [OperationContract(Name="DownloadDataClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DownloadDataClear_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        
        /// <summary>
        /// Applies the same add pattern to the next-manufactured-data map, with int keys, values
        /// and ids.
        /// </summary>
        [OperationContract(Name="NextManufacturedDataAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedDataAdd(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> key1, Nullable<int> value1);
        
        /// <summary>
        /// Long-id and long-entry form of adding to the next-manufactured-data map.
        /// </summary>
        [OperationContract(Name="NextManufacturedDataAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedDataAdd_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    Nullable<long> key1, Nullable<long> value1);
        
        /// <summary>
        /// Removes a next-manufactured-data entry by key through the int ids.
        /// </summary>
        [OperationContract(Name="NextManufacturedDataRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedDataRemove(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> key1);
        
        /// <summary>
        /// Long-id form of removing a next-manufactured-data entry by key.
        /// </summary>
        [OperationContract(Name="NextManufacturedDataRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedDataRemove_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    Nullable<long> key1);
        
        /// <summary>
        /// Empties the next-manufactured-data map of the object named by the int ids.
        /// </summary>
        [OperationContract(Name="NextManufacturedDataClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedDataClear(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Long-id form of clearing the next-manufactured-data map.
        /// </summary>
        [OperationContract(Name="NextManufacturedDataClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedDataClear_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        
        /// <summary>
        /// Applies the same add pattern to the connection-information map through the int ids.
        /// </summary>
        [OperationContract(Name="ConnectionInformationAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConnectionInformationAdd(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> key1, Nullable<int> value1);
        
        /// <summary>
        /// Long-id form of adding a connection-information entry. Key and value are nullable longs.
        /// </summary>
        [OperationContract(Name="ConnectionInformationAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConnectionInformationAdd_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    Nullable<long> key1, Nullable<long> value1);
        
        /// <summary>
        /// Removes a connection-information entry by key through the int ids.
        /// </summary>
        [OperationContract(Name="ConnectionInformationRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConnectionInformationRemove(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> key1);
        
        /// <summary>
        /// Long-id form of removing a connection-information entry by key.
        /// </summary>
        [OperationContract(Name="ConnectionInformationRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConnectionInformationRemove_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    Nullable<long> key1);
        
        /// <summary>
        /// Empties the connection-information map of the object named by the int ids.
        /// </summary>
        [OperationContract(Name="ConnectionInformationClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConnectionInformationClear(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Long-id form of clearing the connection-information map. Like every operation here, it
        /// reports failures as SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name="ConnectionInformationClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConnectionInformationClear_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        #endregion
    }
}
