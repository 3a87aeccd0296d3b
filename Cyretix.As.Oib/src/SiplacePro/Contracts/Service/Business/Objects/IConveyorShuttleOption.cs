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
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IConveyorShuttleOption")]
    public interface IConveyorShuttleOption : IChannelPing
    {
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption Reload(int nOid, //1.parameter
                                            int nParentId, //2.parameter
                                            int nServerId //3.parameter
                                            );
        /// <summary>
        /// Every operation here has a distinct Name because WCF cannot publish overloaded methods.
        /// The _Long suffix separates the long-id operations from the int ones.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption Reload_Long(long nOid, //1.parameter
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
        /// The Name is left implicit, so the wire name is the method name. The only difference from
        /// AssociationChanged is that the association is passed as an int instead of an
        /// AssociationId.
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
        /// This is the non-obsolete association notification. The ids are long, while the
        /// association id stays int.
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
		ConveyorShuttleOption Create ();

        /// <summary>
        /// The object is created from the supplied data instead of defaults. Failures come back as
        /// SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]                            
		ConveyorShuttleOption CreateWithInitialData (ConveyorShuttleOption dcInitializeData);

        #region SysMlPropertyAssignments

        #region Properties_with_ref_type

        /// <summary>
        /// non optimized version in case you cannot wait for updating between set and get (OID cache)
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_StaticShuttleOptionNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StaticConveyorShuttleOption get_StaticShuttleOptionNi(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );
        /// <summary>
        /// This bypasses the OID cache. Use it when reading straight after set_StaticShuttleOption
        /// or set_StaticShuttleOptionRef, where the cached get could still return the old object.
        /// </summary>
        [OperationContract(Name = "get_StaticShuttleOptionNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StaticConveyorShuttleOption get_StaticShuttleOptionNi_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_StaticShuttleOption")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StaticConveyorShuttleOption get_StaticShuttleOption(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );
        /// <summary>
        /// This is the cached read of the referenced static shuttle option. Right after a set it
        /// may still return the old value.
        /// </summary>
        [OperationContract(Name = "get_StaticShuttleOption_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StaticConveyorShuttleOption get_StaticShuttleOption_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_StaticShuttleOption")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticShuttleOption(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , int? value);
        /// <summary>
        /// The value is nullable, so passing null is how a client sends no reference. In this long
        /// form the reference value widens to long? along with the ids.
        /// </summary>
        [OperationContract(Name = "set_StaticShuttleOption_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticShuttleOption_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , long? value);

        //set method for property which contains a reference to an other BO
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_StaticShuttleOptionRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticShuttleOptionRef(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , int? nCouplerOid);
        /// <summary>
        /// This sets the reference by the referenced object's OID. A null nCouplerOid sends no
        /// reference.
        /// </summary>
        [OperationContract(Name = "set_StaticShuttleOptionRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticShuttleOptionRef_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , long? nCouplerOid);

        //get method for the Ref to an Object which has been set with set_ref_type_value
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_StaticShuttleOptionRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_StaticShuttleOptionRef(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );
        /// <summary>
        /// This returns only the OID of the referenced object as a long, not the object itself. The
        /// return type is not nullable, so a missing reference cannot come back as null.
        /// </summary>
        [OperationContract(Name = "get_StaticShuttleOptionRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_StaticShuttleOptionRef_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        /// <summary>
        /// non optimized version in case you cannot wait for updating between set and get (OID cache)
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_ParentStationInLineNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_ParentStationInLineNi(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );

        /// <summary>
        /// This is the uncached read of the parent station. Use it when the cached get may lag
        /// behind a recent change.
        /// </summary>
        [OperationContract(Name = "get_ParentStationInLineNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_ParentStationInLineNi_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_ParentStationInLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_ParentStationInLine(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );
        /// <summary>
        /// This is the cached read of the parent station and may lag behind a recent change.
        /// </summary>
        [OperationContract(Name = "get_ParentStationInLine_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_ParentStationInLine_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        //get method for the Ref to an Object which has been set with set_ref_type_value
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_ParentStationInLineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ParentStationInLineRef(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );
        /// <summary>
        /// This returns the parent station's OID as a long instead of the object.
        /// </summary>
        [OperationContract(Name = "get_ParentStationInLineRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ParentStationInLineRef_Long(long nOid //1.parameter
                                , long nParentId //2.parameter
                                , long nServerId //3.parameter
                                );

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_UseLaneSettingsOfNeighbourDevice")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseLaneSettingsOfNeighbourDevice(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , bool value);
        /// <summary>
        /// Only the ids become long here; the flag itself is still a bool.
        /// </summary>
        [OperationContract(Name = "set_UseLaneSettingsOfNeighbourDevice_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseLaneSettingsOfNeighbourDevice_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , bool value);

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "LaneSettingsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LaneSettingsAdd(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , int? value);
        /// <summary>
        /// This adds one lane setting by reference. The value is nullable and widens to long? in
        /// this form.
        /// </summary>
        [OperationContract(Name = "LaneSettingsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LaneSettingsAdd_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , long? value);

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "LaneSettingsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LaneSettingsRemove(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , int nIndex);
        /// <summary>
        /// The object ids are long, but the index stays int because it is a position in the lane
        /// settings list, not an object id.
        /// </summary>
        [OperationContract(Name = "LaneSettingsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LaneSettingsRemove_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , int nIndex);

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "LaneSettingsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LaneSettingsClear(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                );
        /// <summary>
        /// This removes all lane settings of the object identified by the three ids.
        /// </summary>
        [OperationContract(Name = "LaneSettingsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LaneSettingsClear_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    );
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "LaneSettingsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LaneSettingsSwap(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , int nKey1
                                , int nKey2);
        /// <summary>
        /// The two keys stay int in the long form. What they refer to in the lane settings list is
        /// decided by the server.
        /// </summary>
        [OperationContract(Name = "LaneSettingsSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LaneSettingsSwap_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , int nKey1
                                    , int nKey2);

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "LaneSettingsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LaneSettingsMove(int nOid //1.parameter
                                , int nParentId //2.parameter
                                , int nServerId //3.parameter
                                , int nKeyFrom
                                , int nKeyTo);
        /// <summary>
        /// The keys stay int here as well. What nKeyFrom and nKeyTo mean is defined by the server.
        /// </summary>
        [OperationContract(Name = "LaneSettingsMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LaneSettingsMove_Long(long nOid //1.parameter
                                    , long nParentId //2.parameter
                                    , long nServerId //3.parameter
                                    , int nKeyFrom
                                    , int nKeyTo);

        #endregion //Properties_with_ref_type

        #endregion //SysMlPropertyAssignments
    }
}
