using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using DcBusinessObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DcArchitectureObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using DcTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	#region Service Contract

	/// <summary>
	/// Service contract for the BodyHCyl interface
	/// 
	/// </summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro" 
		+ "/Contracts/Service/Business/Objects/IBodyHCyl" ,
		SessionMode = SessionMode.Required)]
	public interface IBodyHCyl
	{
		#region Operation contract
		
		
		/// <summary>
		/// Reloads from the database the object identified by the nOID parameter and returns it to the caller.
		/// </summary>
		/// <param name="nOid">Identifier of the wanted object</param>
		/// <param name="nParentId">Identifier of <see cref="DcArchitectureObjects.IParentLinkedObject"/></param>
		/// <param name="nServerId">Identifier of the <see cref="DcArchitectureObjects.ServerEntity"/> owning the object</param>
		/// <returns>Returns the wanted object, or null if no object is identified by nOID.</returns>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.BodyHCyl Reload(int nOid, int nParentId, int nServerId);

		

		/// <summary><Br />
		/// Obsolete: in favor of AssociationChanged_Int<Br /> 
		/// Generic method for notification about the association with an other class occurs.<Br />
		/// The method must be called on client when an object should be disassociated 
		/// because the associated object is removed.<Br />
		/// End developers are typically interested in getter methods only. <Br />
		/// If the end developer has to set an association directly, he uses e.g.,&nbsp;setGrillAssociation&nbsp;... 
		/// </summary>
		/// <param name="nOid">Identifier of the wanted object</param>
		/// <param name="nParentId">Identifier of <see cref="DcArchitectureObjects.IParentLinkedObject"/></param>
		/// <param name="nServerId">Identifier of the <see cref="DcArchitectureObjects.ServerEntity"/> owning the object</param>
		/// <param name="aid"><see cref="DcTypes.AssociationId"/> of the association to be changed.</param>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, DcTypes.AssociationId aid);

		/// <summary><Br />
		/// Generic method for notification about the association with an other class occurs.<Br />
		/// The method must be called on client when an object should be disassociated 
		/// because the associated object is removed.<Br />
		/// End developers are typically interested in getter methods only. <Br />
		/// If the end developer has to set an association directly, he uses e.g.,&nbsp;setGrillAssociation&nbsp;... 
		/// </summary>
		/// <param name="nOid">Identifier of the wanted object</param>
		/// <param name="nParentId">Identifier of <see cref="DcArchitectureObjects.IParentLinkedObject"/></param>
		/// <param name="nServerId">Identifier of the <see cref="DcArchitectureObjects.ServerEntity"/> owning the object</param>
		/// <param name="aid"><see cref="DcTypes.AssociationId"/> of the association to be changed.</param>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Returns an new initialized object.
		/// </summary> 
		/// <returns>
		/// Returns the new initialized object, or null in case of error.
		/// </returns>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.BodyHCyl Create();

		/// <summary>
		/// Returns an new initialized object. But some of its data (properties, associations...) 
		/// are initialized with the eponym ones of the dcInitializeData parameter.
		/// </summary>
		/// <param name="dcInitializeData">Object from which specific data is copied into the returned object.</param>
		/// <returns>Returns the new initialized object, or null in case of error.</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.BodyHCyl CreateWithInitialData(DcBusinessObjects.BodyHCyl dcInitializeData);

		/// <summary>
		/// Sets the data member Angle
		/// </summary> 
		[OperationContract(Name = "set_Angle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Angle(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Double value);


		/// <summary>
		/// Sets the data member Color
		/// </summary> 
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Drawing.Color value);


		/// <summary>
		/// Sets the data member Reflectivity
		/// </summary> 
		[OperationContract(Name = "set_Reflectivity")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Reflectivity(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 value);


		/// <summary>
		/// Sets the data member Length
		/// </summary> 
		[OperationContract(Name = "set_Length")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Length(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Double value);


		/// <summary>
		/// Sets the data member Diameter
		/// </summary> 
		[OperationContract(Name = "set_Diameter")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Diameter(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Double value);

		/// <summary>
		/// Returns an new initialized object. Some of it's properties and graphical properties are initialized, 
		/// based on the data given and checked in the method (e.g. no duplicate names allowed etc.). 
		/// The checks are the same as implemented in the setter methods.
		/// </summary>
		/// <param name="dAngle">Initializes data member Angle if not null.</param>
		/// <param name="objColor">Initializes data member Color if not null.</param>
		/// <param name="nReflectivity">Initializes data member Reflectivity if not null.</param>
		/// <param name="dLength">Initializes data member Length if not null.</param>
		/// <param name="dDiameter">Initializes data member Diameter if not null.</param>
		/// <returns>
		/// Returns the initialized but not yet saved component, or null in case of error.
		/// </returns>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.BodyHCyl CreateInitialized(Nullable<System.Double> dAngle, Nullable<System.Drawing.Color> objColor, Nullable<System.Int32> nReflectivity, Nullable<System.Double> dLength, Nullable<System.Double> dDiameter);
		#endregion
	}

	#endregion
}
