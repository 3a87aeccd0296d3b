/*
 * A WCF service contract for ElectricalEntity objects with the same pattern as the other
 * contracts: session-bound calls, ids given as an object, parent and server triple, and obsolete
 * 32-bit-id operations next to current "_Long" ones that take Int64 ids. Callers can reload an
 * entity, report an association change as an int, create an entity empty or from initial data, and
 * set its Orientation and Type. Every operation declares SiplaceProInterfaceFault as its typed
 * fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

    /// <summary>
    /// Unlike the DownloadData setters, set_Orientation_Int_Long and set_Type_Int_Long only widen
    /// the id triple: their value stays a non-nullable int, so a client cannot send null. The
    /// Obsolete attributes only make the compiler warn callers of the 32-bit operations; those
    /// operations stay in the contract and on the wire. AssociationChanged has no message and takes
    /// an AssociationId rather than an int.
    /// </summary>
    [ServiceContract( Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectricalEntity", SessionMode = SessionMode.Required )]
    public interface IElectricalEntity : IChannelPing
    {
        #region OIB AS - do not change!
        #region -------   3.a Read Services

        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		ElectricalEntity Reload(
            int nOid,
			int nParentId,
			int nServerId );

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ElectricalEntity Reload_Long(
            Int64 nOid,
			Int64 nParentId,
			Int64 nServerId );
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(
            int nOid,
			int nParentId,
			int nServerId,
			AssociationId aid );
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void AssociationChanged_Int(
            int nOid,
			int nParentId,
			int nServerId,
			int aid );

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(
            Int64 nOid,
			Int64 nParentId,
			Int64 nServerId,
			int aid );
        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ElectricalEntity Create();
        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ElectricalEntity CreateWithInitialData(
			ElectricalEntity dcInitializeData);

        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "set_Orientation_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void set_Orientation_Int(
            int nOid,
			int nParentId,
			int nServerId,
			int value );

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "set_Orientation_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Orientation_Int_Long(
            Int64 nOid,
			Int64 nParentId,
			Int64 nServerId,
			int value );
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "set_Type_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void set_Type_Int(
            int nOid,
			int nParentId,
			int nServerId,
			int value );

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "set_Type_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Type_Int_Long(
            Int64 nOid,
			Int64 nParentId,
			Int64 nServerId,
			int value );

        #endregion

    #endregion
}
}
