/*
 * Declares the operations a client calls over a session-bound service channel to create, reload
 * and change one station conveyor system object and read or set its linked extension and
 * static-system references. Most operations name the target object by three numbers, its object
 * id, its parent id and its server id, and the same triple is passed again on every call. Most
 * operations come in an int-id form marked obsolete and a long-id form. Setters that take an enum
 * usually also have an int form that carries the raw number. Getters and setters are separate
 * operations, not properties.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required means the contract can only be hosted or opened on a binding that
    /// supports sessions, and WCF rejects a sessionless binding when the service or channel is
    /// opened. The Namespace string is part of every message and action name, so changing it breaks
    /// existing clients. Operations inherited from the base contract are exposed on the same
    /// endpoint and session.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStationConveyorSystem", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IStationConveyorSystem : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// The Name values set here become the operation names on the wire, so a method with an
        /// explicit Name can be renamed in C# without breaking clients. Changing the Name itself
        /// breaks clients. The first argument is a plain int number, while the other three are
        /// nullable enums, so a caller may leave any of them unset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem CreateInitialized(int objStaticStationConveyorSystem, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation? objFixedRailOrientation, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness? objConveyorWideness, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode? objConveyorMode);
        
        /// <summary>
        /// Declaring a fault contract lets the service return the interface fault type as a typed
        /// fault, which a WCF client receives as FaultException of that type. Other server
        /// exceptions arrive only as untyped faults.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload_Long is the long-id replacement for Reload, with its own wire name. An int id
        /// cannot exceed 2,147,483,647, so an object whose id is 3,000,000,000 can only be reached
        /// through the _Long operations. The result is a fresh data object for the addressed
        /// identity, not an update of a caller's copy.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The obsolete attribute only warns callers at build time and leaves the operation in the
        /// service contract. This form takes the identifier as a typed AssociationId, unlike the
        /// two int-based variants below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(
                        int nOid, 
                        int nParentId, 
                        int nServerId, 
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given here, so the wire operation name is the method name itself. Renaming
        /// this method changes the contract seen by clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three id parameters are widened to long, and the association identifier stays
        /// an int. The suffix therefore names the int identifier plus the long ids, and callers
        /// must pass the raw number of the association.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create takes no arguments, so it does not use the id triple that the other operations
        /// take, and its result is the first data object the caller receives.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem Create();
        
        /// <summary>
        /// CreateWithInitialData receives a whole data object as its starting values instead of the
        /// separate nullable parameters of CreateInitialized. It returns the created object as the
        /// service sees it, which the caller should use from then on.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem dcInitializeData);
        
        /// <summary>
        /// The lane argument is the enum type here, and the _Int variants below take the same lane
        /// as its raw int value. All three return a plain bool, so the only way to report a failure
        /// is a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsConveyorLaneActive(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType nLane);
        
        /// <summary>
        /// This and the next operation have no explicit Name either, so the C# method names are the
        /// wire names and must stay unique within the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsConveyorLaneActive_Int(int nOid, int nParentId, int nServerId, int nLane);
        
        /// <summary>
        /// This is the long-id lane check, with the lane still passed as an int, which matches the
        /// int-valued association form above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsConveyorLaneActive_Int_Long(long nOid, long nParentId, long nServerId, int nLane);
        
        /// <summary>
        /// Because a service contract cannot expose properties, each property accessor is declared
        /// as its own operation with a get_ or set_ name. This setter receives the orientation as
        /// its raw int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailOrientation_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FixedRailOrientation_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// This long-id setter also takes the orientation as an int. No long-id form takes the enum
        /// type, so callers on long ids must convert the enum to its number themselves.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailOrientation_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FixedRailOrientation_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// This enum-typed orientation setter is obsolete and has no long-id counterpart. That enum
        /// form is available only to callers that still use int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailOrientation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FixedRailOrientation(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation value);
        
        /// <summary>
        /// The wideness setters follow the same three-way pattern as the orientation setters: an
        /// int-id setter with an int value, a long-id setter with an int value, and an int-id
        /// setter with the enum.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorWideness_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorWideness_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// This is the long-id wideness setter. Its value is still an int, so the same
        /// enum-to-number conversion applies here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorWideness_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorWideness_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// This enum-typed wideness setter takes int ids only and is obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorWideness")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorWideness(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness value);
        
        /// <summary>
        /// The mode setters again mirror the orientation and wideness pattern, and this first form
        /// takes int ids with an int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorMode_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// This long-id mode setter takes the mode as its raw int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// This enum-typed mode setter is obsolete and accepts int ids only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode value);
        
        /// <summary>
        /// The suffix is kept as declared. Each extension getter has four forms, with and without
        /// the suffix and with int or long ids, and all four return a ConveyorExtension data
        /// object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtensionNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_InputConveyorExtensionNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long-id form of the suffixed input extension getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtensionNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_InputConveyorExtensionNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This is the unsuffixed input extension getter for int ids. Its return type matches the
        /// suffixed form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_InputConveyorExtension(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the unsuffixed input extension getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_InputConveyorExtension_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The value is a nullable int, so a caller can send null over the wire and the service
        /// must accept it. The long-id replacement below widens this value to long? as well.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputConveyorExtension(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// Here the value is widened together with the ids, unlike the enum setters above, which
        /// keep an int value in their long-id forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorExtension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputConveyorExtension_Long(long nOid, long nParentId, long nServerId, long? value);
        
        /// <summary>
        /// The Ref setter takes a nullable coupler id and is separate from
        /// set_InputConveyorExtension. Callers must pick the operation by name, since their
        /// signatures match apart from the parameter name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputConveyorExtensionRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        
        /// <summary>
        /// This long-id Ref setter takes a long? coupler id, which keeps the reference in the same
        /// numeric range as the object ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorExtensionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputConveyorExtensionRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        
        /// <summary>
        /// The Ref getter returns a plain int and not a nullable one, even though the matching
        /// setter accepts null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InputConveyorExtensionRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This long-id Ref getter returns a long that lines up with the long? taken by
        /// set_InputConveyorExtensionRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtensionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_InputConveyorExtensionRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The output extension operations repeat the input set one for one, with the same four
        /// getter forms and the same two setter families.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtensionNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OutputConveyorExtensionNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the suffixed output extension getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtensionNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OutputConveyorExtensionNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This is the unsuffixed output extension getter for int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OutputConveyorExtension(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long-id form of the unsuffixed output extension getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OutputConveyorExtension_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// As with the input extension, this obsolete setter takes a nullable int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputConveyorExtension(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// This long-id setter widens the nullable value to long?.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorExtension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputConveyorExtension_Long(long nOid, long nParentId, long nServerId, long? value);
        
        /// <summary>
        /// This is the output Ref setter for int ids. It has the same signature shape as
        /// set_OutputConveyorExtension, so the two differ only by name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputConveyorExtensionRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        
        /// <summary>
        /// This long-id output Ref setter takes a long? coupler id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorExtensionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputConveyorExtensionRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        
        /// <summary>
        /// This int-id output Ref getter returns a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_OutputConveyorExtensionRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This long-id output Ref getter returns a long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtensionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_OutputConveyorExtensionRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Speeds are set only and take a double. No speed getter is declared, so reading a speed
        /// back needs a Reload of the whole object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorSpeed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputConveyorSpeed(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the long-id input speed setter, and its value stays a double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorSpeed_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputConveyorSpeed_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// This is the output speed setter for int ids, and it mirrors the input speed setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorSpeed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputConveyorSpeed(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the long-id output speed setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorSpeed_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputConveyorSpeed_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// The static station conveyor system operations follow the extension pattern. There are
        /// four getter forms returning a StaticStationConveyorSystem, plus value and Ref setters
        /// and Ref getters in int and long forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystemNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem get_StaticStationConveyorSystemNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the suffixed static system getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystemNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem get_StaticStationConveyorSystemNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This is the unsuffixed static system getter for int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem get_StaticStationConveyorSystem(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the unsuffixed static system getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystem_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem get_StaticStationConveyorSystem_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This value setter takes a nullable int, while CreateInitialized takes the static system
        /// as a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticStationConveyorSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StaticStationConveyorSystem(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// This long-id value setter widens the nullable value to long?.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticStationConveyorSystem_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticStationConveyorSystem_Long(long nOid, long nParentId, long nServerId, long? value);
        
        /// <summary>
        /// This is the Ref setter for int ids, and it has the same shape as
        /// set_StaticStationConveyorSystem.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticStationConveyorSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StaticStationConveyorSystemRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        
        /// <summary>
        /// This long-id Ref setter takes a long? coupler id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticStationConveyorSystemRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticStationConveyorSystemRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        
        /// <summary>
        /// This int-id Ref getter returns a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_StaticStationConveyorSystemRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This long-id Ref getter returns a long, the last of the paired int and long operations
        /// in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystemRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_StaticStationConveyorSystemRef_Long(long nOid, long nParentId, long nServerId);
    }
}

#pragma warning restore 1591
