/*
 * Defines a session-bound WCF service contract for one conveyor lane assignment object, reached
 * through a client proxy and inheriting the channel ping operation from IChannelPing. Every
 * operation names the object by three identifiers: its object id, its parent id and its server id.
 * Each operation comes in pairs: an obsolete form taking int identifiers and a current form taking
 * long identifiers, with its own wire name. Every operation declares SiplaceProInterfaceFault, so
 * server errors reach the client as a typed fault and not as a generic one. SessionMode.Required
 * means the binding must support sessions, so calls made through one proxy run in the same
 * session.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Base;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Enumerations;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.FrameworkDefinitions.Service.Architecture.Data;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    ///<summary>the public service interface of the business object</summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IConveyorLaneAssignment")]
    public interface IConveyorLaneAssignment : IChannelPing
    {
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorLaneAssignment Reload(int nOid, //1.parameter
                                            int nParentId, //2.parameter
                                            int nServerId //3.parameter
                                            );
        /// <summary>
        /// Returns a fresh ConveyorLaneAssignment data contract for the object named by the three
        /// long identifiers. The explicit operation name keeps it apart from Reload on the wire,
        /// because WCF needs a unique operation name in each contract.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorLaneAssignment Reload_Long(long nOid, //1.parameter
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
        /// The association is passed as a plain int here, not as an AssociationId. No Name is
        /// given, so the wire name is the method name itself.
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
        /// This is the only AssociationChanged form not marked obsolete: long identifiers with an
        /// int association id. It returns void but is not one-way, so the caller waits for the
        /// reply and can still receive the declared fault.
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
		ConveyorLaneAssignment Create ();

        /// <summary>
        /// Takes a populated data contract and returns the created object, while Create takes
        /// nothing. Neither overload takes the three identifiers that every other operation needs.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]                            
		ConveyorLaneAssignment CreateWithInitialData (ConveyorLaneAssignment dcInitializeData);

        #region SysMlPropertyAssignments

        #region Properties_with_ref_type

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_DeviceLaneId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DeviceLaneId(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , int value);
        /// <summary>
        /// Only the identifier parameters widen to long here, and the value stays an int. A caller
        /// moving from set_DeviceLaneId therefore changes only the types of the first three
        /// arguments.
        /// </summary>
        [OperationContract(Name = "set_DeviceLaneId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DeviceLaneId_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , int value);
        
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_SectionLaneId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SectionLaneId(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , int value);
        /// <summary>
        /// Works like set_DeviceLaneId_Long but writes the section lane id, again with long
        /// identifiers and an int value.
        /// </summary>
        [OperationContract(Name = "set_SectionLaneId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SectionLaneId_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , int value);

        /// <summary>
        /// non optimized version in case you cannot wait for updating between set and get (OID cache)
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_ParentLineDeviceNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice get_ParentLineDeviceNi(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );

        /// <summary>
        /// Long-identifier form of the uncached parent getter. It returns the same LineDevice type
        /// as get_ParentLineDevice_Long, so callers can switch between the two without changing how
        /// they handle the result.
        /// </summary>
        [OperationContract(Name = "get_ParentLineDeviceNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice get_ParentLineDeviceNi_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_ParentLineDevice")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice get_ParentLineDevice(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );
        /// <summary>
        /// Has the same parameters and result as get_ParentLineDeviceNi_Long. Going by the note on
        /// the Ni variant, a parent read here straight after a set may not yet show that change, so
        /// use the Ni form when the read must follow a write at once.
        /// </summary>
        [OperationContract(Name = "get_ParentLineDevice_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice get_ParentLineDevice_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        #endregion //Properties_with_ref_type

        #endregion //SysMlPropertyAssignments
    }
}
