/*
 * Declares a session-bound WCF service contract for creating, loading and editing component shape
 * objects and for reading or writing their settings one at a time. Shapes can be loaded by path
 * name or by integer id, created in a folder, or created by parameterless factories. Most other
 * operations take the object's id as nOid and read or write a single setting, or change one of its
 * collections, in a call of their own. No operation is marked one-way and each declares
 * SiplaceProInterfaceFault, so even void setters block until the service replies and can report a
 * typed fault. Many settings appear twice: an obsolete overload typed with an enum, and a current
 * one taking a plain int.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>
    /// The Namespace string becomes the XML namespace of every message and of the generated
    /// metadata, so changing it breaks clients built against the current value.
    /// SessionMode.Required limits hosting to bindings that support sessions; a sessionless binding
    /// makes the service host fail when it opens, and each client channel runs its calls inside one
    /// session.
    /// </summary>
    [ServiceContract(Namespace="http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponent" +
        "Shape", SessionMode=SessionMode.Required)]
    public interface IComponentShape
    {

        /// <summary>
        /// Loads a shape by path name and is published as Load. The int overload below needs its
        /// own wire name, LoadFromId, because WCF rejects two operations with the same name in one
        /// contract, so C# overloads cannot both keep the default.
        /// </summary>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape Load(string strPathName);

        /// <summary>
        /// Same input and return type as Load; the only difference is the
        /// ReferencePreservingDataContractFormat attribute applied to this operation. Because Name
        /// is set explicitly, renaming the C# method leaves the wire name unchanged.
        /// </summary>
        [OperationContract(Name="LoadNi")]
        [ReferencePreservingDataContractFormat()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape LoadNi(string strPathName);

        /// <summary>
        /// Id-based counterpart of Load(string), renamed on the wire to LoadFromId so that it can
        /// share the C# method name.
        /// </summary>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape Load(int nOid);

        /// <summary>
        /// Id-based counterpart of LoadNi, with the same attribute and published as LoadFromIdNi.
        /// </summary>
        [OperationContract(Name="LoadFromIdNi")]
        [ReferencePreservingDataContractFormat()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape LoadNi(int nOid);

        /// <summary>
        /// Creates a shape inside the folder given by nFolderId and returns the full
        /// ComponentShape. The two operations that follow take the same folder id and also pass a
        /// name, or a name and a user text, in the same call.
        /// </summary>
        [OperationContract(Name="CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateFromFolder(int nFolderId);

        /// <summary>
        /// Overloads are not used here; each variant has its own C# name and a matching wire name,
        /// so adding another variant needs a new unique Name.
        /// </summary>
        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [OperationContract(Name="CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Takes the same inputs as the CreateFromFolder family but returns an Identity instead of
        /// a ComponentShape. The three Identity variants mirror the three shape variants parameter
        /// for parameter.
        /// </summary>
        [OperationContract(Name="CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);

        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Obsolete only triggers a compiler warning for callers; it does not remove the operation
        /// from the WCF contract, so DeleteFromIdentity is still published and still callable.
        /// Unlike most operations here, it takes an Identity rather than an nOid.
        /// </summary>
        [Obsolete()]
        [OperationContract(Name="DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Delete(Identity identity);
        
        /// <summary>
        /// OperationContract without a Name publishes the method name itself, so renaming
        /// GetBodyLength, or any other operation declared this way, changes the wire contract and
        /// breaks existing clients.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetBodyLength(int nOid);
        
        /// <summary>
        /// Returns a double for the object given by nOid, in the same way as GetBodyLength.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetBodyWidth(int nOid);
        
        /// <summary>
        /// Obsolete enum-typed form of the query below. The DataContractSerializer can only carry
        /// enum values that are members of the enum, whereas the int form carries any number; this
        /// holds for every enum/_Int pair in the contract.
        /// </summary>
        [Obsolete()]
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool GetIfHandlingInfo(int nOid, HandlingInfo nHandlingInfo);
        
        /// <summary>
        /// Takes the handling info as a raw int and returns whether it applies to the object nOid;
        /// this is the form to use instead of the obsolete overload above.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool GetIfHandlingInfo_Int(int nOid, int nHandlingInfo);
        
        /// <summary>
        /// Returns a generic list, which travels as a plain collection. A generated proxy may
        /// surface it as an array or as a list, depending on its collection settings.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<CameraType> GetAssignedCameras(int nOid);

        /// <summary>
        /// Parameterless factory that returns a new ComponentShape. Unlike CreateFromFolder, it
        /// takes no folder, name or user text, so none of those can be set in the same call.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateChip();
        /// <summary>
        /// Another parameterless factory with the same shape as CreateChip; the factories down to
        /// CreateBGA differ only in their names.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateMelf();
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateTantal();
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateECS();
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateSO2();
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateSO2J();
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateQFP();
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateLcc2();
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreatePlcc4();
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateLcc4();
        /// <summary>
        /// Last of the parameterless factories. Its wire name is the method name, as with the
        /// others in this group.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateBGA();
        /// <summary>
        /// Passes the object id plus three doubles, val, dPitch and leadWidth, and returns an int
        /// count computed by the service from them.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetMaxLeadCount(int nOid, double val, double dPitch, double leadWidth);
        /// <summary>
        /// The reserve type is an int? and so may be sent as null. The contract does not restrict
        /// which ids are valid; an unsuitable value can only come back as a
        /// SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemovePackage(int nOid, System.Nullable<int> reserveType);
        /// <summary>
        /// Takes a nullable reserve type but returns a plain int, so the result itself can never be
        /// null.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int RetrieveEffectiveTapeFeederPitch(int nOid, System.Nullable<int> pTapeFixedReserveType);
        /// <summary>
        /// OperationContractAttribute can be applied only to methods, not properties, so each
        /// setting is exposed as a get_ or set_ method with an explicit Name. Each call carries
        /// nOid to choose the object and writes one value.
        /// </summary>
        [OperationContract(Name="set_HandlingInfo")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HandlingInfo(int nOid, int value);
        /// <summary>
        /// Like every setter here, it changes a single setting per request. Updating several
        /// settings therefore takes several round trips within the session.
        /// </summary>
        [OperationContract(Name="set_ComponentsPerReel")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentsPerReel(int nOid, int value);

        [OperationContract(Name="set_BlastAirPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BlastAirPlacement(int nOid, int value);
        [OperationContract(Name="set_PickupWaitingTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupWaitingTime(int nOid, int value);
        [OperationContract(Name="set_BlastAirPutdown")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BlastAirPutdown(int nOid, int value);
        [OperationContract(Name="set_PlaceWaitingTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlaceWaitingTime(int nOid, int value);
        /// <summary>
        /// Current int form of the pickup mode setter. The obsolete enum overload follows and is
        /// published separately as set_PickupMode.
        /// </summary>
        [OperationContract(Name="set_PickupMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupMode_Int(int nOid, int value);
        /// <summary>
        /// Takes PickupMode instead of an int. It remains on the wire because Obsolete does not
        /// affect the WCF contract.
        /// </summary>
        [Obsolete()]
        [OperationContract(Name="set_PickupMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupMode(int nOid, PickupMode value);
        /// <summary>
        /// The int form; the obsolete VacuumSwitchMode overload below is the enum-typed twin.
        /// </summary>
        [OperationContract(Name="set_VACSwitchMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VACSwitchMode_Int(int nOid, int value);
        [Obsolete()]
        [OperationContract(Name="set_VACSwitchMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VACSwitchMode(int nOid, VacuumSwitchMode value);
        [OperationContract(Name="set_Thickness")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Thickness(int nOid, double value);
        [OperationContract(Name="set_ThicknessTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ThicknessTolerance(int nOid, double value);
        [OperationContract(Name="set_RejectFeeder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RejectFeeder(int nOid, bool value);
        /// <summary>
        /// Accepts int?, so a client may send null as well as a value.
        /// </summary>
        [OperationContract(Name="set_DefaultReserveType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultReserveType(int nOid, System.Nullable<int> value);
        /// <summary>
        /// Int form of the before-placement check mode. The obsolete overload below takes
        /// ComponentPresenceCheckMode.
        /// </summary>
        [OperationContract(Name="set_TestModeBeforePlacement_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TestModeBeforePlacement_Int(int nOid, int value);
        [Obsolete()]
        [OperationContract(Name="set_TestModeBeforePlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TestModeBeforePlacement(int nOid, ComponentPresenceCheckMode value);

        /// <summary>
        /// Int form of the after-pickup check mode. The obsolete overload below takes
        /// PickupComponentPresenceCheckMode, a different enum from the one used before placement.
        /// </summary>
        [OperationContract(Name="set_TestModeAfterPickup_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TestModeAfterPickup_Int(int nOid, int value);
        [Obsolete()]
        [OperationContract(Name="set_TestModeAfterPickup")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TestModeAfterPickup(int nOid, PickupComponentPresenceCheckMode value);
        [OperationContract(Name="set_StopAfterPickupError")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StopAfterPickupError(int nOid, bool value);
        [OperationContract(Name="set_DoInspection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DoInspection(int nOid, bool value);
        [OperationContract(Name="set_DoFaceDownRecognition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DoFaceDownRecognition(int nOid, bool value);
        /// <summary>
        /// Double-valued setter. No matching getter is declared in this contract; the readable mass
        /// values come from get_Mass and get_CalculatedMass further down.
        /// </summary>
        [OperationContract(Name="set_Weight")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Weight(int nOid, double value);
        [OperationContract(Name="set_VacuumLeackage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VacuumLeackage(int nOid, double value);
        [OperationContract(Name="set_SuppressLimitCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SuppressLimitCheck(int nOid, bool value);
        /// <summary>
        /// Int form of the vision compatibility setter; the obsolete twin takes VisionSystemType.
        /// </summary>
        [OperationContract(Name="set_VisionCompatibility_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionCompatibility_Int(int nOid, int value);
        [Obsolete()]
        [OperationContract(Name="set_VisionCompatibility")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionCompatibility(int nOid, VisionSystemType value);
        /// <summary>
        /// Int form; the obsolete twin takes SpecialPlacementProcess. Whether a fixed-parameter
        /// special process is set can be read through
        /// get_HasSpecialPlacementProcessWithFixedParameters.
        /// </summary>
        [OperationContract(Name="set_SpecialPlacementProcess_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SpecialPlacementProcess_Int(int nOid, int value);
        [Obsolete()]
        [OperationContract(Name="set_SpecialPlacementProcess")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SpecialPlacementProcess(int nOid, SpecialPlacementProcess value);
        [OperationContract(Name="set_CoplanarityTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CoplanarityTolerance(int nOid, double value);
        [OperationContract(Name="set_DoNotReject3DCoplanarity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DoNotReject3DCoplanarity(int nOid, bool value);
        /// <summary>
        /// Sets a double and is independent of set_UseCustomMassDefinition below. Each is its own
        /// call, and nothing in the contract sets both at once.
        /// </summary>
        [OperationContract(Name="set_CustomMass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomMass(int nOid, double value);
        [OperationContract(Name="set_UseCustomMassDefinition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomMassDefinition(int nOid, bool value);
        [OperationContract(Name="set_CheckColinearity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckColinearity(int nOid, bool value);
        [OperationContract(Name="set_CheckLeadLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckLeadLength(int nOid, bool value);
        [OperationContract(Name="set_CheckLeadWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckLeadWidth(int nOid, bool value);
        /// <summary>
        /// Takes an int, unlike the double dPitch passed to GetMaxLeadCount.
        /// </summary>
        [OperationContract(Name="set_Pitch")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pitch(int nOid, int value);
        [OperationContract(Name="set_CreepDistanceZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CreepDistanceZ(int nOid, double value);
        [OperationContract(Name="set_CheckForUprightPickedComponents")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckForUprightPickedComponents(int nOid, bool value);
        /// <summary>
        /// First of four travel-profile settings, each published as four operations: an int getter
        /// and an int setter that are current, and an enum getter and an enum setter that are
        /// obsolete.
        /// </summary>
        [OperationContract(Name="get_TravelProfileTypePickupLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfileTypePickupLower_Int(int nOid);
        [OperationContract(Name="set_TravelProfileTypePickupLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePickupLower_Int(int nOid, int value);
        /// <summary>
        /// An enum-typed getter can only return a value that is a member of the enum; any other
        /// stored number fails serialization on the reply. The _Int getter above returns any value.
        /// </summary>
        [Obsolete()]
        [OperationContract(Name="get_TravelProfileTypePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TravelProfileTypePickUpMoveDown get_TravelProfileTypePickupLower(int nOid);
        [Obsolete()]
        [OperationContract(Name="set_TravelProfileTypePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePickupLower(int nOid, TravelProfileTypePickUpMoveDown value);
        /// <summary>
        /// The same four-operation pattern as the pickup-lower setting, applied to pickup raise
        /// with the TravelProfileTypePickUpMoveUp enum.
        /// </summary>
        [OperationContract(Name="get_TravelProfileTypePickupRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfileTypePickupRaise_Int(int nOid);
        [OperationContract(Name="set_TravelProfileTypePickupRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePickupRaise_Int(int nOid, int value);
        [Obsolete()]
        [OperationContract(Name="get_TravelProfileTypePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TravelProfileTypePickUpMoveUp get_TravelProfileTypePickupRaise(int nOid);
        [Obsolete()]
        [OperationContract(Name="set_TravelProfileTypePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePickupRaise(int nOid, TravelProfileTypePickUpMoveUp value);
        /// <summary>
        /// The same pattern for place lower, using TravelProfileTypePlacementMoveDown in the
        /// obsolete pair.
        /// </summary>
        [OperationContract(Name="get_TravelProfileTypePlaceLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfileTypePlaceLower_Int(int nOid);
        [OperationContract(Name="set_TravelProfileTypePlaceLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePlaceLower_Int(int nOid, int value);
        [Obsolete()]
        [OperationContract(Name="get_TravelProfileTypePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TravelProfileTypePlacementMoveDown get_TravelProfileTypePlaceLower(int nOid);
        [Obsolete()]
        [OperationContract(Name="set_TravelProfileTypePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePlaceLower(int nOid, TravelProfileTypePlacementMoveDown value);
        /// <summary>
        /// The same pattern for place raise, using TravelProfileTypePlacementMoveUp in the obsolete
        /// pair.
        /// </summary>
        [OperationContract(Name="get_TravelProfileTypePlaceRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfileTypePlaceRaise_Int(int nOid);
        [OperationContract(Name="set_TravelProfileTypePlaceRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePlaceRaise_Int(int nOid, int value);
        [Obsolete()]
        [OperationContract(Name="get_TravelProfileTypePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TravelProfileTypePlacementMoveUp get_TravelProfileTypePlaceRaise(int nOid);
        [Obsolete()]
        [OperationContract(Name="set_TravelProfileTypePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePlaceRaise(int nOid, TravelProfileTypePlacementMoveUp value);
        /// <summary>
        /// Int form; the obsolete twin below takes PrecisionClass.
        /// </summary>
        [OperationContract(Name="set_RequiredPrecisionClass_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RequiredPrecisionClass_Int(int nOid, int value);
        [Obsolete()]
        [OperationContract(Name="set_RequiredPrecisionClass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RequiredPrecisionClass(int nOid, PrecisionClass value);
        /// <summary>
        /// Int form; the obsolete twin below takes Orientation90Degrees.
        /// </summary>
        [OperationContract(Name="set_NozzleOrientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NozzleOrientation_Int(int nOid, int value);
        [Obsolete()]
        [OperationContract(Name="set_NozzleOrientation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NozzleOrientation(int nOid, Orientation90Degrees value);
        [OperationContract(Name="set_CompressionDistance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CompressionDistance(int nOid, double value);
        [OperationContract(Name="set_RequiresPin1Check")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RequiresPin1Check(int nOid, bool value);
        /// <summary>
        /// X and Y offsets are written by two separate calls. A client that changes both sends two
        /// requests, and the object briefly holds the new X with the old Y in between.
        /// </summary>
        [OperationContract(Name="set_OffsetBarcodeFiducialX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetBarcodeFiducialX(int nOid, double value);
        [OperationContract(Name="set_OffsetBarcodeFiducialY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetBarcodeFiducialY(int nOid, double value);
        /// <summary>
        /// Returns the FiducialType object with the ReferencePreservingDataContractFormat attribute
        /// applied. The next operation returns the same type without that attribute.
        /// </summary>
        [OperationContract(Name="get_BarcodeFiducialTypeNi")]
        [ReferencePreservingDataContractFormat()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_BarcodeFiducialTypeNi(int nOid);
        [OperationContract(Name="get_BarcodeFiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_BarcodeFiducialType(int nOid);
        /// <summary>
        /// The fiducial type is set by an int? rather than by a FiducialType object, so setting
        /// takes an id or null while getting returns the object.
        /// </summary>
        [OperationContract(Name="set_BarcodeFiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialType(int nOid, System.Nullable<int> value);
        /// <summary>
        /// Sets the reference from a nullable nCouplerOid. Its getter below returns a plain int, so
        /// a null that was set cannot come back as null through that getter.
        /// </summary>
        [OperationContract(Name="set_BarcodeFiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialTypeRef(int nOid, System.Nullable<int> nCouplerOid);
        [OperationContract(Name="get_BarcodeFiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BarcodeFiducialTypeRef(int nOid);
        [OperationContract(Name="set_BarcodeFiducialAngle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialAngle(int nOid, double value);
        /// <summary>
        /// Two separate int setters for placement accuracy. The accepted values can be read through
        /// get_PredefindedPlacementAccuracyValues.
        /// </summary>
        [OperationContract(Name="set_PlacementAccuracyStandardDeviation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementAccuracyStandardDeviation_Int(int nOid, int value);
        [OperationContract(Name="set_PlacementAccuracy")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementAccuracy(int nOid, int value);
        [OperationContract(Name="set_EnableOddShapedHandling")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnableOddShapedHandling(int nOid, bool value);
        [OperationContract(Name="set_CheckBoardLockSnapIn")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckBoardLockSnapIn(int nOid, bool value);
        [OperationContract(Name="set_SnapInCheckZThreshold")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SnapInCheckZThreshold(int nOid, double value);
        [OperationContract(Name="set_TouchlessPlacementZDistance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TouchlessPlacementZDistance(int nOid, double value);
        /// <summary>
        /// Placement and pickup force settings use int forms only; no enum-typed overloads exist
        /// for these.
        /// </summary>
        [OperationContract(Name="set_PlacementForceSetting_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementForceSetting_Int(int nOid, int value);
        [OperationContract(Name="set_PickupForceSetting_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupForceSetting_Int(int nOid, int value);
        /// <summary>
        /// Get/set pair for a bool flag. It sits next to the force settings but is a separate value
        /// with its own calls.
        /// </summary>
        [OperationContract(Name="get_PickupWithLowForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_PickupWithLowForce(int nOid);
        [OperationContract(Name="set_PickupWithLowForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupWithLowForce(int nOid, bool value);
        /// <summary>
        /// Start of five get/set pairs of bool flags: IsVacuumCheck, IsVacuumCheckOverPosition,
        /// IsAutoCorrection, IsEnableCentering and IsReduceOpticalWidth. Each flag is read and
        /// written by its own operation.
        /// </summary>
        [OperationContract(Name="get_IsVacuumCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsVacuumCheck(int nOid);
        [OperationContract(Name="set_IsVacuumCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsVacuumCheck(int nOid, bool value);
        [OperationContract(Name="get_IsVacuumCheckOverPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsVacuumCheckOverPosition(int nOid);
        [OperationContract(Name="set_IsVacuumCheckOverPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsVacuumCheckOverPosition(int nOid, bool value);
        [OperationContract(Name="get_IsAutoCorrection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsAutoCorrection(int nOid);
        [OperationContract(Name="set_IsAutoCorrection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsAutoCorrection(int nOid, bool value);
        [OperationContract(Name="get_IsEnableCentering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsEnableCentering(int nOid);
        [OperationContract(Name="set_IsEnableCentering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsEnableCentering(int nOid, bool value);
        [OperationContract(Name="get_IsReduceOpticalWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsReduceOpticalWidth(int nOid);
        [OperationContract(Name="set_IsReduceOpticalWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsReduceOpticalWidth(int nOid, bool value);
        /// <summary>
        /// Bool flag pair. CoplanarityTolerance and DoNotReject3DCoplanarity are set through their
        /// own operations above.
        /// </summary>
        [OperationContract(Name="get_IsCoplanarity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsCoplanarity(int nOid);
        [OperationContract(Name="set_IsCoplanarity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsCoplanarity(int nOid, bool value);
        /// <summary>
        /// The getter for this value is declared much further down as get_LRUNumber; the pair is
        /// split across the contract.
        /// </summary>
        [OperationContract(Name="set_LRUNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LRUNumber(int nOid, int value);
        /// <summary>
        /// Lead and ball counts each have both a getter and a setter taking and returning an int.
        /// </summary>
        [OperationContract(Name="get_TotalNumberOfLeads")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TotalNumberOfLeads(int nOid);
        [OperationContract(Name="set_TotalNumberOfLeads")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TotalNumberOfLeads(int nOid, int value);
        [OperationContract(Name="get_TotalNumberOfBalls")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TotalNumberOfBalls(int nOid);
        [OperationContract(Name="set_TotalNumberOfBalls")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TotalNumberOfBalls(int nOid, int value);
        /// <summary>
        /// Read-only here: this flag has a getter but no setter, unlike the pair that follows.
        /// </summary>
        [OperationContract(Name="get_Is01005")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Is01005(int nOid);
        [OperationContract(Name="get_Is0201")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Is0201(int nOid);
        [OperationContract(Name="set_Is0201")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Is0201(int nOid, bool value);
        /// <summary>
        /// Calculated mass, mass and volume are read-only doubles in this contract; no setters for
        /// them are declared.
        /// </summary>
        [OperationContract(Name="get_CalculatedMass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_CalculatedMass(int nOid);
        [OperationContract(Name="get_Mass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Mass(int nOid);
        [OperationContract(Name="get_Volume")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Volume(int nOid);
        /// <summary>
        /// Two double setters. Neither has a matching getter in this contract.
        /// </summary>
        [OperationContract(Name="set_PickupForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupForce(int nOid, double value);
        [OperationContract(Name="set_Force")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Force(int nOid, double value);
        /// <summary>
        /// Placement force is exposed in two forms: a double Raw pair and an int Integer pair. Each
        /// form has its own getter and setter.
        /// </summary>
        [OperationContract(Name="get_PlacementForceRaw")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PlacementForceRaw(int nOid);
        [OperationContract(Name="set_PlacementForceRaw")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementForceRaw(int nOid, double value);
        [OperationContract(Name="get_PlacementForceInteger")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_PlacementForceInteger(int nOid);
        [OperationContract(Name="set_PlacementForceInteger")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementForceInteger(int nOid, int value);
        /// <summary>
        /// Read-only bool with no matching setter.
        /// </summary>
        [OperationContract(Name="get_NeedsComponentSensor")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_NeedsComponentSensor(int nOid);
        /// <summary>
        /// Returns an int array with the ReferencePreservingDataContractFormat attribute; the next
        /// operation returns the same array type without it.
        /// </summary>
        [OperationContract(Name="get_PredefindedPlacementAccuracyValuesNi")]
        [ReferencePreservingDataContractFormat()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int[] get_PredefindedPlacementAccuracyValuesNi(int nOid);
        [OperationContract(Name="get_PredefindedPlacementAccuracyValues")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int[] get_PredefindedPlacementAccuracyValues(int nOid);
        /// <summary>
        /// Bool get/set pair for placement. The pickup counterpart appears only as the obsolete
        /// set_UseStandardForcePickUp.
        /// </summary>
        [OperationContract(Name="get_UseStandardForcePlace")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_UseStandardForcePlace(int nOid);
        [OperationContract(Name="set_UseStandardForcePlace")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseStandardForcePlace(int nOid, bool value);
        /// <summary>
        /// Read-only query of whether a special placement process with fixed parameters is set; it
        /// has no setter.
        /// </summary>
        [OperationContract(Name="get_HasSpecialPlacementProcessWithFixedParameters")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_HasSpecialPlacementProcessWithFixedParameters(int nOid);
        /// <summary>
        /// Reserve types are edited as a keyed collection. Add sends a nullable key and a nullable
        /// value, Remove sends only the key, and Clear empties the collection for the object nOid.
        /// Each call changes that collection in the service.
        /// </summary>
        [OperationContract(Name="ReserveTypesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReserveTypesAdd(int nOid, System.Nullable<int> key1, System.Nullable<int> value1);
        [OperationContract(Name="ReserveTypesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReserveTypesRemove(int nOid, System.Nullable<int> key1);
        [OperationContract(Name="ReserveTypesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReserveTypesClear(int nOid);
        /// <summary>
        /// Comments form a collection keyed by int with string values, edited with Add, Remove and
        /// Clear in the same way as reserve types.
        /// </summary>
        [OperationContract(Name="CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        [OperationContract(Name="CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        [OperationContract(Name="CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        /// <summary>
        /// Takes the same key and text as CommentsAdd but returns an int. It is published as a
        /// separate operation, CommentsAdd2.
        /// </summary>
        [OperationContract(Name="CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        /// <summary>
        /// External links form an ordered list. Add sends only a nullable value, Remove takes an
        /// index, and Swap and Move take two positions, so the order of entries matters.
        /// </summary>
        [OperationContract(Name="ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        [OperationContract(Name="ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        [OperationContract(Name="ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        /// <summary>
        /// Exchanges the entries at nKey1 and nKey2. Move, below, takes an entry from nKeyFrom and
        /// puts it at nKeyTo.
        /// </summary>
        [OperationContract(Name="ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        [OperationContract(Name="ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// Getter that pairs with set_LRUNumber further up.
        /// </summary>
        [OperationContract(Name="get_LRUNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LRUNumber(int nOid);
        /// <summary>
        /// Obsolete with a message shows that text as a compiler warning to callers. The operation
        /// is still published and callable over WCF, as are the other members marked this way
        /// below.
        /// </summary>
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="set_TravelProfilePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfilePickupLower(int nOid, int value);
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="set_TravelProfilePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfilePickupRaise(int nOid, int value);
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="set_TravelProfilePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfilePlaceLower(int nOid, int value);
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="set_TravelProfilePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfilePlaceRaise(int nOid, int value);
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="set_UseStandardForcePickUp")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseStandardForcePickUp(int nOid, bool value);
        /// <summary>
        /// Setter for a bool that is marked obsolete with the same message. Its getter,
        /// get_VerticalNozzle, is marked the same way below.
        /// </summary>
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="set_VerticalNozzle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VerticalNozzle(int nOid, bool value);
        /// <summary>
        /// The four travel-profile getters below are obsolete and return plain ints. The current
        /// int forms are the get_TravelProfileType..._Int operations above.
        /// </summary>
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="get_TravelProfilePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfilePickupLower(int nOid);
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="get_TravelProfilePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfilePickupRaise(int nOid);
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="get_TravelProfilePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfilePlaceLower(int nOid);
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="get_TravelProfilePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfilePlaceRaise(int nOid);
        /// <summary>
        /// Last of the members marked obsolete with a message.
        /// </summary>
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in th" +
            "e associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name="get_VerticalNozzle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_VerticalNozzle(int nOid);
        /// <summary>
        /// The default feeder type and its object variant each take an int?, as does
        /// set_DefaultReserveTypeObject. A client may send either a value or null to any of them.
        /// </summary>
        [OperationContract(Name="set_DefaultFeederType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederType(int nOid, System.Nullable<int> value);
        [OperationContract(Name="set_DefaultFeederTypeObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederTypeObject(int nOid, System.Nullable<int> value);
        /// <summary>
        /// Object variant of set_DefaultReserveType, which also takes an int?; the two are
        /// published as separate operations.
        /// </summary>
        [OperationContract(Name="set_DefaultReserveTypeObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultReserveTypeObject(int nOid, System.Nullable<int> value);
        /// <summary>
        /// String get/set pair for the default feeder short name.
        /// </summary>
        [OperationContract(Name="get_DefaultFeederShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DefaultFeederShortName(int nOid);
        [OperationContract(Name="set_DefaultFeederShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederShortName(int nOid, string value);
        /// <summary>
        /// Returns an untyped ArrayList with the ReferencePreservingDataContractFormat attribute.
        /// Because ArrayList carries no element type, the contract itself does not fix what the
        /// list holds.
        /// </summary>
        [OperationContract(Name="get_TrayFeederListShortNameNi")]
        [ReferencePreservingDataContractFormat()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_TrayFeederListShortNameNi(int nOid);
        /// <summary>
        /// Same untyped ArrayList as the operation above, without the attribute.
        /// </summary>
        [OperationContract(Name="get_TrayFeederListShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_TrayFeederListShortName(int nOid);
    }
}
