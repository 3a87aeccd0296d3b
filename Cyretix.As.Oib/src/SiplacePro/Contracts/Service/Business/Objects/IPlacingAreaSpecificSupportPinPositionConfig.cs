/*
 * Declares the session-bound WCF service contract for remotely reloading, creating and editing a
 * placing-area specific support pin position configuration, including adding, removing and
 * clearing entries of a string-keyed collection. Apart from the two create operations, every
 * operation names its target object by an object id, a parent id and a server id passed on each
 * call. Most operations come in pairs: an obsolete form taking int identifiers and a current form
 * taking long identifiers, whose wire name ends in _Long. Every operation declares
 * SiplaceProInterfaceFault, so service-side failures reach the client as a typed fault rather than
 * a generic one.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session, so endpoints
    /// for this contract need a sessionful binding. The Namespace URI is part of the wire contract,
    /// and changing it breaks existing clients.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacingAreaSpecificSupportPinPositionConfig",
        SessionMode = SessionMode.Required)]
    public interface IPlacingAreaSpecificSupportPinPositionConfig : IChannelPing
    {
        /// <summary>
        /// The Name values fix the operation names used in messages and metadata. The C# method can
        /// therefore be renamed without breaking clients, but changing a Name string does break
        /// them.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PlacingAreaSpecificSupportPinPositionConfig Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacingAreaSpecificSupportPinPositionConfig Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// An Obsolete attribute without a message only raises a compiler warning at call sites.
        /// The two overloads below replace this one and take the association id as an int instead
        /// of an AssociationId.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "AssociationChanged")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the three identifiers are widened to long here; the association id stays an int, as
        /// in the obsolete int form.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacingAreaSpecificSupportPinPositionConfig Create();
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacingAreaSpecificSupportPinPositionConfig CreateWithInitialData(PlacingAreaSpecificSupportPinPositionConfig dcInitializeData);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "SpecificSupportPinPositionConfigurationsAdd")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SpecificSupportPinPositionConfigurationsAdd(int nOid, int nParentId, int nServerId, string key1, System.Nullable<int> value1);

        /// <summary>
        /// Besides the identifiers, the optional value is widened from a nullable int to a nullable
        /// long, so callers moving from the int form must convert it as well.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "SpecificSupportPinPositionConfigurationsAdd_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void SpecificSupportPinPositionConfigurationsAdd_Long(long nOid, long nParentId, long nServerId, string key1, System.Nullable<long> value1);
        
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "SpecificSupportPinPositionConfigurationsRemove")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SpecificSupportPinPositionConfigurationsRemove(int nOid, int nParentId, int nServerId, string key1);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "SpecificSupportPinPositionConfigurationsRemove_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void SpecificSupportPinPositionConfigurationsRemove_Long(long nOid, long nParentId, long nServerId, string key1);
        
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "SpecificSupportPinPositionConfigurationsClear")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SpecificSupportPinPositionConfigurationsClear(int nOid, int nParentId, int nServerId);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "SpecificSupportPinPositionConfigurationsClear_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void SpecificSupportPinPositionConfigurationsClear_Long(long nOid, long nParentId, long nServerId);
    }
}
