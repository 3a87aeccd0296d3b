using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Service Contract

    /// <summary>
    /// This interface class defines all methods of the ConveyorSystemType business object type as WCF service operations. It also
    /// inherits from the IChannelPing interface, thus providing the service operation "Ping".
    /// </summary>
    [ServiceContract (SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IConveyorSystemType")]
    public interface IConveyorSystemType : IChannelPing {

        /// <summary>
        /// Loads a ConveyorSystemType instance from a specified DataStorage representation.
        /// </summary>
        /// <param name="pathname">The DataStorage path name.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "Load")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSystemType Load (string strPathName);


        /// <summary>
        /// Loads a ConveyorSystemType instance from a specified DataStorage representation, without manually validating the object (validation
        /// will automatically occur in the API layer).
        /// </summary>
        /// <param name="pathname">The DataStorage path name.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "LoadNi")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSystemType LoadNi (string strPathName);


        /// <summary>
        /// Loads a ConveyorSystemType instance from a specified DataStorage representation.
        /// </summary>
        /// <param name="nOid">The unique object identifier.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "LoadFromId")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSystemType Load (int nOid);


        /// <summary>
        /// Loads a ConveyorSystemType instance from a specified DataStorage representation.
        /// </summary>
        /// <param name="nOid">The unique object identifier.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "LoadFromId_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSystemType Load_Long (long nOid);


        /// <summary>
        /// Loads a ConveyorSystemType instance from a specified DataStorage representation, without manually validating the object (validation
        /// will automatically occur in the API layer).
        /// </summary>
        /// <param name="nOid">The unique object identifier.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "LoadFromIdNi")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSystemType LoadNi (int nOid);


        /// <summary>
        /// Loads a ConveyorSystemType instance from a specified DataStorage representation, without manually validating the object (validation
        /// will automatically occur in the API layer).
        /// </summary>
        /// <param name="nOid">The unique object identifier.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "LoadFromIdNi_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSystemType LoadNi_Long (long nOid);


        /// <summary>
        /// Loads multiple instances of the object type from the provided object identifiers.
        /// </summary>
        /// <param name="idsOfObjects">A list of identifiers of the objects to be loaded.</param>
        /// <returns>Returns a collection of instances of the when business object type.</returns>
        [OperationContract]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        Dictionary<long, ConveyorSystemType> LoadMultiple (List<long> idsOfObjects);


        /// <summary>
        /// WCF replacement of the ConveyorSystemType.GetLane method.
        /// </summary>
        /// <param name="nOid">The object's unique identifier.</param>
        /// <param name="iConveyorLaneId">The value of the 'iConveyorLaneId' argument.</param>
        /// <returns>Returns a StaticConveyorLaneType instance.</returns>
        [OperationContract]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        StaticConveyorLaneType GetLaneFromId (int nOid, int iConveyorLaneId);


        /// <summary>
        /// WCF replacement of the ConveyorSystemType.GetLane method.
        /// </summary>
        /// <param name="nOid">The object's unique identifier.</param>
        /// <param name="iConveyorLaneId">The value of the 'iConveyorLaneId' argument.</param>
        /// <returns>Returns a StaticConveyorLaneType instance.</returns>
        [OperationContract]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        StaticConveyorLaneType GetLaneFromId_Long (long nOid, int iConveyorLaneId);

    }

    #endregion
}
