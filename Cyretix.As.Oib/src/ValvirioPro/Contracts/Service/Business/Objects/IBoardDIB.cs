using System;
using System.Linq;
using System.ServiceModel;
///////////////////////////////////////////////////////////////////////////////
// WCF reference configuration section
#pragma warning disable 1591 // Disables compiler warnings about non-documented members
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
// End of WCF reference configuration section
///////////////////////////////////////////////////////////////////////////////
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
/// <summary>
/// Remote access interface for the BoardDIB class.
/// </summary>
[ServiceContract(SessionMode = SessionMode.Required, Namespace = @"http://www.valvirio.com/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IBoardDIB")]    
			public interface IBoardDIB : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		// Methods
		// These methods are invoked remotely by clients to do something on server side.
		
		/// <summary>
		/// Reloads this object.
		/// </summary>
		/// <param name="nOid">The Oid of this object</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <returns>Reloaded object.</returns>
		[OperationContract(Name= @"Reload")]
		[FaultContract (typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Reloads this object.
		/// </summary>
		/// <param name="nOid">The Oid of this object</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <returns>Reloaded object.</returns>
		[OperationContract(Name = @"Reload_Long")]
		[FaultContract (typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB Reload_Long(long nOid, long nParentId, long nServerId);
		
		/// <summary>
		/// Change association.
		/// </summary>
		/// <param name="nOid">The Oid of this object</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="aid">Identifies the association.</param>
		[OperationContract(Name = @"AssociationChanged")]
		[FaultContract (typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// Change association.
		/// </summary>
		/// <param name="nOid">The Oid of this object</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="aid">Identifies the association.</param>
		[OperationContract]
		[FaultContract (typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Change association.
		/// </summary>
		/// <param name="nOid">The Oid of this object</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="aid">Identifies the association.</param>
		[OperationContract]
		[FaultContract (typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);		

            
			/// <summary>
						   /// Creates a BoardDIB.
						   /// If the method succeeds, they exists a business object with the passed OID.
						   /// </summary>
						   /// <returns>Created BoardDIB</returns>
			            [OperationContract(Name = @"Create")]
			            [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
			            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB Create();
		
					/// <summary>
						   /// Creates a BoardDIB. The members of the business object created are initialized with passed values.
						   /// If the method succeeds, they exists a business object with the passed OID.
						   /// </summary>
						   /// <param name="dcInitializeData">specifies the values for the members of the business object.</param>
						   /// <returns>Created BoardDIB</returns>
			            [OperationContract(Name = @"CreateWithInitialData")]
			            [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
			            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB dcInitializeData);
	

		/// <summary>
		/// Get method relating to Blob.
		/// </summary>
		/// <param name="nOid">The Oid of this object</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		[OperationContract(Name = @"get_BlobNi")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob get_BlobNi(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Get method relating to Blob.
		/// </summary>
		/// <param name="nOid">The Oid of this object</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		[OperationContract(Name = @"get_BlobNi_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob get_BlobNi_Long(long nOid, long nParentId, long nServerId);
		
		/// <summary>
		/// Get method relating to Blob.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <returns>The method to get from.</returns>
		[OperationContract(Name = @"get_Blob")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob get_Blob(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Get method relating to Blob.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <returns>The method to get from.</returns>
		[OperationContract(Name = @"get_Blob_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob get_Blob_Long(long nOid, long nParentId, long nServerId);		
		
		/// <summary>
		/// Set method relating to Blob.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_Blob")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Blob(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

		/// <summary>
		/// Set method relating to Blob.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_Blob_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_Blob_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);		
					
		#region methods for Blob references
		// The methods below are used only if her is a reference relation
		// to another object instead of a composition.

		/// <summary>
		/// Set method relating to Blob.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="nCouplerOid">The Identifier which references the Blob for the set operation.</param>
		[OperationContract(Name = @"set_BlobRef")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BlobRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

		/// <summary>
		/// Set method relating to Blob.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="nCouplerOid">The Identifier which references the Blob for the set operation.</param>
		[OperationContract(Name = @"set_BlobRef_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_BlobRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
		
		/// <summary>
		/// Get method relating to Blob.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <returns>The method to get from.</returns>
		[OperationContract(Name = @"get_BlobRef")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_BlobRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Get method relating to Blob.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <returns>The method to get from.</returns>
		[OperationContract(Name = @"get_BlobRef_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		long get_BlobRef_Long(long nOid, long nParentId, long nServerId);		
		
		#endregion

		/// <summary>
		/// Set method relating to XMLBoardDIBParams.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_XMLBoardDIBParams")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_XMLBoardDIBParams(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

		/// <summary>
		/// Set method relating to XMLBoardDIBParams.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_XMLBoardDIBParams_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_XMLBoardDIBParams_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);		
		

		/// <summary>
		/// Set method relating to ShearX.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ShearX")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ShearX(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set method relating to ShearX.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ShearX_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_ShearX_Long(long nOid, long nParentId, long nServerId, double value);		
		

		/// <summary>
		/// Set method relating to ShearY.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ShearY")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ShearY(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set method relating to ShearY.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ShearY_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_ShearY_Long(long nOid, long nParentId, long nServerId, double value);		
		

		/// <summary>
		/// Set method relating to ScaleX.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ScaleX")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ScaleX(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set method relating to ScaleX.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ScaleX_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_ScaleX_Long(long nOid, long nParentId, long nServerId, double value);		
		

		/// <summary>
		/// Set method relating to ScaleY.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ScaleY")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ScaleY(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set method relating to ScaleY.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ScaleY_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_ScaleY_Long(long nOid, long nParentId, long nServerId, double value);		
		

		/// <summary>
		/// Set method relating to Rotate.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_Rotate")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Rotate(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set method relating to Rotate.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_Rotate_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_Rotate_Long(long nOid, long nParentId, long nServerId, double value);		
		

		/// <summary>
		/// Set method relating to ImageOffsetX.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ImageOffsetX")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ImageOffsetX(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set method relating to ImageOffsetX.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ImageOffsetX_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_ImageOffsetX_Long(long nOid, long nParentId, long nServerId, double value);		
		

		/// <summary>
		/// Set method relating to ImageOffsetY.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ImageOffsetY")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ImageOffsetY(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set method relating to ImageOffsetY.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_ImageOffsetY_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_ImageOffsetY_Long(long nOid, long nParentId, long nServerId, double value);		
		

		/// <summary>
		/// Set method relating to OriginalFileName.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_OriginalFileName")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OriginalFileName(int nOid, int nParentId, int nServerId, string value);

		/// <summary>
		/// Set method relating to OriginalFileName.
		/// </summary>
		/// <param name="nOid">The Oid of the object addressed. In this case BoardDIB.</param>
		/// <param name="nParentId">The Oid of the parent object</param>
		/// <param name="nServerId">The ServerId, determines which backend instance manages this object</param>
		/// <param name="value">The value to set.</param>
		[OperationContract(Name = @"set_OriginalFileName_Long")]		
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]		
		void set_OriginalFileName_Long(long nOid, long nParentId, long nServerId, string value);		
		

//////////////////////////////////////////////////////////////////////////////////////////////
/// The method(s) `CreateInitialized` provide the ability to create a new object of this type
/// with a defined initial object pool (connected members).
/// To unset a single member of the object pool set it to null.
//////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
						   /// Method for creating a new BoardDIB with a defined initial object pool.
						   /// A null value in the method call indicates that there is no value provided for the member.
						   /// Consequently the member is not being defined.
						   /// </summary>
						   /// <param name="objBlob">Oid of  connected object. </param>
						   /// <param name="objXMLBoardDIBParams">Oid of  connected object. </param>
						   /// <param name="dShearX">value for the member.</param>
						   /// <param name="dShearY">value for the member.</param>
						   /// <param name="dScaleX">value for the member.</param>
						   /// <param name="dScaleY">value for the member.</param>
						   /// <param name="dRotate">value for the member.</param>
						   /// <param name="dImageOffsetX">value for the member.</param>
						   /// <param name="dImageOffsetY">value for the member.</param>
						   /// <param name="strOriginalFileName">value for the member.</param>
						   /// <returns>Created BoardDIB</returns>
			            [OperationContract(Name = @"CreateInitialized")]
			            [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
			            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB CreateInitialized(int objBlob, int objXMLBoardDIBParams, double? dShearX, double? dShearY, double? dScaleX, double? dScaleY, double? dRotate, double? dImageOffsetX, double? dImageOffsetY, string strOriginalFileName);
			
	}
}
#pragma warning restore 1591
