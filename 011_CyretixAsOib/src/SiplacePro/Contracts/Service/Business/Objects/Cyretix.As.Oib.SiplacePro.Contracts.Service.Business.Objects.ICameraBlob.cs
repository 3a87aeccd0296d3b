/*
 * Declares the session-bound WCF service contract through which clients create, reload and edit
 * camera blob objects. Create, CreateWithInitialData and the obsolete CreateInitialized return a
 * new CameraBlob data contract, and Reload fetches the current state. The set_ operations change
 * one property at a time. They name the object by the nOid, nParentId and nServerId triple, which
 * the caller supplies on every call. Any operation may answer with the declared fault type instead
 * of a result, and clients receive it as a FaultException of that type.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Channels;
    using Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    
    
    /// <summary>
    /// SessionMode.Required means the endpoint binding must support sessions or the service will
    /// not open. WCF builds each default action from the namespace, the contract name and the
    /// operation name, so changing the namespace string or any Name breaks existing clients.
    /// </summary>
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "CameraBlob")]
    public interface ICameraBlob {
        
        [OperationContractAttribute(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob Reload(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="AssociationChanged")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is set, so the wire name is the method name itself, AssociationChanged_Int. It
        /// takes the association as a plain int, where the obsolete operation above takes an
        /// AssociationId.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [OperationContractAttribute(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob Create();
        
        [OperationContractAttribute(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dcInitializeData);
        
        [OperationContractAttribute(Name="set_MeasureTimeOnStation")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_MeasureTimeOnStation(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="set_Created")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Created(int nOid, int nParentId, int nServerId, System.DateTime value);
        
        [OperationContractAttribute(Name="set_Stream")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Stream(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Int form of set_Type. The BlobType-typed version below is marked obsolete, so new
        /// callers pass an int here instead.
        /// </summary>
        [OperationContractAttribute(Name="set_Type_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Type_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_Type")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void set_Type(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobType value);
        
        [OperationContractAttribute(Name="get_CreatedDateString")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string get_CreatedDateString(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Builds an object from optional values: the three nullable arguments may be sent as null,
        /// while objStream must always carry an int.
        /// </summary>
        [OperationContractAttribute(Name="CreateInitialized")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob CreateInitialized(System.Nullable<double> dMeasureTimeOnStation, System.Nullable<System.DateTime> objCreated, int objStream, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobType> objType);
    }
}
