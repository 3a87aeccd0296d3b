/*
 * Declares the session-bound operations for a tray feeder type, which is named by a single OID
 * rather than by the id triple the assignment and division contracts use. Callers load the type by
 * path name, by id, or several at once. They then query its geometry through out parameters, along
 * with flags and the base resource id. Most operations have an int-id form marked Obsolete and a
 * _Long form; LoadMultiple and the two path-based loads have only one form.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayFeederType", SessionMode=SessionMode.Required)]
    public interface ITrayFeederType : IChannelPing
    {
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract]
        bool AcceptStartTrack(int nOid, int lStartTrack);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AcceptStartTrack_Long(long nOid, int lStartTrack);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_BaseResourceObjectId"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ResourceIDs get_BaseResourceObjectId(int nOid);
        /// <summary>
        /// This operation is marked Obsolete even in its long form. Of the four
        /// BaseResourceObjectId operations, only _Int_Long has no Obsolete attribute, and it
        /// returns an int instead of ResourceIDs.
        /// </summary>
        [Obsolete, FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_BaseResourceObjectId_Long")]
        ResourceIDs get_BaseResourceObjectId_Long(long nOid);
        [OperationContract(Name="get_BaseResourceObjectId_Int"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BaseResourceObjectId_Int(int nOid);
        [OperationContract(Name="get_BaseResourceObjectId_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BaseResourceObjectId_Int_Long(long nOid);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_IsArbitraryCarrier")]
        bool get_IsArbitraryCarrier(int nOid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_IsArbitraryCarrier_Long")]
        bool get_IsArbitraryCarrier_Long(long nOid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_IsCustomObject"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsCustomObject(int nOid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_IsCustomObject_Long")]
        bool get_IsCustomObject_Long(long nOid);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void GetCarrierOffset(int nOid, out double pdX, out double pdY, out double pdZ);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetCarrierOffset_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetCarrierOffsetZeroPoint(int nOid, out double pdX, out double pdY);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void GetCarrierOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetCarrierSize(int nOid, out double pdX, out double pdY);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetCarrierSize_Long(long nOid, out double pdX, out double pdY);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetHole1Hole2(int nOid, out double pdX, out double pdY);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void GetOffsetHole1Hole2_Long(long nOid, out double pdX, out double pdY);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void GetSize_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        /// <summary>
        /// Load and LoadNi are overloaded in C#, but WCF requires each operation name to be unique
        /// within a contract. The Name values Load, LoadFromId, LoadFromIdNi and LoadNi therefore
        /// keep the overloads apart on the wire, and any new overload needs a Name of its own.
        /// </summary>
        [OperationContract(Name="Load"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayFeederType Load(string strPathName);
        [OperationContract(Name="LoadFromId"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TrayFeederType Load(int nOid);
        [OperationContract(Name="LoadFromId_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayFeederType Load_Long(long nOid);
        [OperationContract(Name="LoadFromIdNi"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TrayFeederType LoadNi(int nOid);
        [OperationContract(Name="LoadFromIdNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayFeederType LoadNi_Long(long nOid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="LoadNi")]
        TrayFeederType LoadNi(string strPathName);
        /// <summary>
        /// This operation takes ids and keys its results by long only, with no int-id form; int
        /// OIDs widen implicitly when they are added to the List&lt;long&gt;.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, TrayFeederType> LoadMultiple(List<long> idsOfObjects);
    }
}
