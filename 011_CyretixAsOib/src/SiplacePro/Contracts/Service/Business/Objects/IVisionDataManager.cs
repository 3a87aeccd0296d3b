/*
 * Declares the WCF service contract through which clients read, store and remove vision data
 * addressed by line, station, component shape, camera type and vision type, and set or look up
 * default entries at system, line and station level. Most operations come in pairs. One form is
 * marked Obsolete and carries the vision type as BlobVisionType (and the scope as
 * ObjectServerType). Its _Int twin carries the same values as plain int, with the same argument
 * order. Every operation can fail with a SiplaceProInterfaceFault. The contract requires a
 * session, so all calls through one client channel belong to one service session.
 */
using System;
using System.Collections.Generic;
using System.Messaging;
using System.Transactions;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using StaticShapeType = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.StaticShapeType;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse to open this contract over a binding that has no
    /// sessions. The Namespace string becomes the XML namespace of the contract's messages, so
    /// changing it breaks clients built against the current value.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVisionDataManager")]
    public interface IVisionDataManager
    {
        
        /// <summary>
        /// Obsolete with no message only raises a compiler warning for callers; the operation stays
        /// on the wire. The result is a list of pairs rather than a dictionary, so the type keeps
        /// order and does not force each CameraType to appear once.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType>> GetCameraTypes(System.Nullable<int> pCompShape);
        
        /// <summary>
        /// Returns Station paired with CameraBlob for the given shape, camera type and vision type.
        /// All three filter inputs are optional at the type level, because the two ids are
        /// nullable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetStationDefaults(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType);
        
        /// <summary>
        /// Line-level counterpart of GetStationDefaults. It takes the same arguments and returns
        /// Line instead of Station as the pair key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetLineDefaults(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType);
        
        /// <summary>
        /// The key of each entry is itself a pair of CameraType and BlobVisionType, so a client
        /// reads Key.Key, Key.Value and then Value to get the CameraBlob.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetSystemDefaults(System.Nullable<int> pCompShape);
        
        /// <summary>
        /// Same as GetCameraTypes except that the pair value is an int where the obsolete form has
        /// BlobVisionType. A client moving between the two must map the enum to int itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>> GetCameraTypes_Int(System.Nullable<int> pCompShape);
        
        /// <summary>
        /// Identical to GetStationDefaults with nVisionType passed as int instead of the enum.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetStationDefaults_Int(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType);
        
        /// <summary>
        /// Identical to GetLineDefaults with nVisionType passed as int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetLineDefaults_Int(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType);
        
        /// <summary>
        /// Nested pair as in GetSystemDefaults, but the inner value is an int vision type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetSystemDefaults_Int(System.Nullable<int> pCompShape);
        
        /// <summary>
        /// Name fixes the wire operation as LoadFromId, so renaming the C# method does not affect
        /// clients, while changing Name does.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager Load(int nOid);
        
        /// <summary>
        /// Same parameter and result as Load. In this contract it differs only by the
        /// ReferencePreservingDataContractFormat attribute and by the wire name LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [ReferencePreservingDataContractFormat()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager LoadNi(int nOid);
        
        /// <summary>
        /// Write operations take the blob as a nullable int (pCameraBlob), whereas GetVisionData
        /// returns a full CameraBlob object. Being void, the caller learns of a failure only
        /// through the fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void PutVisionData(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// The _Int form of PutVisionData, with nVisionType as int and every other argument
        /// unchanged in position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutVisionData_Int(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// The Make*Default operations differ only in which location they take: a line here, a
        /// station in MakeStationDefault, and none in MakeSystemDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void MakeLineDefault(System.Nullable<int> pLine, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// The _Int form of MakeLineDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void MakeLineDefault_Int(System.Nullable<int> pLine, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// Takes neither line nor station, only shape, camera type, vision type and blob.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void MakeSystemDefault(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// The _Int form of MakeSystemDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void MakeSystemDefault_Int(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// Takes the same five key arguments as GetVisionData but no blob argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void RemoveBlob(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType);
        
        /// <summary>
        /// The _Int form of RemoveBlob.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RemoveBlob_Int(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType);
        
        /// <summary>
        /// The read counterpart of PutVisionData. It takes the same key arguments and returns a
        /// CameraBlob object instead of accepting a blob id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob GetVisionData(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType);
        
        /// <summary>
        /// The _Int form of GetVisionData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob GetVisionData_Int(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType);
        
        /// <summary>
        /// Station-scoped twin of MakeLineDefault, with pStation in place of pLine.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void MakeStationDefault(System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// The _Int form of MakeStationDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void MakeStationDefault_Int(System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// Runs the other way from MakeSystemDefault: given a blob and a shape, it returns the
        /// vision type and hands back the CameraType through the out parameter. WCF carries that
        /// out value in the reply message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType FindSystemDefault(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        
        /// <summary>
        /// Same as FindSystemDefault, but the vision type comes back as int; the CameraType out
        /// parameter is unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int FindSystemDefault_Int(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        
        /// <summary>
        /// Like FindSystemDefault, with pLine as an extra third argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType FindLineDefault(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, System.Nullable<int> pLine, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        
        /// <summary>
        /// The _Int form of FindLineDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int FindLineDefault_Int(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, System.Nullable<int> pLine, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        
        /// <summary>
        /// Like FindLineDefault, with pStation in place of pLine.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType FindStationDefault(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, System.Nullable<int> pStation, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        
        /// <summary>
        /// The _Int form of FindStationDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int FindStationDefault_Int(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, System.Nullable<int> pStation, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        
        /// <summary>
        /// Same parameter list as MakeSystemDefault; the contract itself distinguishes the two only
        /// by name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void PutSystemDefault(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// The _Int form of PutSystemDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutSystemDefault_Int(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// The first parameter is named spLine, not pLine as elsewhere. WCF uses parameter names as
        /// message element names, so renaming it changes the wire format.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void PutLineDefault(System.Nullable<int> spLine, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// The _Int form of PutLineDefault, keeping the spLine parameter name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutLineDefault_Int(System.Nullable<int> spLine, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// Station twin of PutLineDefault, likewise using the parameter name spStation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void PutStationDefault(System.Nullable<int> spStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// The _Int form of PutStationDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutStationDefault_Int(System.Nullable<int> spStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
        
        /// <summary>
        /// Same key arguments as GetVisionData, plus an out ObjectServerType ostBlobScope that is
        /// returned alongside the blob in the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob GetEffectiveVisionData(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType ostBlobScope);
        
        /// <summary>
        /// Both enum types become int here: nVisionType on input and ostBlobScope on output.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob GetEffectiveVisionData_Int(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, out int ostBlobScope);

        /// <summary>
        /// Name repeats the method name, so the wire name stays fixed if the C# method is renamed.
        /// It pairs key1 with value1, and both may be null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BlobContainersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BlobContainersAdd(System.Nullable<int> key1, System.Nullable<int> value1);

        /// <summary>
        /// Takes only the nullable key1 used by BlobContainersAdd.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BlobContainersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BlobContainersRemove(System.Nullable<int> key1);

        /// <summary>
        /// Takes no arguments; like the other void operations, a failure reaches the client only as
        /// a SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BlobContainersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BlobContainersClear();    
        
    }
}
