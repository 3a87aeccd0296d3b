namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System.Collections.Generic;

    /// <summary>Service interface for the ScaledValue business class.</summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IScaledValue")]
    public interface IScaledValue
    {
        /// <summary>Reloads the complete object from the database.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The reloaded object.</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScaledValue Reload(int nOid, int nParentId, int nServerId);

        /// <summary>This is called by OBC whenever an object is being disassociated, so if the iecScaledValue object needs
        /// an update in this case, create this event and perform the update. Also see the description of the
        /// IAssociationEventListener interface in OOS.</summary>
        /// <param name="nOid">Object identifier of the iecScaledValue object to manage.</param>
        /// <param name="nParentId">The database identifier of the parent object, if the iecScaledValue object is part of a composition.</param>
        /// <param name="nServerId">The site database identifier where the parent object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="aid">Identifier of the association that just changed.</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>This is called by OBC whenever an object is being disassociated, so if the iecScaledValue object needs
        /// an update in this case, create this event and perform the update. Also see the description of the
        /// IAssociationEventListener interface in OOS.</summary>
        /// <param name="nOid">Object identifier of the iecScaledValue object to manage.</param>
        /// <param name="nParentId">The database identifier of the parent object, if the iecScaledValue object is part of a composition.</param>
        /// <param name="nServerId">The site database identifier where the parent object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="aid">Identifier of the association that just changed.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>Method to create a new object.</summary>
        /// <returns>The newly created object.</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScaledValue Create();

        /// <summary>Method to create a new object with initial data, this has to be done in one call because later write access might not be possible.</summary>
        /// <param name="dcInitializeData">The data the initialize the new object with, primitive members like int etc. as well as references to existing objects are set immediately.</param>
        /// <returns>The newly created object.</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScaledValue CreateWithInitialData(ScaledValue dcInitializeData);

        /// <summary>Sets the container for the unit of the value.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="value">The unit by which the value is measured.</param>
        [OperationContract(Name = "set_Unit_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Unit_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>Sets the type the value has been scaled with. Setting a new type recalculates the stored value.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="value">The scaling factor type to be set.</param>
        [OperationContract(Name = "set_ScalingFactorType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ScalingFactorType_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>Gets The value independent from variables like scaling factor.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The value.</returns>
        [OperationContract(Name = "get_Value")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Value(int nOid, int nParentId, int nServerId);

        /// <summary>Gets The scaling factor the value will be multiplied with.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The Scaling factor.</returns>
        [OperationContract(Name = "get_RawScalingFactor")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_RawScalingFactor(int nOid, int nParentId, int nServerId);

        /// <summary>Gets The exponent of the scaling factor the value will be multiplied with.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The Scaling factor exponent.</returns>
        [OperationContract(Name = "get_RawScalingFactorExponent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_RawScalingFactorExponent(int nOid, int nParentId, int nServerId);

        /// <summary>Sets the value according to the unit and scaling factor.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="value">The display value of the value.</param>
        [OperationContract(Name = "set_DisplayValue")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DisplayValue(int nOid, int nParentId, int nServerId, double value);
    }

    /// <summary>Service interface for the ScaledValueWithTolerances business class.</summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IScaledValueWithTolerances")]
    public interface IScaledValueWithTolerances
    {
        /// <summary>Reloads the complete object from the database.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The reloaded object.</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScaledValueWithTolerances Reload(int nOid, int nParentId, int nServerId);

        /// <summary>This is called by OBC whenever an object is being disassociated, so if the iecScaledValueWithTolerances object needs
        /// an update in this case, create this event and perform the update. Also see the description of the
        /// IAssociationEventListener interface in OOS.</summary>
        /// <param name="nOid">Object identifier of the iecScaledValueWithTolerances object to manage.</param>
        /// <param name="nParentId">The database identifier of the parent object, if the iecScaledValueWithTolerances object is part of a composition.</param>
        /// <param name="nServerId">The site database identifier where the parent object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="aid">Identifier of the association that just changed.</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>This is called by OBC whenever an object is being disassociated, so if the iecScaledValueWithTolerances object needs
        /// an update in this case, create this event and perform the update. Also see the description of the
        /// IAssociationEventListener interface in OOS.</summary>
        /// <param name="nOid">Object identifier of the iecScaledValueWithTolerances object to manage.</param>
        /// <param name="nParentId">The database identifier of the parent object, if the iecScaledValueWithTolerances object is part of a composition.</param>
        /// <param name="nServerId">The site database identifier where the parent object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="aid">Identifier of the association that just changed.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>Method to create a new object.</summary>
        /// <returns>The newly created object.</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScaledValueWithTolerances Create();

        /// <summary>Method to create a new object with initial data, this has to be done in one call because later write access might not be possible.</summary>
        /// <param name="dcInitializeData">The data the initialize the new object with, primitive members like int etc. as well as references to existing objects are set immediately.</param>
        /// <returns>The newly created object.</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScaledValueWithTolerances CreateWithInitialData(ScaledValueWithTolerances dcInitializeData);

        /// <summary>Gets tolerance suggestions. If there are no suggestions, an empty list is returned.    This method does not perform data integrity checks, i.e. it
        /// is possible to iterate over all values of the list without triggering any exception.
        /// Note that it is NOT guaranteed that the type of the list is a constructed type of the non-interface collection class by which the C# type
        /// system is forced to treat the list. The chain of abstract bases might be a lot deeper than it is visible for C#.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The non data integrity secured vector of double.</returns>
        [OperationContract(Name = "get_ToleranceSuggestionsNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<double> get_ToleranceSuggestionsNi(int nOid, int nParentId, int nServerId);

        /// <summary>Gets tolerance suggestions. If there are no suggestions, an empty list is returned.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The vector of double.</returns>
        [OperationContract(Name = "get_ToleranceSuggestions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<double> get_ToleranceSuggestions(int nOid, int nParentId, int nServerId);

        /// <summary>Gets tolerance suggestions for upper and lower values. If there are no suggestions, empty lists are returned.    This method does not perform data integrity checks, i.e. it
        /// is possible to iterate over all values of the list without triggering any exception.
        /// Note that it is NOT guaranteed that the type of the list is a constructed type of the non-interface collection class by which the C# type
        /// system is forced to treat the list. The chain of abstract bases might be a lot deeper than it is visible for C#.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The non data integrity secured vector of double.</returns>
        [OperationContract(Name = "get_ToleranceSuggestionsUpperNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<double> get_ToleranceSuggestionsUpperNi(int nOid, int nParentId, int nServerId);

        /// <summary>Gets tolerance suggestions for upper and lower values. If there are no suggestions, empty vectors are returned.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The vector of double.</returns>
        [OperationContract(Name = "get_ToleranceSuggestionsUpper")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<double> get_ToleranceSuggestionsUpper(int nOid, int nParentId, int nServerId);

        /// <summary>Gets tolerance suggestions for upper and lower values. If there are no suggestions, empty lists are returned.    This method does not perform data integrity checks, i.e. it
        /// is possible to iterate over all values of the list without triggering any exception.
        /// Note that it is NOT guaranteed that the type of the list is a constructed type of the non-interface collection class by which the C# type
        /// system is forced to treat the list. The chain of abstract bases might be a lot deeper than it is visible for C#.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The non data integrity secured vector of double.</returns>
        [OperationContract(Name = "get_ToleranceSuggestionsLowerNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<double> get_ToleranceSuggestionsLowerNi(int nOid, int nParentId, int nServerId);

        /// <summary>Gets tolerance suggestions for upper and lower values. If there are no suggestions, empty vectors are returned.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The vector of double.</returns>
        [OperationContract(Name = "get_ToleranceSuggestionsLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<double> get_ToleranceSuggestionsLower(int nOid, int nParentId, int nServerId);

        /// <summary>Gets the maximum symmetrical tolerance. If there are no suggestions, the value returned is 0.0.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The maximum symmetrical tolerance value.</returns>
        [OperationContract(Name = "get_MaximumSymmetricalTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_MaximumSymmetricalTolerance(int nOid, int nParentId, int nServerId);

        /// <summary>Gets the minimum symmetrical tolerance. If there are no suggestions, the value returned is 0.0.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The minimum symmetrical tolerance value.</returns>
        [OperationContract(Name = "get_MinimumSymmetricalTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_MinimumSymmetricalTolerance(int nOid, int nParentId, int nServerId);

        /// <summary>Gets the maximum upper tolerance. If there are no suggestions, the value returned is 0.0.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The maximum upper tolerance value.</returns>
        [OperationContract(Name = "get_MaximumUpperTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_MaximumUpperTolerance(int nOid, int nParentId, int nServerId);

        /// <summary>Gets the minimum upper tolerance. If there are no suggestions, the value returned is 0.0.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The minimum upper tolerance value.</returns>
        [OperationContract(Name = "get_MinimumUpperTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_MinimumUpperTolerance(int nOid, int nParentId, int nServerId);

        /// <summary>Gets the maximum lower tolerance. If there are no suggestions, the value returned is 0.0.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The maximum lower tolerance value.</returns>
        [OperationContract(Name = "get_MaximumLowerTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_MaximumLowerTolerance(int nOid, int nParentId, int nServerId);

        /// <summary>Gets the minimum lower tolerance. If there are no suggestions, the value returned is 0.0.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The minimum lower tolerance value.</returns>
        [OperationContract(Name = "get_MinimumLowerTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_MinimumLowerTolerance(int nOid, int nParentId, int nServerId);
    }
}
