/*
 * Declares a WCF service contract whose operations pass CameraBlob objects and ids keyed by
 * combinations of line, station, CompShape, camera type and vision type, and load
 * VisionDataManager data objects. The contract requires a sessionful channel, so all calls made
 * through one proxy share one session. Most operations come in up to three shapes: one taking the
 * BlobVisionType enum with int ids, one taking the vision type as a plain int with int ids, and
 * one taking the vision type as int with long ids. Only the long-id shapes and the ClearAll
 * operations are not marked obsolete. Every operation declared here lists SiplaceProInterfaceFault
 * as its typed fault.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Service contract of VisionDataManager.
    /// </summary>
    [ServiceContract(
                    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVisionDataManager",
                    SessionMode = SessionMode.Required
    )]
    public interface IVisionDataManager : IChannelPing
    {
		#region Public And Protected
        #region Business Methods

        /// <summary>
        /// Enum-typed, int-id shape. Its Obsolete attribute has no message, so callers get a
        /// warning with no pointer to a replacement. The reply is a List of pairs rather than a
        /// dictionary, so the contract itself does not stop two entries from sharing the same
        /// CameraType key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType>> GetCameraTypes(System.Nullable<int> pCompShape);
        /// <summary>
        /// Obsolete affects only compile time: the operation still appears in the service metadata
        /// and is still callable on the wire. Deleting it from the interface removes the operation
        /// and breaks any client that still sends it. The reply pairs each Station with a
        /// CameraBlob.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetStationDefaults(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType);
        /// <summary>
        /// Matches GetStationDefaults, except that each reply entry is keyed by Line. Parameter
        /// names become element names in the request message, so renaming pCompShape, pCameraType
        /// or nVisionType changes the wire format even though C# callers would still compile.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetLineDefaults(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType);
        /// <summary>
        /// Takes no camera type or vision type. Instead, each entry's key is itself a pair, so one
        /// flat list can carry a two-part key. For example, one entry can map the key (camera type
        /// A, vision type V) to blob B.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetSystemDefaults(System.Nullable<int> pCompShape);
        /// <summary>
        /// Same reply as GetCameraTypes, with the vision type sent as a plain int instead of the
        /// enum. No Name is set, so the method name is the wire operation name. The _Int and _Long
        /// suffixes are what keep the names distinct, because one WCF contract cannot hold two
        /// operations with the same name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>> GetCameraTypes_Int(System.Nullable<int> pCompShape);
		
        /// <summary>
        /// Current form, with a nullable long id. Int ids stop at 2,147,483,647 and long ids at
        /// 9,223,372,036,854,775,807, so a CompShape id of 3,000,000,000 can be sent only through
        /// this operation. The vision type in the reply stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>> GetCameraTypes_Int_Long(System.Nullable<long> pCompShape);
        
        /// <summary>
        /// nVisionType is a plain, non-nullable int, so every request must carry a value. The two
        /// id arguments may be null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetStationDefaults_Int(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType);
		
        /// <summary>
        /// Both pCompShape and pCameraType are long here, while nVisionType stays int in this shape
        /// too.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetStationDefaults_Int_Long(System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType);
        
        /// <summary>
        /// Line-keyed counterpart of GetStationDefaults_Int. It has the same three inputs and the
        /// same reply element type, CameraBlob.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetLineDefaults_Int(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType);
		
        /// <summary>
        /// Long-id replacement for GetLineDefaults_Int. Apart from the id width, the inputs match
        /// the obsolete form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetLineDefaults_Int_Long(System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType);
        
        /// <summary>
        /// The composite key pairs CameraType with an int vision type, in place of the enum used by
        /// GetSystemDefaults.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetSystemDefaults_Int(System.Nullable<int> pCompShape);
		
        /// <summary>
        /// Long-id form of GetSystemDefaults_Int. The reply shape is unchanged, and only pCompShape
        /// is widened to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> GetSystemDefaults_Int_Long(System.Nullable<long> pCompShape);

        #endregion Business Methods
        #region Managed Methods

        /// <summary>
        /// Name sets the wire name to LoadFromId, so renaming the C# method leaves clients working,
        /// but editing Name breaks them. The id is a plain int, so one is always required.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager Load(int nOid);
        
		/// <summary>
		/// Wire name LoadFromId_Long. The reply is the VisionDataManager data type from the Data
		/// namespace, not a proxy for this interface.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]	
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager Load_Long(long nOid);

        /// <summary>
        /// Same parameter and return type as Load, exposed under its own wire name, LoadFromIdNi.
        /// Callers choose between the two only by operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager LoadNi(int nOid);
        
        /// <summary>
        /// Wire name LoadFromIdNi_Long. This is the long-id counterpart of LoadNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager LoadNi_Long(long nOid);

        #endregion Managed Methods
        #region Service Instance Methods

        /// <summary>
        /// IsOneWay is not set, so this is request-reply. The caller blocks until the operation
        /// finishes and receives any SiplaceProInterfaceFault, which is the only outcome signal a
        /// void operation gives. The blob is referenced by its id, pCameraBlob, not sent as a
        /// CameraBlob object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void PutVisionData(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        /// <summary>
        /// Same six inputs as PutVisionData, with the vision type as int. The position order of
        /// line, station, CompShape, camera type, vision type and blob is kept.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void PutVisionData_Int(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
		
        /// <summary>
        /// All five ids are long. Only nVisionType remains int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutVisionData_Int_Long(System.Nullable<long> pLine, System.Nullable<long> pStation, System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType, System.Nullable<long> pCameraBlob);
        
        /// <summary>
        /// Takes the same inputs as PutVisionData without pStation, so the request carries a line
        /// but no station.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void MakeLineDefault(System.Nullable<int> pLine, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        /// <summary>
        /// Int-vision-type form of MakeLineDefault. It keeps int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void MakeLineDefault_Int(System.Nullable<int> pLine, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
		
        /// <summary>
        /// Long-id form. Its parameter order matches MakeLineDefault_Int exactly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void MakeLineDefault_Int_Long(System.Nullable<long> pLine, System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType, System.Nullable<long> pCameraBlob);
        
        /// <summary>
        /// Takes neither a line nor a station, only CompShape, camera type, vision type and blob
        /// id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void MakeSystemDefault(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        /// <summary>
        /// Int-vision-type form of MakeSystemDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void MakeSystemDefault_Int(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
		
        /// <summary>
        /// Long-id form of MakeSystemDefault_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void MakeSystemDefault_Int_Long(System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType, System.Nullable<long> pCameraBlob);
        
        /// <summary>
        /// Takes the same five keys that GetVisionData takes, with no blob id, so a removal is
        /// addressed by the same key tuple a read uses.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void RemoveBlob(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType);
        /// <summary>
        /// Int-vision-type form of RemoveBlob. It uses the same key order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void RemoveBlob_Int(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType);
		
        /// <summary>
        /// Long-id form. The line, station, CompShape and camera type ids are all long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RemoveBlob_Int_Long(System.Nullable<long> pLine, System.Nullable<long> pStation, System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType);
        
        /// <summary>
        /// Returns a full CameraBlob object, whereas the write operations take only a blob id.
        /// CameraBlob is the reply type, so the reply can also come back as null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob GetVisionData(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType);
        /// <summary>
        /// Int-vision-type form of GetVisionData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob GetVisionData_Int(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType);
		
        /// <summary>
        /// Long-id form. Same five keys, same CameraBlob reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob GetVisionData_Int_Long(System.Nullable<long> pLine, System.Nullable<long> pStation, System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType);
        
        /// <summary>
        /// Mirrors MakeLineDefault, with pStation in place of pLine.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void MakeStationDefault(System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        /// <summary>
        /// Int-vision-type form of MakeStationDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void MakeStationDefault_Int(System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
		
        /// <summary>
        /// Long-id form of MakeStationDefault_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void MakeStationDefault_Int_Long(System.Nullable<long> pStation, System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType, System.Nullable<long> pCameraBlob);
        
        /// <summary>
        /// Works in the opposite direction from GetVisionData. It takes a blob id and a CompShape,
        /// and returns a vision type plus a CameraType through the out parameter. WCF sends out
        /// parameters in the reply message, so both values arrive in the same response.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType FindSystemDefault(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        /// <summary>
        /// Returns the vision type as int in place of the enum. The out CameraType is unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        int FindSystemDefault_Int(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
		
        /// <summary>
        /// The ids widen to long, but the returned vision type stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int FindSystemDefault_Int_Long(System.Nullable<long> pCameraBlob, System.Nullable<long> pCompShape, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        
        /// <summary>
        /// Adds pLine to FindSystemDefault's inputs. It returns the same enum result and the same
        /// out CameraType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType FindLineDefault(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, System.Nullable<int> pLine, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        /// <summary>
        /// Int-return form of FindLineDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        int FindLineDefault_Int(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, System.Nullable<int> pLine, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        
        /// <summary>
        /// Long-id form. pCameraBlob, pCompShape and pLine are all long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int FindLineDefault_Int_Long(System.Nullable<long> pCameraBlob, System.Nullable<long> pCompShape, System.Nullable<long> pLine, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);

        /// <summary>
        /// Adds pStation to FindSystemDefault's inputs. Its output shape is the same as
        /// FindLineDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType FindStationDefault(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, System.Nullable<int> pStation, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        /// <summary>
        /// Int-return form of FindStationDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        int FindStationDefault_Int(System.Nullable<int> pCameraBlob, System.Nullable<int> pCompShape, System.Nullable<int> pStation, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
		
        /// <summary>
        /// Long-id form of FindStationDefault_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int FindStationDefault_Int_Long(System.Nullable<long> pCameraBlob, System.Nullable<long> pCompShape, System.Nullable<long> pStation, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType ppCameraType);
        
        /// <summary>
        /// Has exactly the same parameter list as MakeSystemDefault, so the two are told apart only
        /// by operation name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void PutSystemDefault(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        /// <summary>
        /// Int-vision-type form of PutSystemDefault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void PutSystemDefault_Int(System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
        
		/// <summary>
		/// Long-id form of PutSystemDefault_Int.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutSystemDefault_Int_Long(System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType, System.Nullable<long> pCameraBlob);
        
        /// <summary>
        /// The line argument is named spLine here, where the other operations use pLine. That name
        /// is the element name in the request, so keep it unchanged to stay wire-compatible.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void PutLineDefault(System.Nullable<int> spLine, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        /// <summary>
        /// Keeps spLine and switches the vision type to int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void PutLineDefault_Int(System.Nullable<int> spLine, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
        
		/// <summary>
		/// Long-id form. It still uses spLine.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutLineDefault_Int_Long(System.Nullable<long> spLine, System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType, System.Nullable<long> pCameraBlob);
        
        /// <summary>
        /// The station argument is named spStation, unlike pStation elsewhere. As with spLine,
        /// renaming it changes the message format.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void PutStationDefault(System.Nullable<int> spStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, System.Nullable<int> pCameraBlob);
        /// <summary>
        /// Int-vision-type form of PutStationDefault. It keeps spStation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void PutStationDefault_Int(System.Nullable<int> spStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, System.Nullable<int> pCameraBlob);
		
        /// <summary>
        /// Long-id form of PutStationDefault_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutStationDefault_Int_Long(System.Nullable<long> spStation, System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType, System.Nullable<long> pCameraBlob);
        
        /// <summary>
        /// Takes the same five keys as GetVisionData, and also returns ostBlobScope, an
        /// ObjectServerType, through an out parameter. One reply therefore carries both the blob
        /// and that scope value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob GetEffectiveVisionData(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType nVisionType, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType ostBlobScope);
        /// <summary>
        /// The out scope is an int here, not an ObjectServerType, just as the vision type becomes
        /// an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob GetEffectiveVisionData_Int(System.Nullable<int> pLine, System.Nullable<int> pStation, System.Nullable<int> pCompShape, System.Nullable<int> pCameraType, int nVisionType, out int ostBlobScope);
        
		/// <summary>
		/// Long ids in, CameraBlob plus int scope out. This is the current form of
		/// GetEffectiveVisionData.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob GetEffectiveVisionData_Int_Long(System.Nullable<long> pLine, System.Nullable<long> pStation, System.Nullable<long> pCompShape, System.Nullable<long> pCameraType, int nVisionType, out int ostBlobScope);
        
        /// <summary>
        /// Wire name BlobContainersAdd. Both key1 and value1 are nullable. The request names no
        /// owner object, only the key and the value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BlobContainersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void BlobContainersAdd(System.Nullable<int> key1, System.Nullable<int> value1);

		/// <summary>
		/// Wire name BlobContainersAdd_Long. This is the long-id form of BlobContainersAdd.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="BlobContainersAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BlobContainersAdd_Long(System.Nullable<long> key1, System.Nullable<long> value1);
        
		/// <summary>
		/// Takes only the key, matching key1 in BlobContainersAdd.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="BlobContainersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void BlobContainersRemove(System.Nullable<int> key1);
        /// <summary>
        /// Long-id form of BlobContainersRemove. Wire name BlobContainersRemove_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BlobContainersRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BlobContainersRemove_Long(System.Nullable<long> key1);
        
        /// <summary>
        /// Takes no arguments, so its signature is identical to BlobContainersClear_Long. Only the
        /// distinct C# method names and wire names let the two coexist.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BlobContainersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]	
        void BlobContainersClear();
        /// <summary>
        /// Long-id counterpart of BlobContainersClear. Its wire name is BlobContainersClear_Long,
        /// although it takes no ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BlobContainersClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BlobContainersClear_Long();
        
        #endregion Service Instance Methods
        #endregion Public And Protected

        /// <summary>
        /// Exists only in long-id form, with no obsolete int or enum predecessor. It takes a line
        /// id and a CompShape id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ClearAllLineBlobs_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ClearAllLineBlobs_Long(System.Nullable<long> pLine, System.Nullable<long> pCompShape);

        /// <summary>
        /// Station counterpart of ClearAllLineBlobs_Long. Takes a station id and a CompShape id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ClearAllStationBlobs_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ClearAllStationBlobs_Long(System.Nullable<long> pStation, System.Nullable<long> pCompShape);

        /// <summary>
        /// Takes only the CompShape id, with no line or station, matching the system-level
        /// operations above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ClearAllSystemBlobs_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ClearAllSystemBlobs_Long(System.Nullable<long> pCompShape);

        /// <summary>
        /// Same single CompShape argument as ClearAllSystemBlobs_Long. The two are told apart only
        /// by operation name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ClearAllNonSystemBlobs_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ClearAllNonSystemBlobs_Long(System.Nullable<long> pCompShape);
    }
}
