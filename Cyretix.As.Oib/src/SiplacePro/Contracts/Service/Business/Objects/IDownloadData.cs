/*
 * A WCF service contract for reading, creating and updating DownloadData objects over a
 * session-bound channel. Each existing object is addressed by a triple of ids (object, parent,
 * server). Most members come in pairs: an obsolete variant with 32-bit ids and a current variant
 * with 64-bit ids and a "_Long" suffix. Clients reach the create operations, Reload_Long,
 * AssociationChanged_Int_Long and the three property setters through one proxy, and every call can
 * fail with the typed SiplaceProInterfaceFault. CreateInitialized takes one int for each of the
 * three LastDownload values that the setters change.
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
    /// SessionMode.Required makes WCF refuse bindings without sessions, so calls from one proxy
    /// share a session. Each Name given to an OperationContract, together with this Namespace URI,
    /// forms the wire action of that operation, and clients built from the contract match on those
    /// strings. Renaming a method, its Name or the URI therefore breaks existing clients even when
    /// the C# still compiles. AssociationChanged_Int and AssociationChanged_Int_Long set no Name,
    /// so their method names are the operation names. The int setters take int? values, but the
    /// _Long setters take Int64? values, so the value widens along with the ids.
    /// </summary>
    [ServiceContract( Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDownloadData", SessionMode = SessionMode.Required )]
    public interface IDownloadData : IChannelPing
    {
        #region OIB AS - do not change!

        #region -------   3.a Read Services
        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DownloadData CreateInitialized(
            int objLastDownloadRecipeData1,
			int objLastDownloadRecipeData2,
			int objLastDownloadSetupData );
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		DownloadData Reload(
            int nOid,
			int nParentId,
			int nServerId );

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DownloadData Reload_Long(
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
		DownloadData Create();
        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DownloadData CreateWithInitialData(
			DownloadData dcInitializeData);

        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "set_LastDownloadRecipeData1")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void set_LastDownloadRecipeData1(
            int nOid,
			int nParentId,
			int nServerId,
			int? value );

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "set_LastDownloadRecipeData1_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LastDownloadRecipeData1_Long(
            Int64 nOid,
			Int64 nParentId,
			Int64 nServerId,
			Int64? value );
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "set_LastDownloadRecipeData2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void set_LastDownloadRecipeData2(
            int nOid,
			int nParentId,
			int nServerId,
			int? value );

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "set_LastDownloadRecipeData2_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LastDownloadRecipeData2_Long(
            Int64 nOid,
			Int64 nParentId,
			Int64 nServerId,
			Int64? value );
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "set_LastDownloadSetupData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void set_LastDownloadSetupData(
            int nOid,
			int nParentId,
			int nServerId,
			int? value );

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "set_LastDownloadSetupData_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LastDownloadSetupData_Long(
            Int64 nOid,
			Int64 nParentId,
			Int64 nServerId,
			Int64? value );

        #endregion

        #endregion
    }
}
