/*
 * Declares the WCF service contract for a next-manufactured recipe data job object, addressed by
 * object id, parent id and server id inside a required session. Besides create, reload and
 * association calls, it sets three scalar fields and maintains two lists, BoardArray and
 * Board2Array, through add, remove, clear, swap and move. Each identifier-taking operation comes
 * as an Obsolete int overload and a _Long overload with distinct wire names, and each may fail
 * with a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Required sessions make calls from one proxy share a session. The namespace string fixes the
    /// contract's wire identity and must match on client and service.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedRecipeDataJob", SessionMode=SessionMode.Required)]
    public interface INextManufacturedRecipeDataJob : IChannelPing
    {
        /// <summary>
        /// The reason for recipe selection is nullable here, so a job can be created without one.
        /// However, set_ReasonForRecipeSelection takes a plain int, so no null can be passed
        /// through that setter.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="CreateInitialized")]
        NextManufacturedRecipeDataJob CreateInitialized(string strRecipeDisplayPath, int? nReasonForRecipeSelection, string strSetupDisplayPath);
        /// <summary>
        /// Reload returns the job for the given identifier triple. The int overload only reaches
        /// ids that fit in int, while Reload_Long covers the full long range.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedRecipeDataJob Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedRecipeDataJob Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// This variant takes a typed AssociationId, whereas the _Int variants take the association
        /// as an int. AssociationChanged_Int_Long widens only the identifiers, not aid.
        /// </summary>
        [Obsolete, FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="AssociationChanged")]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// With no explicit Name, the wire operation name is the method name.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Create")]
        NextManufacturedRecipeDataJob Create();
        [OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedRecipeDataJob CreateWithInitialData(NextManufacturedRecipeDataJob dcInitializeData);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_RecipeDisplayPath"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RecipeDisplayPath(int nOid, int nParentId, int nServerId, string value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_RecipeDisplayPath_Long")]
        void set_RecipeDisplayPath_Long(long nOid, long nParentId, long nServerId, string value);
        /// <summary>
        /// Both overloads pass the value as a non-nullable int; only the three identifiers change
        /// width between them.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_ReasonForRecipeSelection")]
        void set_ReasonForRecipeSelection(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_ReasonForRecipeSelection_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ReasonForRecipeSelection_Long(long nOid, long nParentId, long nServerId, int value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_SetupDisplayPath")]
        void set_SetupDisplayPath(int nOid, int nParentId, int nServerId, string value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_SetupDisplayPath_Long")]
        void set_SetupDisplayPath_Long(long nOid, long nParentId, long nServerId, string value);
        /// <summary>
        /// Add takes a nullable value, so a null entry can be sent. The _Long overload widens the
        /// value to long? together with the identifiers.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="BoardArrayAdd"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardArrayAdd(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="BoardArrayAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardArrayAdd_Long(long nOid, long nParentId, long nServerId, long? value);
        /// <summary>
        /// Unlike Add, Remove names the entry by an int position rather than by value. Even the
        /// _Long overload keeps nIndex as int, so positions stay in int range while entry values
        /// may be long.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="BoardArrayRemove"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardArrayRemove(int nOid, int nParentId, int nServerId, int nIndex);
        [OperationContract(Name="BoardArrayRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardArrayRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        [OperationContract(Name="BoardArrayClear"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardArrayClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="BoardArrayClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardArrayClear_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Swap and Move address entries by two int keys: the two positions of a swap, or the
        /// source and target of a move. The _Long overloads widen only the identifiers and keep
        /// these keys as int.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="BoardArraySwap"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardArraySwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        [OperationContract(Name="BoardArraySwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardArraySwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="BoardArrayMove")]
        void BoardArrayMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="BoardArrayMove_Long")]
        void BoardArrayMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// Board2Array has the same operations and parameter types as BoardArray, so callers drive
        /// both lists the same way.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Board2ArrayAdd"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ArrayAdd(int nOid, int nParentId, int nServerId, int? value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Board2ArrayAdd_Long")]
        void Board2ArrayAdd_Long(long nOid, long nParentId, long nServerId, long? value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="Board2ArrayRemove")]
        void Board2ArrayRemove(int nOid, int nParentId, int nServerId, int nIndex);
        [OperationContract(Name="Board2ArrayRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ArrayRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        /// <summary>
        /// Clear takes only the identifier triple and no value or position.
        /// </summary>
        [OperationContract(Name="Board2ArrayClear"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ArrayClear(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Board2ArrayClear_Long")]
        void Board2ArrayClear_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="Board2ArraySwap")]
        void Board2ArraySwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Board2ArraySwap_Long")]
        void Board2ArraySwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        [OperationContract(Name="Board2ArrayMove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ArrayMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// The long overload keeps nKeyFrom and nKeyTo as int, matching BoardArrayMove_Long.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Board2ArrayMove_Long")]
        void Board2ArrayMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
