/*
 * Declares the session-bound WCF contract for a NextManufacturedBoardArrayData object. It covers
 * creating the object (empty, from a data contract, or from a display path and board side),
 * reloading it, reporting association changes, and setting BoardDisplayPath, BoardSideProduced and
 * TypeOfBoard one property at a time. Property access is exposed as separate get_ and set_
 * operations, each taking the nOid, nParentId and nServerId trio that names the target object.
 * Typed and integer variants, and Int32 and Int64 identifier variants, are told apart by the
 * suffixes _Int, _Long and _Int_Long, since WCF requires each operation name in a contract to be
 * unique.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    ///<summary>
    /// The service contract as it's known by the service runtime
    ///</summary>
    [ServiceContract(
       SessionMode=SessionMode.Required,
       Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedBoardArrayData")]
    public partial interface INextManufacturedBoardArrayData 
		: Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// CreateInitialized carries an Obsolete mark with no replacement message. Its board side
        /// argument is nullable, so null can be passed for it.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData CreateInitialized(
		System.String strBoardDisplayPath, 
		BoardSide? objBoardSideProduced);
        
        /// <summary>
        /// The Int32 Reload stays callable for older clients because Obsolete only warns at compile
        /// time. Identifiers beyond Int32.MaxValue need Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData Reload(
               System.Int32 nOid, 			System.Int32 nParentId, 			int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData Reload_Long(
               System.Int64 nOid, 			System.Int64 nParentId, 			long nServerId);

        /// <summary>
        /// The aid argument is an AssociationId here but a plain Int32 in the two _Int variants
        /// below, which use their method names as operation names.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(
               System.Int32 nOid, 			System.Int32 nParentId, 			System.Int32 nServerId, 			AssociationId aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(
               System.Int32 nOid, 			System.Int32 nParentId, 			System.Int32 nServerId, 			System.Int32 aid);

        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(
               System.Int64 nOid, 			System.Int64 nParentId, 			System.Int64 nServerId, 			System.Int32 aid);

        
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData Create();
        
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData CreateWithInitialData(
               NextManufacturedBoardArrayData dcInitializeData);

        
        
        /// <summary>
        /// Each setter writes one property of the object named by the identifier trio. The _Long
        /// variant only widens those identifiers to 64 bits; the value stays a string.
        /// </summary>
        [OperationContract(Name = "set_BoardDisplayPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardDisplayPath(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	string value);

        [OperationContract(Name = "set_BoardDisplayPath_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardDisplayPath_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	string value);
        
        
        /// <summary>
        /// BoardSideProduced can be set either as an int or as a BoardSide value. Only the int form
        /// has a non-obsolete _Long counterpart, so callers using 64-bit identifiers must pass the
        /// side as an int.
        /// </summary>
        [OperationContract(Name = "set_BoardSideProduced_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardSideProduced_Int(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	int value);

        [OperationContract(Name = "set_BoardSideProduced_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardSideProduced_Int_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	int value);
        
        
        /// <summary>
        /// This BoardSide-typed setter exists only with Int32 identifiers and has no Int64 sibling.
        /// </summary>
        [OperationContract(Name = "set_BoardSideProduced")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardSideProduced(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	BoardSide value);
        
        
        
        /// <summary>
        /// TypeOfBoard is exposed in two encodings: as int here, and as ObjectServerType in
        /// get_TypeOfBoard and set_TypeOfBoard. With 64-bit identifiers, this _Int_Long pair is the
        /// only one not marked obsolete, because both ObjectServerType _Long operations carry
        /// [Obsolete()].
        /// </summary>
        [OperationContract(Name = "get_TypeOfBoard_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeOfBoard_Int(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId);

        [OperationContract(Name = "set_TypeOfBoard_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeOfBoard_Int(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	int value);

        [OperationContract(Name = "get_TypeOfBoard_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TypeOfBoard_Int_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId);

        [OperationContract(Name = "set_TypeOfBoard_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeOfBoard_Int_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	int value);
        
        
        
        /// <summary>
        /// This pair returns and takes TypeOfBoard as ObjectServerType rather than int. Both its
        /// Int32 form and its _Long form are obsolete.
        /// </summary>
        [OperationContract(Name = "get_TypeOfBoard")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType get_TypeOfBoard(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId);

        [OperationContract(Name = "set_TypeOfBoard")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeOfBoard(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	ObjectServerType value);
        
        
        
        /// <summary>
        /// Unlike the Int32 pair above, this pair is marked obsolete with no message, so it names
        /// no replacement; the non-obsolete _Int_Long pair covers the same property.
        /// </summary>
        [OperationContract(Name = "get_TypeOfBoard_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType get_TypeOfBoard_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId);

        [OperationContract(Name = "set_TypeOfBoard_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void set_TypeOfBoard_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	ObjectServerType value);
    }
}
