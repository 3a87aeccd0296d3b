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
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadWraparound")]
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces", Justification = "servicecontract for generic base class")]
    public interface ILeadWraparound : IChannelPing
    {

        /// <summary>
        /// Creates and initializes a new instance of the LeadWraparound class.
        /// </summary>
        /// <param name="objColor"></param>
        /// <param name="nReflectivity"></param>
        /// <param name="dSizeTolX"></param>
        /// <param name="dSizeTolY"></param>
        /// <param name="dWidth"></param>
        /// <param name="dLength"></param>
        /// <param name="dNotchWidth"></param>
        /// <param name="bFeatureIsBright"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        /// <overloads>
        /// CreateInitialized(System.Nullable{System.Drawing.Color},System.Nullable{System.Int32},System.Nullable{System.Double},System.Nullable{System.Double},System.Nullable{System.Double},System.Nullable{System.Double},System.Nullable{System.Double},System.Nullable{System.Boolean})
        /// </overloads>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadWraparound CreateInitialized(Color? objColor, Int32? nReflectivity, Double? dSizeTolX, Double? dSizeTolY, Double? dWidth, Double? dLength, Double? dNotchWidth, Boolean? bFeatureIsBright);

        /// <summary>
        /// Sets the 'Angle' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
        void set_Angle(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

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
        LeadWraparound Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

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
        LeadWraparound Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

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
        /// Creates a new instance of the LeadWraparound class.
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault" />
        /// <returns>A new LeadWraparound instance.</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadWraparound Create();

        /// <summary>
        /// Creates a new instance of the LeadWraparound class with initial data.
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault" />
        /// <param name="dcInitializeData"></param>
        /// <returns>A new LeadWraparound instance.</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadWraparound CreateWithInitialData(LeadWraparound dcInitializeData);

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

        /// <summary>
        /// Sets the 'Reflectivity' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Reflectivity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Reflectivity(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <summary>
        /// Sets the 'Reflectivity' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Reflectivity_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Reflectivity_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

        /// <summary>
        /// Sets the 'SizeTolX' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_SizeTolX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolX(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>
        /// Sets the 'SizeTolX' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_SizeTolX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <summary>
        /// Sets the 'SizeTolY' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_SizeTolY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolY(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>
        /// Sets the 'SizeTolY' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_SizeTolY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <summary>
        /// Sets the 'Width' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Width(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>
        /// Sets the 'Width' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Width_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <summary>
        /// Sets the 'Length' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>
        /// Sets the 'Length' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_Length_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <summary>
        /// Sets the 'NotchWidth' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_NotchWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NotchWidth(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>
        /// Sets the 'NotchWidth' property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nParentId"></param>
        /// <param name="nServerId"></param>
        /// <param name="value"></param>
        /// <exception cref="SiplaceProInterfaceFault" />
        [OperationContract(Name = "set_NotchWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NotchWidth_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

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
    }
    #endregion
}
