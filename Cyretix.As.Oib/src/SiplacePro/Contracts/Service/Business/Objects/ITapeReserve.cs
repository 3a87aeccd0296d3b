namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Component = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component;

    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITapeReserve", SessionMode = SessionMode.Required)]
    public interface ITapeReserve : IChannelPing
    {
        #region Create

        /// <summary>
        /// Creates an empty tape reserve with the specified data
        /// </summary>
        /// <returns>The created tape reserve</returns>
        /// <exception cref="FaultException{SiplaceProInterfaceFault}">if access to Tape reserve was denied or creation failed</exception>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeReserve Create();

        /// <summary>
        /// Creates a tape reserve initialized with the specified data
        /// </summary>
        /// <returns>The created TapeReserve</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeReserve CreateWithInitialData(TapeReserve dcInitializeData);

        /// <summary>
        /// Creates a tape reserve with the specified data
        /// </summary>
        /// <param name="bComponentIsFixed">overrides the component setting if set to
        /// <c>true</c> component cannot be changed.</param>
        /// <param name="nTapePitch">overrides the tape pitch with the specified value</param>
        /// <param name="nCycleTime">cycle time override value.</param>
        /// <param name="nHeadWaitTime">the time when head should start wait at the dump position
        /// after the cycle time is expired</param>
        /// <returns>The created tape reserve</returns>
        /// <exception cref="FaultException{SiplaceProInterfaceFault}">if access to Tape reserve was denied or creation failed</exception>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeReserve CreateInitialized(int? nTapePitch, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime);

        #endregion

        #region GetPUPValue

        /// <summary>
        /// returns a target value for placement on RV
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="lStartTrack">Track number</param>
        /// <param name="pComponentShape"> shape/ package of component</param>
        /// <param name="dPickupAngle"> Pick-up angle correction value for returned component</param>
        /// <returns>
        /// target value for placement on RV
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetPUPValue(int nOid, int nParentId, int nServerId, int lStartTrack, int? pComponentShape, double dPickupAngle);

        /// <summary>
        /// returns a target value for placement on RV
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">parentId</param>
        /// <param name="nServerId">serverId</param>
        /// <param name="lStartTrack">track number</param>
        /// <param name="pComponentShape">shape/ package of component</param>
        /// <param name="dPickupAngle">pick-up angle correction value for returned component</param>
        /// <returns>
        /// target value for placement on RV
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetPUPValue_Long(long nOid, long nParentId, long nServerId, int lStartTrack, long? pComponentShape, double dPickupAngle);

        #endregion

        #region Reload

        /// <summary>
        /// Loads data from an datasource
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <exception cref="FaultException{SiplaceProInterfaceFault}">if access to Tape reserve was denied or creation failed</exception>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeReserve Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Loads data from an datasource
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>
        /// The reloaded tape reserve
        /// </returns>
        /// <exception cref="FaultException{SiplaceProInterfaceFault}">if access to Tape reserve was denied or creation failed</exception>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeReserve Reload_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region AssociationChanged

        /// <summary>
        /// Checks if there exists a listener for a property with the identifier and has to notify if any.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="aid">The property identifier</param>
        /// <exception cref="FaultException{SiplaceProInterfaceFault}">if association has some problem</exception>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// Checks if there exists a listener for a property with the identifier and has to notify if any.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="aid">The property identifier</param>
        /// <exception cref="FaultException{SiplaceProInterfaceFault}">if association has some problem</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Checks if there exists a listener for a property with the identifier and has to notify if any.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="aid">The property identifier</param>
        /// <exception cref="FaultException{SiplaceProInterfaceFault}">if association has some problem</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        #endregion

        #region GetPUPYOffset

        /// <summary>
        /// returns the value which is used from NI as y offset if the magazine axis is used
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>
        /// calculated pickup y indexing position based on track no
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetPUPYOffset(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// returns the value which is used from NI as y offset if the magazine axis is used
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>
        /// calculated pickup y indexing position based on track no
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetPUPYOffset_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region AssignComponentAndOffset

        /// <summary>
        /// Int-id form. It has no Name, so its wire name is the method name
        /// "AssignComponentAndOffset"; renaming the method changes the wire contract. pComponent
        /// and pFeederOffset are nullable, so a client may send null for either one, and bIsFixed
        /// is always sent. The component here is an int reference, while the long form takes a
        /// long, so a component id above int.MaxValue can only be assigned through the long form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AssignComponentAndOffset(int nOid, int nParentId, int nServerId, int? pComponent, int? pFeederOffset, bool bIsFixed);

        /// <summary>
        /// Long-id form. Its wire name is also the method name, "AssignComponentAndOffset_Long". It
        /// must stay distinct from the int form because WCF does not allow two operations with the
        /// same name in one contract. It takes the parameters in the same order as the int form,
        /// with every id and both nullable references widened to long, while bIsFixed is unchanged.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AssignComponentAndOffset_Long(long nOid, long nParentId, long nServerId, long? pComponent, long? pFeederOffset, bool bIsFixed);

        #endregion

        #region ResetUserDefinedPickupPosition

        /// <summary>
        /// Removes the user defined pickup position.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ResetUserDefinedPickupPosition(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Removes the user defined pickup position.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ResetUserDefinedPickupPosition_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region GetCalculatedPUPValue

        /// <summary>
        /// Gets the calculated pickup position.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>the calculated pickup position</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetCalculatedPUPValue(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the calculated pickup position.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>the calculated pickup position</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetCalculatedPUPValue_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region ComponentObject

        /// <summary>
        /// Gets the component object (without data initialization).
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>component object</returns>
        [OperationContract(Name = "get_ComponentObjectNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentObjectNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the component object (without data initialization).
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>component object</returns>
        [OperationContract(Name = "get_ComponentObjectNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentObjectNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Gets the component object.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>Component object with populated data</returns>
        [OperationContract(Name = "get_ComponentObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentObject(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the component object.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>Component object with populated data</returns>
        [OperationContract(Name = "get_ComponentObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentObject_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Sets the component object.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="value">component to set</param>
        [OperationContract(Name = "set_ComponentObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentObject(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// Sets the component object.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="value">component to set</param>
        [OperationContract(Name = "set_ComponentObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentObject_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Sets the component object through a reference (OID).
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="nCouplerOid">The OID of the component (reference) to set.</param>
        [OperationContract(Name = "set_ComponentObjectRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentObjectRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// Sets the component object through a reference (OID).
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="nCouplerOid">The OID of the component (reference) to set.</param>
        [OperationContract(Name = "set_ComponentObjectRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Gets the component object through a reference (OID).
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>The OID of the component (reference)</returns>
        [OperationContract(Name = "get_ComponentObjectRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentObjectRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the component object through a reference (OID).
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>The OID of the component (reference)</returns>
        [OperationContract(Name = "get_ComponentObjectRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region CanOverrideAutomaticTapeFeederPickUpPosition

        /// <summary>
        /// Checks if if the user defined pickup position has to be taken over.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>true, if the user defined pickup position set is not <see cref="PickUpPosition.Undefined"/> hence must be taken over.</returns>
        [OperationContract(Name = "get_HasUserDefinedPickupPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_HasUserDefinedPickupPosition(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Checks if if the user defined pickup position has to be taken over.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>true, if the user defined pickup position set is not <see cref="PickUpPosition.Undefined"/> hence must be taken over.</returns>
        [OperationContract(Name = "get_HasUserDefinedPickupPosition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_HasUserDefinedPickupPosition_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Checks if the auto position detection or the user defined tape pickup position is to be taken over.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>True if the automatic position detection has to be taken over.</returns>
        [OperationContract(Name = "get_CanOverrideAutomaticTapeFeederPickUpPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_CanOverrideAutomaticTapeFeederPickUpPosition(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Checks if the auto position detection or the user defined tape pickup position is to be taken over.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>True if the automatic position detection has to be taken over.</returns>
        [OperationContract(Name = "get_CanOverrideAutomaticTapeFeederPickUpPosition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_CanOverrideAutomaticTapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region SupportedPickUpPositionValues

        /// <summary>
        /// Gets all supported pickup position values without data initializaion.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>All supported pickup position values.</returns>
        [OperationContract(Name = "get_SupportedPickUpPositionValuesNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_SupportedPickUpPositionValuesNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets all supported pickup position values without data initializaion.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>All supported pickup position values.</returns>
        [OperationContract(Name = "get_SupportedPickUpPositionValuesNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SupportedPickUpPositionValuesNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Gets all supported pickup position values.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>Array list of integer containing the available head indexing positions</returns>
        [OperationContract(Name = "get_SupportedPickUpPositionValues")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_SupportedPickUpPositionValues(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets all supported pickup position values.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>Array list of integer containing the available head indexing positions</returns>
        [OperationContract(Name = "get_SupportedPickUpPositionValues_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SupportedPickUpPositionValues_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region Setters

            #region TapePitch

            /// <summary>
            /// Set the TapePitch property of TapeReserve object.
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            /// <param name="value">The value to set.</param>
            [OperationContract(Name = "set_TapePitch")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_TapePitch(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Set the TapePitch property of TapeReserve object.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="value">The value to set.</param>
        [OperationContract(Name = "set_TapePitch_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TapePitch_Long(long nOid, long nParentId, long nServerId, int value);

        #endregion

            #region ComponentIsFixed

            /// <summary>
            /// Set the ComponentIsFixed property of TapeReserve object.
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            /// <param name="value">The value to set.</param>
            [OperationContract(Name = "set_ComponentIsFixed")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_ComponentIsFixed(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Set the ComponentIsFixed property of TapeReserve object.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="value">The value to set.</param>
        [OperationContract(Name = "set_ComponentIsFixed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentIsFixed_Long(long nOid, long nParentId, long nServerId, bool value);

        #endregion

            #region CycleTime

            /// <summary>
            /// Set the CycleTime property of TapeReserve object.
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            /// <param name="value">The value to set.</param>
            [OperationContract(Name = "set_CycleTime")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_CycleTime(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Set the CycleTime property of TapeReserve object.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="value">The value to set.</param>
        [OperationContract(Name = "set_CycleTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CycleTime_Long(long nOid, long nParentId, long nServerId, int value);

        #endregion

            #region HeadWaitTime

            /// <summary>
            /// Set the HeadWaitTime property of TapeReserve object.
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            /// <param name="value">The value to set.</param>
            [OperationContract(Name = "set_HeadWaitTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_HeadWaitTime(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Set the HeadWaitTime property of TapeReserve object.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="value">The value to set.</param>
        [OperationContract(Name = "set_HeadWaitTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HeadWaitTime_Long(long nOid, long nParentId, long nServerId, int value);

        #endregion

        #endregion

        #region Getters

            #region Component

            /// <summary>
            /// Get the Component property of TapeReserve object without data initialization.
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            /// <returns>The Component property of TapeReserve object.</returns>
            [OperationContract(Name = "get_ComponentNi")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            Component get_ComponentNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get the Component property of TapeReserve object without data initialization.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>The Component property of TapeReserve object.</returns>
        [OperationContract(Name = "get_ComponentNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Get the Component property of TapeReserve object with data initialization.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>The Component property of TapeReserve object.</returns>
        [OperationContract(Name = "get_Component")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_Component(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get the Component property of TapeReserve object with data initialization.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>The Component property of TapeReserve object.</returns>
        [OperationContract(Name = "get_Component_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_Component_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Get the OID reference of the Component property of TapeReserve object.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>The OID reference of the Component property of TapeReserve object.</returns>
        [OperationContract(Name = "get_ComponentRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get the OID reference of the Component property of TapeReserve object.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <returns>The OID reference of the Component property of TapeReserve object.</returns>
        [OperationContract(Name = "get_ComponentRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ComponentRef_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #endregion

        #region Verification attribute interface methods

        #region VerificationAttributes_Int

            #region Add

            /// <summary>
            /// Adds/sets an entry in the VerificationAttributes. Setting a value
            /// to null will cause the renewal with the NI data.
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            /// <param name="key1">Type of the Verification attribute</param>
            /// <param name="value1">Value for the attribute</param>
            [OperationContract(Name = "VerificationAttributes_IntAdd")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationAttributes_IntAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);

        /// <summary>
        /// Adds/sets an entry in the VerificationAttributes. Setting a value
        /// to null will cause the renewal with the NI data.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="key1">Type of the Verification attribute</param>
        /// <param name="value1">Value for the attribute</param>
        [OperationContract(Name = "VerificationAttributes_IntAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntAdd_Long(long nOid, long nParentId, long nServerId, int key1, long? value1);

        #endregion

            #region Remove

            /// <summary>
            /// Removes the specified VerificationAttribute by key from VerificationAttributes. If the entry 
            /// is marked as importable then it will be reloaded from the NI data
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            /// <param name="key1">Type of the VerificationAttribute</param>
            [OperationContract(Name = "VerificationAttributes_IntRemove")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationAttributes_IntRemove(int nOid, int nParentId, int nServerId, int key1);

        /// <summary>
        /// Removes the specified VerificationAttribute by key from VerificationAttributes. If the entry 
        /// is marked as importable then it will be reloaded from the NI data
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="key1">Type of the VerificationAttribute</param>
        [OperationContract(Name = "VerificationAttributes_IntRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntRemove_Long(long nOid, long nParentId, long nServerId, int key1);

        #endregion

            #region Clear

            /// <summary>
            /// Clears all entries from the VerificationAttributes. After that the NI will reload
            /// all the importable values from the NIDataAccess. This needs a new call of GetAllVerificationAttributes.
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            [OperationContract(Name = "VerificationAttributes_IntClear")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationAttributes_IntClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Clears all entries from the VerificationAttributes. After that the NI will reload
        /// all the importable values from the NIDataAccess. This needs a new call of GetAllVerificationAttributes.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        [OperationContract(Name = "VerificationAttributes_IntClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntClear_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #endregion

        #region VerificationAttributes_VerificationAttributeType

            #region Add

            /// <summary>
            /// Adds/sets an entry in the VerificationAttributes. Setting a values
            /// to null will cause the renewal with the NI data.
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            /// <param name="key1">Type of the Verification attribute</param>
            /// <param name="value1">Value for the attribute</param>
            [OperationContract(Name = "VerificationAttributesAdd")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationAttributesAdd(int nOid, int nParentId, int nServerId, VerificationAttributeType key1, int? value1);

        /// <summary>
        /// Adds/sets an entry in the VerificationAttributes. Setting a values
        /// to null will cause the renewal with the NI data.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="key1">Type of the Verification attribute</param>
        /// <param name="value1">Value for the attribute</param>
        [OperationContract(Name = "VerificationAttributesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void VerificationAttributesAdd_Long(long nOid, long nParentId, long nServerId, VerificationAttributeType key1, long? value1);

        #endregion

            #region Remove

            /// <summary>
            /// Removes the specified verification attribute by key from VerificationAttributes. If the entry 
            /// is marked as importable then it will be reloaded from the NI data
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            /// <param name="key1">Type of the Verification attribute</param>
            [OperationContract(Name = "VerificationAttributesRemove")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationAttributesRemove(int nOid, int nParentId, int nServerId, VerificationAttributeType key1);

        /// <summary>
        /// Removes the specified verification attribute by key from VerificationAttributes. If the entry 
        /// is marked as importable then it will be reloaded from the NI data
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        /// <param name="key1">Type of the Verification attribute</param>
        [OperationContract(Name = "VerificationAttributesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void VerificationAttributesRemove_Long(long nOid, long nParentId, long nServerId, VerificationAttributeType key1);

        #endregion

            #region Clear

            /// <summary>
            /// Clears all entries from the VerificationAttributes. After that the NI will reload
            /// all the importable values from the NIDataAccess.
            /// </summary>
            /// <param name="nOid">Oid of an item</param>
            /// <param name="nParentId">Parent Id</param>
            /// <param name="nServerId">Server Id</param>
            [OperationContract(Name = "VerificationAttributesClear")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationAttributesClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Clears all entries from the VerificationAttributes. After that the NI will reload
        /// all the importable values from the NIDataAccess.
        /// </summary>
        /// <param name="nOid">Oid of an item</param>
        /// <param name="nParentId">Parent Id</param>
        /// <param name="nServerId">Server Id</param>
        [OperationContract(Name = "VerificationAttributesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void VerificationAttributesClear_Long(long nOid, long nParentId, long nServerId);

        #endregion

            #endregion

        #endregion
    }
}
