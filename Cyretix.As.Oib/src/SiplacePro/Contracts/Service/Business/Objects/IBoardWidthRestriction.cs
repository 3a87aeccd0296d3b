/*
 * Declares the WCF service contract through which a client reloads, creates and edits
 * BoardWidthRestriction objects on a remote service. Apart from the two create calls, each
 * operation names its target by object id, parent id and server id. Each has a current form taking
 * long ids plus one or more obsolete forms taking int ids, every form under its own wire name, so
 * clients of either form can share one endpoint. Every operation declares SiplaceProInterfaceFault
 * as its typed fault.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.ServiceModel;
 
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the channel or host opens, any binding that
    /// cannot carry a session. The Namespace string is part of the contract's wire identity.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoardWidthRestriction")]
    public interface IBoardWidthRestriction : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Long ids can carry values beyond int range, such as 3,000,000,000, which is above
        /// int.MaxValue of 2,147,483,647 and so cannot be passed through the int form.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Obsolete without a message. It takes the association as an AssociationId, where the two
        /// forms below take a plain int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// No Name is given, so WCF uses the method name as the operation name; renaming the method
        /// changes the wire contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Only the three ids widen to long; aid stays int, so callers moving from the int form
        /// pass it unchanged.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction Create();
        /// <summary>
        /// The initial data reaches the service as a serialized copy, so changes made by the
        /// service show only in the returned object.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction dcInitializeData);
        /// <summary>
        /// The setters are not marked IsOneWay, so the caller waits for the reply and receives any
        /// SiplaceProInterfaceFault raised while the value is applied.
        /// </summary>
        [OperationContract(Name = "set_MinimumWidth")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MinimumWidth(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_MinimumWidth_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MinimumWidth_Long(long nOid, long nParentId, long nServerId, double value);
        [OperationContract(Name = "set_MaximumWidth")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MaximumWidth(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_MaximumWidth_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaximumWidth_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Returns a non-generic ArrayList, so the contract fixes no element type. Callers cast
        /// each item, and the item types must be known to the WCF serializer for the reply to
        /// deserialize.
        /// </summary>
        [OperationContract(Name = "get_MaximumWidthSuggestionsNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_MaximumWidthSuggestionsNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_MaximumWidthSuggestionsNi_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_MaximumWidthSuggestionsNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "get_MaximumWidthSuggestions")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_MaximumWidthSuggestions(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_MaximumWidthSuggestions_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_MaximumWidthSuggestions_Long(long nOid, long nParentId, long nServerId);
        #pragma warning restore 1591
    }
}
#pragma warning restore 1591
