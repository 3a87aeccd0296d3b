using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    ///<summary>the public service interface of the business object</summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IConveyorSupportToolSetup")]
    public interface IConveyorSupportToolSetup : IChannelPing
    {
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolSetup Reload(int nOid, //1.parameter
                                            int nParentId, //2.parameter
                                            int nServerId //3.parameter
                                            );
        /// <summary>
        /// Each operation has a unique Name because WCF cannot publish overloads. _Long marks the
        /// long-id form.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolSetup Reload_Long(long nOid, //1.parameter
                                    long nParentId, //2.parameter
                                    long nServerId //3.parameter
                                    );

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete] 
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, //1.parameter
                                        int nParentId, //2.parameter
                                        int nServerId, //3.parameter
                                        AssociationId aid //4.parameter
                                        );
        /// <summary>
        /// With no explicit Name, the method name is the wire name. Here the association is an int
        /// instead of an AssociationId.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, //1.parameter
                                        int nParentId, //2.parameter
                                        int nServerId, //3.parameter
                                        int aid //4.parameter
                                        );
        /// <summary>
        /// This is the only AssociationChanged variant that is not obsolete. The ids are long, and
        /// the association is int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, //1.parameter
                                    long nParentId, //2.parameter
                                    long nServerId, //3.parameter
                                    int aid //4.parameter
                                    );

        /// <summary>******************** METHODS ***********************************</summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]                            
		ConveyorSupportToolSetup Create ();

        /// <summary>
        /// The object is created from the supplied data. Failures arrive as
        /// SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]                            
		ConveyorSupportToolSetup CreateWithInitialData (ConveyorSupportToolSetup dcInitializeData);

        #region SysMlPropertyAssignments

        #region Properties_with_ref_type

        /// <summary>
        /// non optimized version in case you cannot wait for updating between set and get (OID cache)
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_TypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType get_TypeNi(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );

        /// <summary>
        /// This is the uncached read of the support tool type. Use it right after set_Type or
        /// set_TypeRef.
        /// </summary>
        [OperationContract(Name = "get_TypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType get_TypeNi_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType get_Type(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );
        /// <summary>
        /// This is the cached read of the type and can return the previous type shortly after a
        /// set.
        /// </summary>
        [OperationContract(Name = "get_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType get_Type_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , int? value);
        /// <summary>
        /// A null value sends no type reference. In the long form the value widens to long? like
        /// the ids.
        /// </summary>
        [OperationContract(Name = "set_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , long? value);

        //set method for property which contains a reference to an other BO
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , int? nCouplerOid);
        /// <summary>
        /// This sets the type by the referenced object's OID. A null nCouplerOid sends no
        /// reference.
        /// </summary>
        [OperationContract(Name = "set_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , long? nCouplerOid);

        //get method for the Ref to an Object which has been set with set_ref_type_value
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );
        /// <summary>
        /// This returns the referenced type's OID as a long, not the object. The return value is
        /// non-nullable.
        /// </summary>
        [OperationContract(Name = "get_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        #endregion //Properties_with_ref_type

        #endregion //SysMlPropertyAssignments
    }
}
