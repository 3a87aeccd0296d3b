using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// The contract namespace string is part of the wire identity of every operation here, so
	/// altering it breaks deployed clients even when no signature changes.
	/// </summary>
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAlternativeComponent", SessionMode = SessionMode.Required)]
	public interface IAlternativeComponent : IChannelPing
	{
		#region Operation Contracts

		#region Generic Methods

		/// <summary>Reloads the specified Proxyobject with the actual Data.</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <returns>An instance of AlternativeComponent</returns>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		AlternativeComponent Reload(int nOid, int nParentId, int nServerId);

		/// <summary>Reloads the specified Proxyobject with the actual Data.</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <returns>An instance of AlternativeComponent</returns>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AlternativeComponent Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>Invoked when an association of the AlternativeComponent has created or deleted. Do not use this method to do a new association.</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="aid">Id of the association changed</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		/// <summary>Invoked when an association of the AlternativeComponent has created or deleted. Do not use this method to do a new association.</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="aid">Id of the association changed</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>Invoked when an association of the AlternativeComponent has created or deleted. Do not use this method to do a new association.</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="aid">Id of the association changed</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		#endregion

		#region Static Methods

		/// <summary>Creates a new AlternativeComponent.</summary>
		/// <returns>The new AlternativeComponent.</returns>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AlternativeComponent Create();

		/// <summary>Creates a new AlternativeComponent.</summary>
		/// <param name="dcInitializeData">The initial data for the new AlternativeComponent.</param>
		/// <returns>The new AlternativeComponent.</returns>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AlternativeComponent CreateWithInitialData(AlternativeComponent dcInitializeData);

		#endregion
		#region Instance Methods

		/// <summary>Returns the ComponentNi property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ComponentNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Component get_ComponentNi(int nOid, int nParentId, int nServerId);

		/// <summary>Returns the ComponentNi property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ComponentNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);

		/// <summary>Returns the Component property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_Component")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Component get_Component(int nOid, int nParentId, int nServerId);

		/// <summary>Returns the Component property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_Component_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Component get_Component_Long(long nOid, long nParentId, long nServerId);

		/// <summary>Sets the Component property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The OID of the new Component</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_Component")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Component(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

		/// <summary>Sets the Component property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The OID of the new Component</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_Component_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Component_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

		/// <summary>Sets the ComponentRef property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="nCouplerOid">ComponentRef OID</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

		/// <summary>Sets the ComponentRef property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="nCouplerOid">ComponentRef OID</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

		/// <summary>Returns the ComponentRef property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ComponentRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_ComponentRef(int nOid, int nParentId, int nServerId);

		/// <summary>Returns the ComponentRef property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ComponentRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_ComponentRef_Long(long nOid, long nParentId, long nServerId);

		/// <summary>Sets the PlacementOffset property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The OID of the new PlacementOffset</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_PlacementOffset")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementOffset(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

		/// <summary>Sets the PlacementOffset property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The OID of the new PlacementOffset</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_PlacementOffset_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementOffset_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

		/// <summary>Sets the TeachPosition property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new TeachPosition</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_TeachPosition")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TeachPosition(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>Sets the TeachPosition property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new TeachPosition</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_TeachPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPosition_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>Returns the ComponentShapeNi property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ComponentShapeNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentShape get_ComponentShapeNi(int nOid, int nParentId, int nServerId);

		/// <summary>Returns the ComponentShapeNi property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ComponentShapeNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape get_ComponentShapeNi_Long(long nOid, long nParentId, long nServerId);

		/// <summary>Returns the ComponentShape property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ComponentShape")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentShape get_ComponentShape(int nOid, int nParentId, int nServerId);

		/// <summary>Returns the ComponentShape property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ComponentShape_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape get_ComponentShape_Long(long nOid, long nParentId, long nServerId);

		/// <summary>Sets the ComponentShape property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The OID of the new ComponentShape</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentShape")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentShape(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

		/// <summary>Sets the ComponentShape property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The OID of the new ComponentShape</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentShape_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShape_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

		/// <summary>Sets the ComponentShapeRef property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="nCouplerOid">ComponentShapeRef OID</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentShapeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentShapeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

		/// <summary>Sets the ComponentShapeRef property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="nCouplerOid">ComponentShapeRef OID</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentShapeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShapeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

		/// <summary>Returns the ComponentShapeRef property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ComponentShapeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_ComponentShapeRef(int nOid, int nParentId, int nServerId);

		/// <summary>Returns the ComponentShapeRef property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ComponentShapeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_ComponentShapeRef_Long(long nOid, long nParentId, long nServerId);

		/// <summary>Returns the DefaultTrayReserveTypeName property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_DefaultTrayReserveTypeName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_DefaultTrayReserveTypeName(int nOid, int nParentId, int nServerId);

		/// <summary>Returns the DefaultTrayReserveTypeName property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_DefaultTrayReserveTypeName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_DefaultTrayReserveTypeName_Long(long nOid, long nParentId, long nServerId);

		#endregion

		#endregion
	}
}
