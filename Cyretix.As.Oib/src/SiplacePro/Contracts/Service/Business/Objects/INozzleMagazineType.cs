/*
 * Declares the session-bound WCF contract for nozzle magazine type objects, which are addressed by
 * a single OID or a path name rather than the OID, parent id and server id triple. Load and LoadNi
 * fetch one NozzleMagazineType by path string or by OID. LoadMultiple fetches many from a list of
 * long ids in one round trip. GetSize and GetOffsetZeroPoint return an X/Y pair through out
 * parameters. Every operation that takes an int OID is obsolete in favour of a _Long twin, and
 * every operation declares SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// WCF needs unique operation names within a contract, so the Name values are what let the C#
    /// overloads coexist. Load(string) goes on the wire as Load and Load(int) as LoadFromId, and
    /// likewise LoadNi and LoadFromIdNi. LoadMultiple and the four Get operations carry no Name, so
    /// their method names are their wire names, and renaming them in C# changes the contract.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required
, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleMagazineType")]
    public interface INozzleMagazineType: IChannelPing
    {
        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType" /></para>
        /// </returns>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType Load(string strPathName);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType" /></para>
        /// </returns>
        [OperationContract(Name="LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType LoadNi(string strPathName);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType" /></para>
        /// </returns>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType Load(int nOid);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType" /></para>
        /// </returns>
        [OperationContract(Name="LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType Load_Long(long nOid);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType" /></para>
        /// </returns>
        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType LoadNi(int nOid);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType" /></para>
        /// </returns>
        [OperationContract(Name="LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType LoadNi_Long(long nOid);

        /// <returns>
        /// <para><see cref="System.Collections.Generic.Dictionary{long,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType}" /></para>
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);

        /// <summary>
        /// <para>
        /// Returns:
        /// pdX -  XSize of nozzle magazine type.
        /// pdY -  YSize of nozzle magazine type.
        /// Parameters:
        /// System.Int32 nOid - Oid of the current instance
        /// </para>
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, out double pdX, out double pdY);

        /// <summary>
        /// Long-OID replacement that the Obsolete message on GetSize points to. It takes no parent
        /// or server id and sends the X and Y sizes back in the reply as out values, so a client
        /// proxy receives them as out arguments rather than as a return value.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, out double pdX, out double pdY);

        /// <summary>
        /// <para>
        /// Returns:
        /// pdX -  X-Offset of Zero-Point of Nozzle magazine type.
        /// pdY -  Y-Offset of Zero-Point Nozzle magazine type.
        /// Parameters:
        /// System.Int32 nOid - Oid of the current instance
        /// </para>
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY);

        /// <summary>
        /// Long-OID form of GetOffsetZeroPoint, with the same two out values: the X and Y offsets
        /// of the type's zero point. Because it has no Name, its wire name is
        /// GetOffsetZeroPoint_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY);
    }
}
