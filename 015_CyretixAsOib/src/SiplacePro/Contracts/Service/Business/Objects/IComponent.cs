/*
 * Declares a session-bound WCF service contract for loading, creating and editing Component
 * objects that a remote service holds, each addressed by a numeric OID, a path string or an
 * Identity. A client opens one session-capable channel and calls these operations over it: loaders
 * fetch whole Component data contracts, creators make new objects or identities in a folder, and
 * many small get_, set_ and collection operations each read or change one part of the object with
 * the given OID. Most features appear twice, once with an int OID marked Obsolete and once with a
 * long OID, and the two get separate wire names. Every operation declares SiplaceProInterfaceFault
 * as its typed fault, and the contract also inherits the operations of IChannelPing.
 */
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{  
  /// <summary>
  /// <para>Der Vertrag, der vom &quot;Manufacturing Component-Service&quot; implementiert wird.</para>
  /// </summary>
  [ServiceContract(
    SessionMode = SessionMode.Required, 
    Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponent"
    )]    
  public interface IComponent : Service.Architecture.Interfaces.IChannelPing
  {
    /// <summary>
    /// The wire name comes from Name, not from the C# method name, because WCF rejects two
    /// operations with the same name in one contract. Load(string) and Load(int) are C# overloads
    /// but travel as "Load" and "LoadFromId". The default SOAP action is built from the contract
    /// namespace, the contract name and this Name, so changing a Name string stops existing clients
    /// from matching the operation until their proxies are rebuilt. The declared fault lets callers
    /// catch FaultException&lt;SiplaceProInterfaceFault&gt; with its typed detail; faults not
    /// declared here reach the client only as a plain FaultException.
    /// </summary>
    [OperationContract(Name = "Load")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component Load(string strPathName);

    /// <summary>
    /// LoadNi takes the same path string as Load and returns the same Component type under its own
    /// wire name. The contract itself does not show how the two differ; the service that implements
    /// it decides that. Callers that switch between them should compare the returned data rather
    /// than assume either one.
    /// </summary>
    [OperationContract(Name = "LoadNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component LoadNi(string strPathName);

    /// <summary>
    /// An int OID caps the reachable range at int.MaxValue, 2,147,483,647. An object with OID
    /// 3,000,000,000 can only be addressed through Load_Long. The Obsolete message only makes the
    /// compiler warn callers who bind to this member through the interface. WCF ignores the
    /// attribute, so the operation is still published and dispatched as "LoadFromId", and removing
    /// it would break clients that still call it.
    /// </summary>
    [OperationContract(Name = "LoadFromId")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Component Load(int nOid);

    /// <summary>
    /// This is the long counterpart of Load(int). It returns the same Component type, and its
    /// distinct wire name "LoadFromId_Long" lets both forms live in one contract. Clients holding
    /// OIDs from other long-based members of this contract should call this form so that no
    /// narrowing cast is needed.
    /// </summary>
    [OperationContract(Name = "LoadFromId_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component Load_Long(long nOid);

    /// <summary>
    /// LoadNi follows the same pairing as Load: this int form is kept for existing callers under
    /// the wire name "LoadFromIdNi", and LoadNi_Long covers the full OID range.
    /// </summary>
    [OperationContract(Name = "LoadFromIdNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Component LoadNi(int nOid);

    [OperationContract(Name = "LoadFromIdNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component LoadNi_Long(long nOid);

    /// <summary>
    /// LoadMultiple sets no Name, so its wire name is the method name itself. That works only
    /// because no other member of this contract shares it. It is declared only in long form and
    /// fetches several Components in one call instead of one round trip per OID. The result is
    /// keyed by long. The signature does not fix how duplicate or unknown entries in idsOfObjects
    /// are treated, so callers should not count on the dictionary having one entry per list item.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.Generic.Dictionary<long, Component> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);

    /// <summary>
    /// The CreateFromFolder family makes a new Component given the OID of a folder. These C# names
    /// already differ from one another, but Name is still set explicitly. That keeps the wire names
    /// fixed even if a method is renamed in C#, which matters because clients match on those names.
    /// </summary>
    [OperationContract(Name = "CreateFromFolder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Component CreateFromFolder(int nFolderId);

    /// <summary>
    /// The long form of CreateFromFolder widens only the folder OID; the returned Component is the
    /// same type as in the int form.
    /// </summary>
    [OperationContract(Name = "CreateFromFolder_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component CreateFromFolder_Long(long nFolderId);

    /// <summary>
    /// The WithNameUserText and WithName forms differ from plain CreateFromFolder only by the extra
    /// strName and strUserText arguments. They let the caller pass these values in the same call
    /// that creates the object instead of issuing separate setters afterwards.
    /// </summary>
    [OperationContract(Name = "CreateFromFolderWithNameUserText")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Component CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

    [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

    [OperationContract(Name = "CreateFromFolderWithName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Component CreateFromFolderWithName(int nFolderId, string strName);

    [OperationContract(Name = "CreateFromFolderWithName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component CreateFromFolderWithName_Long(long nFolderId, string strName);

    /// <summary>
    /// The CreateIdentity operations take the same folder OID and optional name and user text as
    /// the Create operations, but they return an Identity data contract instead of a full
    /// Component. Each has its own obsolete int form and non-obsolete _Long form, following the
    /// same Name scheme as the Create set.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);

    [OperationContract(Name = "CreateIdentityFromFolder_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);

    [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

    /// <summary>
    /// The long identity creators widen only nFolderId; strName and strUserText keep their types,
    /// so switching a caller from the int form changes only the first argument.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

    [OperationContract(Name = "CreateIdentityFromFolderWithName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

    [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

    /// <summary>
    /// Delete takes an Identity, for example one returned by the CreateIdentity operations, rather
    /// than a numeric OID, so it needs no int/long pair. Its C# name is Delete but its wire name is
    /// "DeleteFromIdentity". Its Obsolete attribute carries no message, so the compiler warns
    /// callers without naming a replacement.
    /// </summary>
    [OperationContract(Name = "DeleteFromIdentity")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete]
    void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

    /// <summary>
    /// The action-property operations test or change an action property value of the component with
    /// the given OID. The COProperties forms send an enum value, while the _Int forms send a raw
    /// int. These members set no Name, so the wire name equals the C# name, and the suffixes _Int
    /// and _Int_Long are what keep the operations apart. Without those suffixes the int and enum
    /// overloads would collide as one WCF operation.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool IsActionPropertyValue(int nOid, COProperties ActionPropertyValue);

    /// <summary>
    /// The _Int form takes the value as a plain int, so the signature does not limit it to the
    /// values that COProperties declares.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool IsActionPropertyValue_Int(int nOid, int ActionPropertyValue);

    /// <summary>
    /// Only this long-OID form is not obsolete, and it takes the value as an int. A caller holding
    /// a COProperties value therefore casts it to int before calling. The bool result answers the
    /// query for the given value; it is the read counterpart of the Set, Unset and Toggle
    /// operations below.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool IsActionPropertyValue_Int_Long(long nOid, int ActionPropertyValue);

    /// <summary>
    /// Set, Unset and Toggle each come in the same three shapes as IsActionPropertyValue:
    /// COProperties with an int OID, int with an int OID, and int with a long OID. All return void,
    /// so a caller who needs to confirm the outcome reads it back with
    /// IsActionPropertyValue_Int_Long.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void SetActionPropertyValue(int nOid, COProperties ActionPropertyValue);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void SetActionPropertyValue_Int(int nOid, int ActionPropertyValue);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SetActionPropertyValue_Int_Long(long nOid, int ActionPropertyValue);

    /// <summary>
    /// Unset is the counterpart of Set with the same three parameter shapes. It also returns
    /// nothing, so the only way to see the resulting state is a separate query.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void UnsetActionPropertyValue(int nOid, COProperties ActionPropertyValue);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void UnsetActionPropertyValue_Int(int nOid, int ActionPropertyValue);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void UnsetActionPropertyValue_Int_Long(long nOid, int ActionPropertyValue);

    /// <summary>
    /// Unlike Set and Unset, Toggle carries no target state in its arguments. The state after the
    /// call therefore depends on the state the service held before it. A caller that needs a known
    /// result should use Set or Unset, or check with IsActionPropertyValue_Int_Long afterwards.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ToggleActionPropertyValue(int nOid, COProperties ActionPropertyValue);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ToggleActionPropertyValue_Int(int nOid, int ActionPropertyValue);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ToggleActionPropertyValue_Int_Long(long nOid, int ActionPropertyValue);

    /// <summary>
    /// RetrieveEffectiveTapeFeederPitch takes the component OID plus a nullable reserve type
    /// reference. Because the reference is nullable, the caller can send null. What result the
    /// service returns for null is not fixed by this signature.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int RetrieveEffectiveTapeFeederPitch(int nOid, int? pTapeFixedReserveType);

    /// <summary>
    /// The long form widens both the OID and the reserve type reference to long and long?, but the
    /// result stays int. The returned value has the same range whichever form is called.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int RetrieveEffectiveTapeFeederPitch_Long(long nOid, long? pTapeFixedReserveType);

    /// <summary>
    /// RetrieveFeederOffsetForAlternativeComponentShape returns a FeederOffset data contract for a
    /// component and an optional shape reference. As with the pitch query, null can be sent for the
    /// shape, and the long form widens both arguments.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    FeederOffset RetrieveFeederOffsetForAlternativeComponentShape(int nOid, int? spComponentShape);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    FeederOffset RetrieveFeederOffsetForAlternativeComponentShape_Long(long nOid, long? spComponentShape);

    /// <summary>
    /// The set_ and get_ operations that follow each address one property of the Component with the
    /// given OID, so a client can change a single value without sending a whole Component back.
    /// Their Name strings keep the accessor-style names such as "set_ActionProperties" on the wire.
    /// For int and bool values only the OID widens in the _Long form. Nullable references typed
    /// int? widen to long? as well.
    /// </summary>
    [OperationContract(Name = "set_ActionProperties")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ActionProperties(int nOid, int value);

    [OperationContract(Name = "set_ActionProperties_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ActionProperties_Long(long nOid, int value);

    /// <summary>
    /// set_MaxSetupCount, set_ComponentsPerReel and the other int setters take the value as a plain
    /// int in both forms. The signature sets no range, so limits such as negative or zero counts
    /// are left to the service to enforce or reject with a SiplaceProInterfaceFault.
    /// </summary>
    [OperationContract(Name = "set_MaxSetupCount")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_MaxSetupCount(int nOid, int value);

    [OperationContract(Name = "set_MaxSetupCount_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_MaxSetupCount_Long(long nOid, int value);

    [OperationContract(Name = "set_ComponentsPerReel")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ComponentsPerReel(int nOid, int value);

    [OperationContract(Name = "set_ComponentsPerReel_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ComponentsPerReel_Long(long nOid, int value);

    /// <summary>
    /// ValidationMode can be set either as the ValidationMode enum or as a raw int. For long OIDs
    /// only the int form, set_ValidationMode_Int_Long, is declared, so a caller holding the enum
    /// casts it to int before the call.
    /// </summary>
    [OperationContract(Name = "set_ValidationMode_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ValidationMode_Int(int nOid, int value);

    [OperationContract(Name = "set_ValidationMode_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ValidationMode_Int_Long(long nOid, int value);

    /// <summary>
    /// The enum form's wire name is "set_ValidationMode", and the int form's is
    /// "set_ValidationMode_Int". The enum value here travels as a ValidationMode data contract
    /// member rather than as a number.
    /// </summary>
    [OperationContract(Name = "set_ValidationMode")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ValidationMode(int nOid, ValidationMode value);

    /// <summary>
    /// set_RejectFeeder and the bool setters after it send one bool per call. Setting several flags
    /// on one component therefore costs one round trip per flag within the session.
    /// </summary>
    [OperationContract(Name = "set_RejectFeeder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_RejectFeeder(int nOid, bool value);

    [OperationContract(Name = "set_RejectFeeder_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_RejectFeeder_Long(long nOid, bool value);

    [OperationContract(Name = "set_DippingActive")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DippingActive(int nOid, bool value);

    [OperationContract(Name = "set_DippingActive_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DippingActive_Long(long nOid, bool value);

    [OperationContract(Name = "set_NumberOfRepicks")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_NumberOfRepicks(int nOid, int value);

    [OperationContract(Name = "set_NumberOfRepicks_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_NumberOfRepicks_Long(long nOid, int value);

    /// <summary>
    /// set_DefaultReserveType takes a nullable reference instead of a plain value, so null can be
    /// sent. Its long form widens the value to long? together with the OID. An int? reference above
    /// int.MaxValue can only be passed through the long form.
    /// </summary>
    [OperationContract(Name = "set_DefaultReserveType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DefaultReserveType(int nOid, int? value);

    [OperationContract(Name = "set_DefaultReserveType_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DefaultReserveType_Long(long nOid, long? value);

    [OperationContract(Name = "set_Pitch")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Pitch(int nOid, int value);

    [OperationContract(Name = "set_Pitch_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Pitch_Long(long nOid, int value);

    /// <summary>
    /// ComponentType follows the ValidationMode scheme: an obsolete int-OID setter taking a raw
    /// int, a long-OID setter also taking a raw int, and an obsolete int-OID setter taking the
    /// ComponentType enum.
    /// </summary>
    [OperationContract(Name = "set_ComponentType_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ComponentType_Int(int nOid, int value);

    [OperationContract(Name = "set_ComponentType_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ComponentType_Int_Long(long nOid, int value);

    /// <summary>
    /// The enum form has no long-OID counterpart, so callers with long OIDs cast their
    /// ComponentType value to int and call set_ComponentType_Int_Long.
    /// </summary>
    [OperationContract(Name = "set_ComponentType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ComponentType(int nOid, ComponentType value);

    [OperationContract(Name = "set_ShortageTracking")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ShortageTracking(int nOid, bool value);

    [OperationContract(Name = "set_ShortageTracking_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ShortageTracking_Long(long nOid, bool value);

    [OperationContract(Name = "set_OrientationCheckByOperator")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OrientationCheckByOperator(int nOid, bool value);

    [OperationContract(Name = "set_OrientationCheckByOperator_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OrientationCheckByOperator_Long(long nOid, bool value);

    [OperationContract(Name = "set_MeasurePickupPositionPerPick")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_MeasurePickupPositionPerPick(int nOid, bool value);

    [OperationContract(Name = "set_MeasurePickupPositionPerPick_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_MeasurePickupPositionPerPick_Long(long nOid, bool value);

    [OperationContract(Name = "set_ScanIndividualBarcode")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ScanIndividualBarcode(int nOid, bool value);

    [OperationContract(Name = "set_ScanIndividualBarcode_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ScanIndividualBarcode_Long(long nOid, bool value);

    [OperationContract(Name = "set_VerifyElectrical")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_VerifyElectrical(int nOid, bool value);

    [OperationContract(Name = "set_VerifyElectrical_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_VerifyElectrical_Long(long nOid, bool value);

    /// <summary>
    /// set_AlternativeTrackHandling takes an int value with the _Int suffix, like ValidationMode
    /// and ComponentType, even though no enum-typed form of it is declared here.
    /// </summary>
    [OperationContract(Name = "set_AlternativeTrackHandling_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_AlternativeTrackHandling_Int(int nOid, int value);

    [OperationContract(Name = "set_AlternativeTrackHandling_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_AlternativeTrackHandling_Int_Long(long nOid, int value);

    [OperationContract(Name = "set_ScanIndividualBarcodeOnBottom")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ScanIndividualBarcodeOnBottom(int nOid, bool value);

    [OperationContract(Name = "set_ScanIndividualBarcodeOnBottom_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ScanIndividualBarcodeOnBottom_Long(long nOid, bool value);

    [OperationContract(Name = "set_AutomaticPitchLearning")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_AutomaticPitchLearning(int nOid, bool value);

    [OperationContract(Name = "set_AutomaticPitchLearning_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_AutomaticPitchLearning_Long(long nOid, bool value);

    /// <summary>
    /// set_AutomaticPitchLearningCycle takes an int with no range in the signature. It sits next to
    /// the bool set_AutomaticPitchLearning, but the contract does not link the two calls or require
    /// one before the other.
    /// </summary>
    [OperationContract(Name = "set_AutomaticPitchLearningCycle")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_AutomaticPitchLearningCycle(int nOid, int value);

    [OperationContract(Name = "set_AutomaticPitchLearningCycle_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_AutomaticPitchLearningCycle_Long(long nOid, int value);

    /// <summary>
    /// set_AutomaticOrientationCheckSettings takes a nullable reference. Like the other reference
    /// setters it widens from int? to long? in the long form, so the value type changes along with
    /// the OID.
    /// </summary>
    [OperationContract(Name = "set_AutomaticOrientationCheckSettings")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_AutomaticOrientationCheckSettings(int nOid, int? value);

    [OperationContract(Name = "set_AutomaticOrientationCheckSettings_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_AutomaticOrientationCheckSettings_Long(long nOid, long? value);

    /// <summary>
    /// set_PrePickMeasurementErrorBehavior_Int_Long and set_IndividualBarcodeVerification_Long are
    /// declared only in long-OID form. There is no obsolete int member to keep in step when either
    /// of them changes.
    /// </summary>
    [OperationContract(Name = "set_PrePickMeasurementErrorBehavior_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PrePickMeasurementErrorBehavior_Int_Long(long nOid, int value);

    [OperationContract(Name = "set_IndividualBarcodeVerification_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_IndividualBarcodeVerification_Long(long nOid, bool value);

    /// <summary>
    /// The ComponentShape block groups the int forms first and the long forms after, instead of
    /// alternating them as elsewhere. get_ComponentShape and get_ComponentShapeNi return the
    /// ComponentShape data contract, while get_ComponentShapeRef returns only the reference number.
    /// </summary>
    [OperationContract(Name = "get_ComponentShapeNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ComponentShape get_ComponentShapeNi(int nOid);

    [OperationContract(Name = "get_ComponentShape")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ComponentShape get_ComponentShape(int nOid);

    /// <summary>
    /// set_ComponentShape and set_ComponentShapeRef both accept a nullable reference. The setter's
    /// parameter is named value, and the Ref setter's is nCouplerOid, but both carry an int? here
    /// and a long? in the long forms.
    /// </summary>
    [OperationContract(Name = "set_ComponentShape")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ComponentShape(int nOid, int? value);

    [OperationContract(Name = "set_ComponentShapeRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ComponentShapeRef(int nOid, int? nCouplerOid);

    /// <summary>
    /// get_ComponentShapeRef returns int, and its long form returns long. A shape reference above
    /// int.MaxValue can therefore only be read correctly through get_ComponentShapeRef_Long.
    /// </summary>
    [OperationContract(Name = "get_ComponentShapeRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_ComponentShapeRef(int nOid);

    /// <summary>
    /// These long forms repeat the int-form shape operations one for one, under names with the
    /// _Long suffix.
    /// </summary>
    [OperationContract(Name = "get_ComponentShapeNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ComponentShape get_ComponentShapeNi_Long(long nOid);

    [OperationContract(Name = "get_ComponentShape_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ComponentShape get_ComponentShape_Long(long nOid);

    [OperationContract(Name = "set_ComponentShape_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ComponentShape_Long(long nOid, long? value);

    [OperationContract(Name = "set_ComponentShapeRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ComponentShapeRef_Long(long nOid, long? nCouplerOid);

    [OperationContract(Name = "get_ComponentShapeRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_ComponentShapeRef_Long(long nOid);

    /// <summary>
    /// The bool properties from Omit through NoAlternativeTrackHandling each follow the same
    /// four-member pattern. The get and set with an int OID come first, both obsolete, and then the
    /// get and set with a long OID. A getter returns the current bool for one object. Reading
    /// several flags therefore takes one call per flag instead of one Load_Long.
    /// </summary>
    [OperationContract(Name = "get_Omit")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_Omit(int nOid);

    [OperationContract(Name = "set_Omit")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Omit(int nOid, bool value);

    [OperationContract(Name = "get_Omit_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_Omit_Long(long nOid);

    [OperationContract(Name = "set_Omit_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Omit_Long(long nOid, bool value);

    /// <summary>
    /// CoplanarModule uses the same four-member get/set pattern as Omit, with wire names
    /// "get_CoplanarModule", "set_CoplanarModule" and their _Long forms.
    /// </summary>
    [OperationContract(Name = "get_CoplanarModule")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_CoplanarModule(int nOid);

    [OperationContract(Name = "set_CoplanarModule")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CoplanarModule(int nOid, bool value);

    [OperationContract(Name = "get_CoplanarModule_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_CoplanarModule_Long(long nOid);

    [OperationContract(Name = "set_CoplanarModule_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CoplanarModule_Long(long nOid, bool value);

    [OperationContract(Name = "get_NonPolarized")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_NonPolarized(int nOid);

    [OperationContract(Name = "set_NonPolarized")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_NonPolarized(int nOid, bool value);

    [OperationContract(Name = "get_NonPolarized_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_NonPolarized_Long(long nOid);

    [OperationContract(Name = "set_NonPolarized_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_NonPolarized_Long(long nOid, bool value);

    [OperationContract(Name = "get_Glue")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_Glue(int nOid);

    [OperationContract(Name = "set_Glue")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Glue(int nOid, bool value);

    [OperationContract(Name = "get_Glue_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_Glue_Long(long nOid);

    [OperationContract(Name = "set_Glue_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Glue_Long(long nOid, bool value);

    /// <summary>
    /// DisposeComponent is a bool property like the others in this block. Setting it through
    /// set_DisposeComponent_Long changes only the stored flag value sent with the OID, and its
    /// signature declares no other effect.
    /// </summary>
    [OperationContract(Name = "get_DisposeComponent")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_DisposeComponent(int nOid);

    [OperationContract(Name = "set_DisposeComponent")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DisposeComponent(int nOid, bool value);

    [OperationContract(Name = "get_DisposeComponent_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_DisposeComponent_Long(long nOid);

    [OperationContract(Name = "set_DisposeComponent_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DisposeComponent_Long(long nOid, bool value);

    /// <summary>
    /// MeasureCRDL and RotateCRDL are two separate bool properties, each with its own four
    /// operations. The contract does not tie their values to each other.
    /// </summary>
    [OperationContract(Name = "get_MeasureCRDL")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_MeasureCRDL(int nOid);

    [OperationContract(Name = "set_MeasureCRDL")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_MeasureCRDL(int nOid, bool value);

    [OperationContract(Name = "get_MeasureCRDL_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_MeasureCRDL_Long(long nOid);

    [OperationContract(Name = "set_MeasureCRDL_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_MeasureCRDL_Long(long nOid, bool value);

    [OperationContract(Name = "get_RotateCRDL")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_RotateCRDL(int nOid);

    [OperationContract(Name = "set_RotateCRDL")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_RotateCRDL(int nOid, bool value);

    [OperationContract(Name = "get_RotateCRDL_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_RotateCRDL_Long(long nOid);

    [OperationContract(Name = "set_RotateCRDL_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_RotateCRDL_Long(long nOid, bool value);

    [OperationContract(Name = "get_Place")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_Place(int nOid);

    [OperationContract(Name = "set_Place")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Place(int nOid, bool value);

    [OperationContract(Name = "get_Place_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_Place_Long(long nOid);

    [OperationContract(Name = "set_Place_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Place_Long(long nOid, bool value);

    /// <summary>
    /// The Validate bool is set through its own get/set operations and is separate from the
    /// ValidationMode setters. The contract does not enforce any relation between the two values.
    /// </summary>
    [OperationContract(Name = "get_Validate")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_Validate(int nOid);

    [OperationContract(Name = "set_Validate")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Validate(int nOid, bool value);

    [OperationContract(Name = "get_Validate_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_Validate_Long(long nOid);

    [OperationContract(Name = "set_Validate_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Validate_Long(long nOid, bool value);

    [OperationContract(Name = "get_WithSpliceDetection")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_WithSpliceDetection(int nOid);

    [OperationContract(Name = "set_WithSpliceDetection")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_WithSpliceDetection(int nOid, bool value);

    [OperationContract(Name = "get_WithSpliceDetection_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_WithSpliceDetection_Long(long nOid);

    [OperationContract(Name = "set_WithSpliceDetection_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_WithSpliceDetection_Long(long nOid, bool value);

    [OperationContract(Name = "get_WithTrace")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_WithTrace(int nOid);

    [OperationContract(Name = "set_WithTrace")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_WithTrace(int nOid, bool value);

    [OperationContract(Name = "get_WithTrace_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_WithTrace_Long(long nOid);

    [OperationContract(Name = "set_WithTrace_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_WithTrace_Long(long nOid, bool value);

    /// <summary>
    /// NoAlternativeTrackHandling is a bool with getters and setters, while
    /// AlternativeTrackHandling above is set as an int. Both can be changed independently through
    /// this contract.
    /// </summary>
    [OperationContract(Name = "get_NoAlternativeTrackHandling")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_NoAlternativeTrackHandling(int nOid);

    [OperationContract(Name = "set_NoAlternativeTrackHandling")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_NoAlternativeTrackHandling(int nOid, bool value);

    [OperationContract(Name = "get_NoAlternativeTrackHandling_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_NoAlternativeTrackHandling_Long(long nOid);

    [OperationContract(Name = "set_NoAlternativeTrackHandling_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_NoAlternativeTrackHandling_Long(long nOid, bool value);

    /// <summary>
    /// OrientationCheckMode is declared only with _Int setters, so its value always travels as a
    /// raw int whose valid range the signature does not state.
    /// </summary>
    [OperationContract(Name = "set_OrientationCheckMode_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OrientationCheckMode_Int(int nOid, int value);

    [OperationContract(Name = "set_OrientationCheckMode_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OrientationCheckMode_Int_Long(long nOid, int value);

    /// <summary>
    /// The Barcodes operations edit a list held on the component. Add takes a nullable reference
    /// value. Remove takes an index, and Swap and Move take two indexes. In the _Long forms only
    /// the OID and the added reference widen, while the index parameters stay int.
    /// </summary>
    [OperationContract(Name = "BarcodesAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void BarcodesAdd(int nOid, int? value);

    /// <summary>
    /// Remove, Swap and Move all return void. A client learns the resulting order only by loading
    /// the Component again, and indexes chosen from a stale copy may no longer match.
    /// </summary>
    [OperationContract(Name = "BarcodesRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void BarcodesRemove(int nOid, int nIndex);

    [OperationContract(Name = "BarcodesClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void BarcodesClear(int nOid);

    /// <summary>
    /// Swap names its arguments nKey1 and nKey2, while Move names them nKeyFrom and nKeyTo. In Move
    /// the order of the two arguments matters, whereas Swap's naming treats them alike.
    /// </summary>
    [OperationContract(Name = "BarcodesSwap")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void BarcodesSwap(int nOid, int nKey1, int nKey2);

    [OperationContract(Name = "BarcodesMove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void BarcodesMove(int nOid, int nKeyFrom, int nKeyTo);


    /// <summary>
    /// These long forms mirror the int forms above one for one. BarcodesAdd_Long takes a long?
    /// value, and the other three keep their int index parameters.
    /// </summary>
    [OperationContract(Name = "BarcodesAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void BarcodesAdd_Long(long nOid, long? value);

    [OperationContract(Name = "BarcodesRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void BarcodesRemove_Long(long nOid, int nIndex);

    [OperationContract(Name = "BarcodesClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void BarcodesClear_Long(long nOid);

    [OperationContract(Name = "BarcodesSwap_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void BarcodesSwap_Long(long nOid, int nKey1, int nKey2);

    [OperationContract(Name = "BarcodesMove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void BarcodesMove_Long(long nOid, int nKeyFrom, int nKeyTo);

    /// <summary>
    /// ReserveTypes differs from the index-based lists: an entry is added as a nullable key and a
    /// nullable value, and it is removed by key rather than by position.
    /// </summary>
    [OperationContract(Name = "ReserveTypesAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ReserveTypesAdd(int nOid, int? key1, int? value1);

    [OperationContract(Name = "ReserveTypesRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ReserveTypesRemove(int nOid, int? key1);

    [OperationContract(Name = "ReserveTypesClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ReserveTypesClear(int nOid);

    /// <summary>
    /// The long forms widen the key and the value to long? together with the OID, so a
    /// ReserveTypesRemove_Long key must be the same long key that was added.
    /// </summary>
    [OperationContract(Name = "ReserveTypesAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ReserveTypesAdd_Long(long nOid, long? key1, long? value1);

    [OperationContract(Name = "ReserveTypesRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ReserveTypesRemove_Long(long nOid, long? key1);

    [OperationContract(Name = "ReserveTypesClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ReserveTypesClear_Long(long nOid);

    /// <summary>
    /// CommentsAdd2 adds a comment like CommentsAdd but returns a number, int here and long in its
    /// _Long form, while CommentsAdd returns void. The contract does not say what the number
    /// identifies, so callers should only pass it on to operations that document it.
    /// </summary>
    [OperationContract(Name = "CommentsAdd2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int CommentsAdd2(int nOid, int key1, string value1);

    [OperationContract(Name = "CommentsAdd2_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long CommentsAdd2_Long(long nOid, int key1, string value1);

    /// <summary>
    /// Comments are addressed by an int key1 with a string value. They are removed by that key, and
    /// key1 stays int even in the _Long forms.
    /// </summary>
    [OperationContract(Name = "CommentsAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CommentsAdd(int nOid, int key1, string value1);

    [OperationContract(Name = "CommentsRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CommentsRemove(int nOid, int key1);

    [OperationContract(Name = "CommentsClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CommentsClear(int nOid);


    /// <summary>
    /// The long comment operations widen only the OID. Key and text types match the int forms, so
    /// the same key1 values work with either form.
    /// </summary>
    [OperationContract(Name = "CommentsAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsAdd_Long(long nOid, int key1, string value1);

    [OperationContract(Name = "CommentsRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsRemove_Long(long nOid, int key1);

    [OperationContract(Name = "CommentsClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsClear_Long(long nOid);

    /// <summary>
    /// ExternalLinks uses the same shape as Barcodes: add a nullable reference, then remove, swap
    /// or move by int index. Its wire names are "ExternalLinksAdd" and so on.
    /// </summary>
    [OperationContract(Name = "ExternalLinksAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksAdd(int nOid, int? value);

    [OperationContract(Name = "ExternalLinksRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksRemove(int nOid, int nIndex);

    [OperationContract(Name = "ExternalLinksClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksClear(int nOid);

    [OperationContract(Name = "ExternalLinksSwap")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

    [OperationContract(Name = "ExternalLinksMove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);


    /// <summary>
    /// The long ExternalLinks forms widen the OID and the added reference, and they keep the int
    /// indexes of the int forms.
    /// </summary>
    [OperationContract(Name = "ExternalLinksAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksAdd_Long(long nOid, long? value);

    [OperationContract(Name = "ExternalLinksRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksRemove_Long(long nOid, int nIndex);

    [OperationContract(Name = "ExternalLinksClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksClear_Long(long nOid);

    [OperationContract(Name = "ExternalLinksSwap_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

    [OperationContract(Name = "ExternalLinksMove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

    /// <summary>
    /// AdditionalProcessingSteps follows the Barcodes and ExternalLinks list pattern exactly. Code
    /// written against one of these lists carries over by changing only the operation names.
    /// </summary>
    [OperationContract(Name = "AdditionalProcessingStepsAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AdditionalProcessingStepsAdd(int nOid, int? value);

    [OperationContract(Name = "AdditionalProcessingStepsRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AdditionalProcessingStepsRemove(int nOid, int nIndex);

    [OperationContract(Name = "AdditionalProcessingStepsClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AdditionalProcessingStepsClear(int nOid);

    [OperationContract(Name = "AdditionalProcessingStepsSwap")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AdditionalProcessingStepsSwap(int nOid, int nKey1, int nKey2);

    [OperationContract(Name = "AdditionalProcessingStepsMove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AdditionalProcessingStepsMove(int nOid, int nKeyFrom, int nKeyTo);


    /// <summary>
    /// The long AdditionalProcessingSteps forms mirror the int forms: a long? value for Add and int
    /// indexes for Remove, Swap and Move.
    /// </summary>
    [OperationContract(Name = "AdditionalProcessingStepsAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AdditionalProcessingStepsAdd_Long(long nOid, long? value);

    [OperationContract(Name = "AdditionalProcessingStepsRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AdditionalProcessingStepsRemove_Long(long nOid, int nIndex);

    [OperationContract(Name = "AdditionalProcessingStepsClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AdditionalProcessingStepsClear_Long(long nOid);

    [OperationContract(Name = "AdditionalProcessingStepsSwap_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AdditionalProcessingStepsSwap_Long(long nOid, int nKey1, int nKey2);

    [OperationContract(Name = "AdditionalProcessingStepsMove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AdditionalProcessingStepsMove_Long(long nOid, int nKeyFrom, int nKeyTo);

    /// <summary>
    /// get_DefaultFeederShortName returns a string for the component. set_DefaultFeederShortName
    /// and set_DefaultFeederShortName_Long below are its write counterparts.
    /// </summary>
    [OperationContract(Name = "get_DefaultFeederShortName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    string get_DefaultFeederShortName(int nOid);

    [OperationContract(Name = "get_DefaultFeederShortName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    string get_DefaultFeederShortName_Long(long nOid);

    /// <summary>
    /// get_TrayFeederListShortName returns a non-generic ArrayList, so the element type is not
    /// fixed by the signature. Callers must cast each element they read, and the types that
    /// actually arrive depend on what the service serializes.
    /// </summary>
    [OperationContract(Name = "get_TrayFeederListShortName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_TrayFeederListShortName(int nOid);

    [OperationContract(Name = "get_TrayFeederListShortName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_TrayFeederListShortName_Long(long nOid);

    /// <summary>
    /// The Ni variant returns the same ArrayList type under its own wire name. The contract does
    /// not state how its content differs from get_TrayFeederListShortName.
    /// </summary>
    [OperationContract(Name = "get_TrayFeederListShortNameNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_TrayFeederListShortNameNi(int nOid);

    [OperationContract(Name = "get_TrayFeederListShortNameNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_TrayFeederListShortNameNi_Long(long nOid);

    /// <summary>
    /// RemovePackage sets no Name, so, as with LoadMultiple, the wire name is the C# name, and the
    /// _Long suffix is what separates the two forms. The reserve type argument is nullable, so null
    /// can be sent.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void RemovePackage(int nOid, int? reserveType);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void RemovePackage_Long(long nOid, long? reserveType);

    /// <summary>
    /// set_DefaultFeederShortName sends a string. The contract sets no length or format, so any
    /// checks are made by the service and reported through SiplaceProInterfaceFault.
    /// </summary>
    [OperationContract(Name = "set_DefaultFeederShortName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DefaultFeederShortName(int nOid, string value);

    [OperationContract(Name = "set_DefaultFeederShortName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DefaultFeederShortName_Long(long nOid, string value);

    /// <summary>
    /// set_DefaultFeederType and set_DefaultFeederTypeObject both take a nullable reference with
    /// the same shape, under distinct wire names. The contract does not show how the service treats
    /// the two differently.
    /// </summary>
    [OperationContract(Name = "set_DefaultFeederType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DefaultFeederType(int nOid, int? value);

    [OperationContract(Name = "set_DefaultFeederType_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DefaultFeederType_Long(long nOid, long? value);

    [OperationContract(Name = "set_DefaultFeederTypeObject")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DefaultFeederTypeObject(int nOid, int? value);

    [OperationContract(Name = "set_DefaultFeederTypeObject_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DefaultFeederTypeObject_Long(long nOid, long? value);

    /// <summary>
    /// set_DefaultReserveTypeObject parallels set_DefaultReserveType with the same nullable
    /// reference parameter. As with the FeederType pair, the difference between the two lies in the
    /// service, not in these signatures.
    /// </summary>
    [OperationContract(Name = "set_DefaultReserveTypeObject")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DefaultReserveTypeObject(int nOid, int? value);

    /// <summary>
    /// The last long form widens both the OID and the reference to long. This completes the pairing
    /// in which each obsolete int setter in this group has a long-OID counterpart.
    /// </summary>
    [OperationContract(Name = "set_DefaultReserveTypeObject_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DefaultReserveTypeObject_Long(long nOid, long? value);
  }
}
