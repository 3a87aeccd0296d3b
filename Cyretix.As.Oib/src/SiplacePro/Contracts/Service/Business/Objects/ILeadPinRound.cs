using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Service Contract
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadPinRound")]
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces", Justification = "servicecontract for generic base class")]
    public interface ILeadPinRound : IChannelPing
    {

        /// <summary>
        /// Reloads the object as it is currently stored on the server.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <returns></returns>
        /// <exception cref="SiplaceProInterfaceFault" />
        /// <returns>Returns the loaded object.</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LeadPinRound Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Reloads the object as it is currently stored on the server.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <returns></returns>
        /// <exception cref="SiplaceProInterfaceFault" />
        /// <returns>Returns the loaded object.</returns>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadPinRound Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Notifies the object that one of it's associations has changed and needs to be refreshed.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="aid"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);

        /// <summary>
        /// Notifies the object that one of it's associations has changed and needs to be refreshed.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="aid"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

        /// <summary>
        /// Notifies the object that one of it's associations has changed and needs to be refreshed.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="aid"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);

        /// <summary>
        /// Creates a new instance of the LeadPinRound class.
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault" />
        /// <returns>A new LeadPinRound instance.</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadPinRound Create();

        /// <summary>
        /// Creates a new instance of the LeadPinRound class with initial data.
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault" />
        /// <param name="dcInitializeData"></param>
        /// <returns>A new LeadPinRound instance.</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadPinRound CreateWithInitialData(LeadPinRound dcInitializeData);

        /// <summary>
        /// Sets the 'FeatureIsBright' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_FeatureIsBright")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FeatureIsBright(Int32 nOid, Int32 nParentId, Int32 nServerId, Boolean value);

        /// <summary>
        /// Sets the 'FeatureIsBright' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_FeatureIsBright_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FeatureIsBright_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);

        /// <summary>
        /// Sets the 'Diameter' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Diameter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Diameter(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>
        /// Sets the 'Diameter' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Diameter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Diameter_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <summary>
        /// Sets the 'DiameterTol' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_DiameterTol")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DiameterTol(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>
        /// Sets the 'DiameterTol' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_DiameterTol_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DiameterTol_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <summary>
        /// Sets the 'Color' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(Int32 nOid, Int32 nParentId, Int32 nServerId, Color value);

        /// <summary>
        /// Sets the 'Color' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Color value);
    }
    #endregion
}
