/*
 * Declares a session-bound WCF service contract through which clients load tape fixed reserve type
 * data objects, by path or by OID, and query values computed for such an object, including pick-up
 * position values, Y offset, default pitch, feeder cycle time, size and zero-point offset. Every
 * OID-based operation comes as an obsolete int version and a current Int64 version whose name ends
 * in _Long, so new callers should use the _Long members. Because the contract inherits
 * IChannelPing, a proxy for it also exposes that interface's operations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session, and all calls
    /// made through one proxy run in the same session.
    /// </summary>
    [ServiceContract(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITapeFixedReserveType", SessionMode=SessionMode.Required)]
    public interface ITapeFixedReserveType: IChannelPing
    {
        /// <summary>
        /// FaultContract lets the service return failures as typed faults, which a client catches
        /// as FaultException&lt;SiplaceProInterfaceFault&gt; rather than a generic fault.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="Load")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType Load(string strPathName);
        /// <summary>
        /// This path overload shares its C# name with the int OID overload below, so each carries
        /// an explicit operation Name, because WCF requires every operation name in a contract to
        /// be unique.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadNi")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType LoadNi(string strPathName);
        /// <summary>
        /// The int OID limits callers to 32-bit identifiers; the _Long counterpart takes the same
        /// component length and returns the same int result.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetPUPValue(int nOid, double dComponentLenght);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        int GetPUPValue_Long(Int64 nOid, double dComponentLenght);
        /// <summary>
        /// The wire name LoadFromId, not the C# name Load, is what clients match on, so renaming it
        /// breaks existing proxies even if the method name stays.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromId")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType Load(int nOid);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromIdNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType LoadNi(int nOid);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromId_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType Load_Long(Int64 nOid);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromIdNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType LoadNi_Long(Int64 nOid);
        /// <summary>
        /// One call returns many objects, keyed by the Int64 ids the caller passed, which saves a
        /// round trip per object compared with calling Load_Long repeatedly.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType> LoadMultiple(List<Int64> idsOfObjects);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetPUPYOffset(int nOid, double dComponentWidthInTape);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        double GetPUPYOffset_Long(Int64 nOid, double dComponentWidthInTape);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetDefaultPitch(int nOid, double dComponentWidthInTape);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        int GetDefaultPitch_Long(Int64 nOid, double dComponentWidthInTape);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetFeederCycleTime(int nOid, int lFeederSpeedProfile, int lTapePitch);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        int GetFeederCycleTime_Long(Int64 nOid, int lFeederSpeedProfile, int lTapePitch);
        /// <summary>
        /// WCF carries out parameters in the reply message, so this void operation still returns
        /// both the X and the Y value to the caller.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, [Out] out double pdX, [Out] out double pdY);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void GetSize_Long(Int64 nOid, [Out] out double pdX, [Out] out double pdY);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, [Out] out double pdX, [Out] out double pdY);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void GetOffsetZeroPoint_Long(Int64 nOid, [Out] out double pdX, [Out] out double pdY);
        /// <summary>
        /// The setting is passed as a plain int, and the bool result says whether the object with
        /// this OID supports it.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsFeederSettingSupported_Int(int nOid, int setting);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        bool IsFeederSettingSupported_Int_Long(Int64 nOid, int setting);
        /// <summary>
        /// Despite the get_ prefix these are ordinary operations, not property accessors, with
        /// explicitly fixed wire names; the returned ArrayList is untyped, so callers must cast its
        /// elements.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SupportedPickUpPositionValuesNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_SupportedPickUpPositionValuesNi(int nOid);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SupportedPickUpPositionValuesNi_Long")]
        ArrayList get_SupportedPickUpPositionValuesNi_Long(Int64 nOid);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SupportedPickUpPositionValues")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_SupportedPickUpPositionValues(int nOid);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SupportedPickUpPositionValues_Long")]
        ArrayList get_SupportedPickUpPositionValues_Long(Int64 nOid);
    }
}
