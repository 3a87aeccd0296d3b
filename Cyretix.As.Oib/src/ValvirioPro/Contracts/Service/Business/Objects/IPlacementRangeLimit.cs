/*
 * Declares the session-based WCF contract for one placement range limit record on the server. It
 * covers creating and reloading the record and reading the leading and trailing edge offsets
 * relative to the placement origin. It also returns four suggestion lists and writes
 * LeadingEdgeOffset, TrailingEdgeOffset and their PlacementOrigin variants. Records are addressed
 * by object id, parent id and server id, and each id-taking operation has an obsolete int-id form
 * and a long-id form with its own wire name. Suggestion lists come back as untyped ArrayList
 * values.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.Collections;
    using System.ServiceModel;

    /// <summary>
    /// System.Collections is imported only for ArrayList. SessionMode.Required makes WCF refuse
    /// bindings without sessions when the channel or host opens.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.valvirio.com/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IPlacementRangeLimit")]
    public interface IPlacementRangeLimit : IChannelPing
    {
        /// <summary>
        /// Obsolete with no message, so callers see only a bare warning; the association is an
        /// AssociationId here but a plain int in the _Int forms.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="AssociationChanged")]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// With no Name, the method name is the wire name, so renaming it changes the contract
        /// clients use.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Long-id replacement for AssociationChanged_Int; the association value stays an int.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Returns a new record as a PlacementRangeLimit data contract; CreateWithInitialData below
        /// seeds it from a caller-supplied instance.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="Create")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit Create();
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit dcInitializeData);
        /// <summary>
        /// Only the PlacementOrigin offsets have getters; LeadingEdgeOffset and TrailingEdgeOffset
        /// without that suffix can only be set through this contract.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="get_LeadingEdgeOffsetPlacementOrigin")]
        double get_LeadingEdgeOffsetPlacementOrigin(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_LeadingEdgeOffsetPlacementOrigin_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LeadingEdgeOffsetPlacementOrigin_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// An ArrayList is serialized as an array of objects, so every element type in it must be
        /// known to the serializer on both sides, or the reply fails to serialize or deserialize.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="get_LeadingEdgeSuggestions")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ArrayList get_LeadingEdgeSuggestions(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_LeadingEdgeSuggestions_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ArrayList get_LeadingEdgeSuggestions_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Has the same ids and return type as get_LeadingEdgeSuggestions, so a caller picks
        /// between the two lists by operation name alone.
        /// </summary>
        [OperationContract(Name="get_LeadingEdgeSuggestionsNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_LeadingEdgeSuggestionsNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_LeadingEdgeSuggestionsNi_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ArrayList get_LeadingEdgeSuggestionsNi_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Mirrors get_LeadingEdgeOffsetPlacementOrigin for the trailing edge and returns a double.
        /// </summary>
        [OperationContract(Name="get_TrailingEdgeOffsetPlacementOrigin")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_TrailingEdgeOffsetPlacementOrigin(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_TrailingEdgeOffsetPlacementOrigin_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_TrailingEdgeOffsetPlacementOrigin_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Trailing-edge counterpart of get_LeadingEdgeSuggestions, with the same ArrayList
        /// element-type rule.
        /// </summary>
        [OperationContract(Name="get_TrailingEdgeSuggestions")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_TrailingEdgeSuggestions(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_TrailingEdgeSuggestions_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ArrayList get_TrailingEdgeSuggestions_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Matches get_TrailingEdgeSuggestions in signature; only the name separates the two
        /// operations.
        /// </summary>
        [OperationContract(Name="get_TrailingEdgeSuggestionsNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_TrailingEdgeSuggestionsNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_TrailingEdgeSuggestionsNi_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ArrayList get_TrailingEdgeSuggestionsNi_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Returns the whole record, the only read path here for values set through
        /// set_LeadingEdgeOffset and set_TrailingEdgeOffset.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Setters take the new value as a double and return nothing, so a caller reloads to see
        /// the stored record.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_LeadingEdgeOffset")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LeadingEdgeOffset(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_LeadingEdgeOffset_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LeadingEdgeOffset_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Pairs with get_LeadingEdgeOffsetPlacementOrigin above and is separate from
        /// set_LeadingEdgeOffset.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_LeadingEdgeOffsetPlacementOrigin")]
        void set_LeadingEdgeOffsetPlacementOrigin(int nOid, int nParentId, int nServerId, double value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_LeadingEdgeOffsetPlacementOrigin_Long")]
        void set_LeadingEdgeOffsetPlacementOrigin_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Trailing-edge counterpart of set_LeadingEdgeOffset; it has no matching getter.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_TrailingEdgeOffset")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TrailingEdgeOffset(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_TrailingEdgeOffset_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TrailingEdgeOffset_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Pairs with get_TrailingEdgeOffsetPlacementOrigin and is separate from
        /// set_TrailingEdgeOffset.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_TrailingEdgeOffsetPlacementOrigin")]
        void set_TrailingEdgeOffsetPlacementOrigin(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// Long-id form; its wire name differs from the int form, so both stay callable side by
        /// side.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_TrailingEdgeOffsetPlacementOrigin_Long")]
        void set_TrailingEdgeOffsetPlacementOrigin_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
