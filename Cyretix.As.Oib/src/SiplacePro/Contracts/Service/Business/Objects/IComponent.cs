/*
 * Declares the session-bound WCF service contract through which a client loads, creates and edits
 * component objects on the server. Most members are addressed by an object id (OID) and come in
 * pairs: an older form taking an int OID, marked Obsolete, and a newer `_Long` form taking a long
 * OID, each pair kept apart on the wire by explicit operation names. The loaders and creators hand
 * back whole `Component` or `Identity` data objects. The `set_`/`get_` operations read or write
 * one attribute of the object named by the OID, and the `…Add`/`Remove`/`Clear`/`Swap`/`Move`
 * groups edit its list-like members in place. Every operation declares the same fault type, so
 * server errors reach the client as typed faults rather than generic ones.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the host opens, any endpoint whose binding
    /// cannot carry a session. All calls made through one client channel therefore share a single
    /// server-side session. The Namespace string forms part of every operation's wire identity, so
    /// changing it breaks existing clients even if no C# signature changes.
    /// </summary>
    [ServiceContract
        (Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponent",
         SessionMode = SessionMode.Required)]
    public interface IComponent: IChannelPing
    {
        /// <summary>
        /// The wire name is set explicitly because C# overloads of Load share one method name,
        /// while WCF rejects a contract in which two operations have the same name. Each overload
        /// below therefore gets its own Name, and clients match operations by that Name, not by the
        /// C# method name.
        /// </summary>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component Load(string strPathName);

        /// <summary>
        /// The `Ni` variant takes the same path-name argument and returns the same type as Load.
        /// The contract does not distinguish the two in any other way, so a caller must choose
        /// between them by what the service does.
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component LoadNi(string strPathName);

        /// <summary>
        /// Example of the naming rule: this is C# `Load(int)`, but on the wire it is "LoadFromId",
        /// distinct from "Load" above. Renaming the C# method leaves clients working, but editing
        /// the Name string does not. The Obsolete attribute only raises compiler warnings for
        /// callers; the operation stays published.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component Load(int nOid);

        /// <summary>
        /// An OID above int.MaxValue (2,147,483,647), for example 3,000,000,000, fits only in long.
        /// Such an object can be reached only through the `_Long` forms, never through the int
        /// overloads. The C# name here is Load_Long, while the wire name is "LoadFromId_Long", so
        /// the two naming schemes do not line up one to one.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component Load_Long(long nOid);

        /// <summary>
        /// Int-OID form of LoadNi, named "LoadFromIdNi" on the wire so that it cannot clash with
        /// the path-name "LoadNi" operation.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component LoadNi(int nOid);

        /// <summary>
        /// Long-OID counterpart of the `Ni` id loader. Apart from the wider OID type, its signature
        /// matches the int form.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component LoadNi_Long(long nOid);

        /// <summary>
        /// No Name is given, so the wire name is the method name itself, and renaming this method
        /// changes the contract. It accepts only long ids, with no int form, and returns a
        /// dictionary keyed by long. Both collections cross the wire as serialized copies, so later
        /// changes a caller makes to its list do not reach the service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, Component> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// Creates a component from a folder id and returns the full object. The three creation
        /// variants (bare, with name, with name and user text) each exist once for int and once for
        /// long folder ids, giving six operations in all.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component CreateFromFolder(int nFolderId);

        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component CreateFromFolder_Long(long nFolderId);

        /// <summary>
        /// The name and user text travel as plain strings. The contract sets no length or null rule
        /// for them, so any such limit is enforced by the service and reported as a declared fault.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// This variant sits between the bare and the name-plus-user-text creators. Its folder id
        /// follows the same int-versus-long split as the OID parameters elsewhere.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component CreateFromFolderWithName(int nFolderId, string strName);

        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// The `CreateIdentity…` family mirrors the `CreateFromFolder…` family, taking the same
        /// arguments but returning an `Identity` instead of a full `Component`. A caller needing
        /// only a handle can use these and avoid receiving the complete object.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);

        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        /// Int-folder form of the identity creator with name and user text, named with its full
        /// suffix on the wire so that it stays unique.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Int-folder form of the identity creator with a name; its `_Long` partner follows.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// The only delete operation takes an `Identity` rather than an OID. It is marked Obsolete
        /// without a message, so the compiler warning points to no replacement. Its wire name is
        /// "DeleteFromIdentity", although the C# name is Delete.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// Unlike most members, the action-property checks carry no explicit Name, so their wire
        /// names are the C# method names. That is why each variant already has a distinct suffix
        /// (`_Int`, `_Int_Long`) in C#.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsActionPropertyValue(int nOid, COProperties ActionPropertyValue);

        /// <summary>
        /// Same check as above, but the property value is passed as a plain int instead of the
        /// `COProperties` enum type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsActionPropertyValue_Int(int nOid, int ActionPropertyValue);

        /// <summary>
        /// The only long-OID form of the check takes the property value as int. No long-OID form
        /// accepts `COProperties`, so a caller on long OIDs has to pass the value as an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsActionPropertyValue_Int_Long(long nOid, int ActionPropertyValue);

        /// <summary>
        /// Set, Unset and Toggle each follow the same three-way pattern as IsActionPropertyValue:
        /// enum with int OID, int with int OID, and int with long OID. Only the last is not
        /// Obsolete. Together they let a caller read and change a single action property without
        /// loading the whole component.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetActionPropertyValue(int nOid, COProperties ActionPropertyValue);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetActionPropertyValue_Int(int nOid, int ActionPropertyValue);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetActionPropertyValue_Int_Long(long nOid, int ActionPropertyValue);

        /// <summary>
        /// Unset counterpart of the setter above, with the same enum-typed, int-OID signature.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UnsetActionPropertyValue(int nOid, COProperties ActionPropertyValue);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UnsetActionPropertyValue_Int(int nOid, int ActionPropertyValue);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UnsetActionPropertyValue_Int_Long(long nOid, int ActionPropertyValue);

        /// <summary>
        /// Toggle flips the state of the given action property. Since it takes no expected current
        /// value, two clients toggling the same property in turn cancel each other out.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ToggleActionPropertyValue(int nOid, COProperties ActionPropertyValue);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ToggleActionPropertyValue_Int(int nOid, int ActionPropertyValue);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ToggleActionPropertyValue_Int_Long(long nOid, int ActionPropertyValue);

        /// <summary>
        /// The reserve-type argument is nullable, so a caller may send no reserve type at all. In
        /// the `_Long` form both the OID and this reference widen to long, while the returned pitch
        /// stays int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int RetrieveEffectiveTapeFeederPitch(int nOid, int? pTapeFixedReserveType);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int RetrieveEffectiveTapeFeederPitch_Long(long nOid, long? pTapeFixedReserveType);

        /// <summary>
        /// Returns a `FeederOffset` for an optional alternative component shape. The shape
        /// reference is nullable and widens from int to long between the two forms, exactly like
        /// the reserve-type argument above.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FeederOffset RetrieveFeederOffsetForAlternativeComponentShape(int nOid, int? spComponentShape);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset RetrieveFeederOffsetForAlternativeComponentShape_Long(long nOid, long? spComponentShape);

        /// <summary>
        /// The `set_`/`get_` names copy the accessor names the .NET compiler generates for
        /// properties, exposed here as separate operations that take the OID as their first
        /// argument. Each call writes one attribute of one stored object. Several attributes
        /// therefore mean several round trips inside the same session.
        /// </summary>
        [OperationContract(Name = "set_ActionProperties")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ActionProperties(int nOid, int value);

        /// <summary>
        /// In the long form only the OID widens; the action-properties value stays int in both.
        /// </summary>
        [OperationContract(Name = "set_ActionProperties_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ActionProperties_Long(long nOid, int value);

        /// <summary>
        /// Setter for the maximum setup count; the value is an int in both the int and the long OID
        /// forms.
        /// </summary>
        [OperationContract(Name = "set_MaxSetupCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MaxSetupCount(int nOid, int value);

        [OperationContract(Name = "set_MaxSetupCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MaxSetupCount_Long(long nOid, int value);

        /// <summary>
        /// Setter for components per reel, following the same int-OID/long-OID split with an int
        /// value.
        /// </summary>
        [OperationContract(Name = "set_ComponentsPerReel")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentsPerReel(int nOid, int value);

        [OperationContract(Name = "set_ComponentsPerReel_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentsPerReel_Long(long nOid, int value);

        /// <summary>
        /// Validation mode can be set from an int, and only this int-valued form has a long-OID
        /// variant.
        /// </summary>
        [OperationContract(Name = "set_ValidationMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ValidationMode_Int(int nOid, int value);

        [OperationContract(Name = "set_ValidationMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ValidationMode_Int_Long(long nOid, int value);

        /// <summary>
        /// The enum-typed setter for `ValidationMode` exists only with an int OID. Objects with
        /// long OIDs must use the `_Int_Long` form above and pass the value as int.
        /// </summary>
        [OperationContract(Name = "set_ValidationMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ValidationMode(int nOid, ValidationMode value);

        /// <summary>
        /// Boolean setters such as this one take just the OID and the new flag. Their wire names
        /// are the C# names, with `_Long` added for the long-OID form.
        /// </summary>
        [OperationContract(Name = "set_RejectFeeder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RejectFeeder(int nOid, bool value);

        [OperationContract(Name = "set_RejectFeeder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RejectFeeder_Long(long nOid, bool value);

        /// <summary>
        /// Boolean setter following the same int/long pairing as the reject-feeder flag.
        /// </summary>
        [OperationContract(Name = "set_DippingActive")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DippingActive(int nOid, bool value);

        [OperationContract(Name = "set_DippingActive_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DippingActive_Long(long nOid, bool value);

        /// <summary>
        /// Setter for the number of repicks, with an int value in both OID forms.
        /// </summary>
        [OperationContract(Name = "set_NumberOfRepicks")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NumberOfRepicks(int nOid, int value);

        [OperationContract(Name = "set_NumberOfRepicks_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NumberOfRepicks_Long(long nOid, int value);

        /// <summary>
        /// The default reserve type is set as a nullable reference, so null can be sent. In the
        /// long form the reference itself widens to `long?`, unlike plain int values such as Pitch,
        /// which stay int.
        /// </summary>
        [OperationContract(Name = "set_DefaultReserveType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultReserveType(int nOid, int? value);

        [OperationContract(Name = "set_DefaultReserveType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultReserveType_Long(long nOid, long? value);

        /// <summary>
        /// Pitch value stays int in both forms; only the OID widens.
        /// </summary>
        [OperationContract(Name = "set_Pitch")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Pitch(int nOid, int value);

        [OperationContract(Name = "set_Pitch_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pitch_Long(long nOid, int value);

        /// <summary>
        /// Component type follows the same scheme as validation mode: an int-valued form for each
        /// OID width and an enum-typed form only for int OIDs.
        /// </summary>
        [OperationContract(Name = "set_ComponentType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentType_Int(int nOid, int value);

        [OperationContract(Name = "set_ComponentType_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentType_Int_Long(long nOid, int value);

        /// <summary>
        /// Enum-typed `ComponentType` setter; there is no long-OID counterpart that takes the enum.
        /// </summary>
        [OperationContract(Name = "set_ComponentType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentType(int nOid, ComponentType value);

        /// <summary>
        /// Shortage tracking and the flag setters after it are write-only in this contract, with no
        /// matching `get_` operation, so a caller reads their current values through a loaded
        /// `Component`.
        /// </summary>
        [OperationContract(Name = "set_ShortageTracking")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ShortageTracking(int nOid, bool value);

        [OperationContract(Name = "set_ShortageTracking_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ShortageTracking_Long(long nOid, bool value);

        /// <summary>
        /// Boolean setter in the same write-only, int/long paired pattern.
        /// </summary>
        [OperationContract(Name = "set_OrientationCheckByOperator")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OrientationCheckByOperator(int nOid, bool value);

        [OperationContract(Name = "set_OrientationCheckByOperator_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OrientationCheckByOperator_Long(long nOid, bool value);

        /// <summary>
        /// Boolean setter in the same write-only, int/long paired pattern.
        /// </summary>
        [OperationContract(Name = "set_MeasurePickupPositionPerPick")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MeasurePickupPositionPerPick(int nOid, bool value);

        [OperationContract(Name = "set_MeasurePickupPositionPerPick_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MeasurePickupPositionPerPick_Long(long nOid, bool value);

        /// <summary>
        /// Together with the on-bottom variant further down, this lets the two barcode-scanning
        /// flags be set on their own.
        /// </summary>
        [OperationContract(Name = "set_ScanIndividualBarcode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ScanIndividualBarcode(int nOid, bool value);

        [OperationContract(Name = "set_ScanIndividualBarcode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ScanIndividualBarcode_Long(long nOid, bool value);

        /// <summary>
        /// Boolean setter in the same write-only, int/long paired pattern.
        /// </summary>
        [OperationContract(Name = "set_VerifyElectrical")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VerifyElectrical(int nOid, bool value);

        [OperationContract(Name = "set_VerifyElectrical_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VerifyElectrical_Long(long nOid, bool value);

        /// <summary>
        /// Alternative track handling is set through an int value here. A separate boolean
        /// `NoAlternativeTrackHandling` pair appears further down, and this contract does not tie
        /// the two settings to each other.
        /// </summary>
        [OperationContract(Name = "set_AlternativeTrackHandling_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AlternativeTrackHandling_Int(int nOid, int value);

        [OperationContract(Name = "set_AlternativeTrackHandling_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AlternativeTrackHandling_Int_Long(long nOid, int value);

        /// <summary>
        /// Boolean setter for the bottom-side barcode scan flag, paired int/long like the others.
        /// </summary>
        [OperationContract(Name = "set_ScanIndividualBarcodeOnBottom")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ScanIndividualBarcodeOnBottom(int nOid, bool value);

        [OperationContract(Name = "set_ScanIndividualBarcodeOnBottom_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ScanIndividualBarcodeOnBottom_Long(long nOid, bool value);

        /// <summary>
        /// Turns automatic pitch learning on or off; the cycle value is set separately by the next
        /// operation.
        /// </summary>
        [OperationContract(Name = "set_AutomaticPitchLearning")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AutomaticPitchLearning(int nOid, bool value);

        [OperationContract(Name = "set_AutomaticPitchLearning_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AutomaticPitchLearning_Long(long nOid, bool value);

        /// <summary>
        /// The learning cycle is an int in both OID forms.
        /// </summary>
        [OperationContract(Name = "set_AutomaticPitchLearningCycle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AutomaticPitchLearningCycle(int nOid, int value);

        [OperationContract(Name = "set_AutomaticPitchLearningCycle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AutomaticPitchLearningCycle_Long(long nOid, int value);

        /// <summary>
        /// The orientation-check settings are a nullable reference that widens from `int?` to
        /// `long?` in the long form, so null can be sent to carry no settings object.
        /// </summary>
        [OperationContract(Name = "set_AutomaticOrientationCheckSettings")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AutomaticOrientationCheckSettings(int nOid, int? value);

        [OperationContract(Name = "set_AutomaticOrientationCheckSettings_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AutomaticOrientationCheckSettings_Long(long nOid, long? value);

        /// <summary>
        /// The component shape has both a `Ni` and a plain getter, each in int and long form. Both
        /// return a full `ComponentShape` object, and the contract does not distinguish them in any
        /// other way.
        /// </summary>
        [OperationContract(Name = "get_ComponentShapeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape get_ComponentShapeNi(int nOid);

        [OperationContract(Name = "get_ComponentShapeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape get_ComponentShapeNi_Long(long nOid);

        [OperationContract(Name = "get_ComponentShape")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape get_ComponentShape(int nOid);

        /// <summary>
        /// Long-OID form of the plain shape getter.
        /// </summary>
        [OperationContract(Name = "get_ComponentShape_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape get_ComponentShape_Long(long nOid);

        /// <summary>
        /// Sets the shape through a nullable reference, with the same widening from int to long as
        /// the other object references.
        /// </summary>
        [OperationContract(Name = "set_ComponentShape")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentShape(int nOid, int? value);

        [OperationContract(Name = "set_ComponentShape_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentShape_Long(long nOid, long? value);

        /// <summary>
        /// A second setter for the same shape, taking a nullable reference parameter named
        /// `nCouplerOid`. Its getter below returns the reference id rather than a `ComponentShape`
        /// object.
        /// </summary>
        [OperationContract(Name = "set_ComponentShapeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentShapeRef(int nOid, int? nCouplerOid);

        [OperationContract(Name = "set_ComponentShapeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentShapeRef_Long(long nOid, long? nCouplerOid);

        /// <summary>
        /// Returns a non-nullable int, so this signature cannot express an absent reference. Any
        /// "no shape" value is whatever the service chooses to return.
        /// </summary>
        [OperationContract(Name = "get_ComponentShapeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentShapeRef(int nOid);

        /// <summary>
        /// The return type widens to long together with the OID, which keeps ids above the int
        /// range reachable through this getter.
        /// </summary>
        [OperationContract(Name = "get_ComponentShapeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ComponentShapeRef_Long(long nOid);

        /// <summary>
        /// From here the flags come as full get/set quartets: int get, long get, int set, long set.
        /// Each get is its own round trip, so reading many flags means one call per flag and per
        /// object.
        /// </summary>
        [OperationContract(Name = "get_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Omit(int nOid);

        [OperationContract(Name = "get_Omit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Omit_Long(long nOid);

        /// <summary>
        /// Writes the omit flag; it is read back through the `get_Omit` pair above.
        /// </summary>
        [OperationContract(Name = "set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(int nOid, bool value);

        [OperationContract(Name = "set_Omit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, bool value);

        /// <summary>
        /// Coplanar module flag, read and written through four operations like the omit flag.
        /// </summary>
        [OperationContract(Name = "get_CoplanarModule")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_CoplanarModule(int nOid);

        [OperationContract(Name = "get_CoplanarModule_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_CoplanarModule_Long(long nOid);

        [OperationContract(Name = "set_CoplanarModule")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoplanarModule(int nOid, bool value);

        [OperationContract(Name = "set_CoplanarModule_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CoplanarModule_Long(long nOid, bool value);

        /// <summary>
        /// Non-polarized flag, exposed through the same four-operation read/write pattern.
        /// </summary>
        [OperationContract(Name = "get_NonPolarized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_NonPolarized(int nOid);

        [OperationContract(Name = "get_NonPolarized_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_NonPolarized_Long(long nOid);

        [OperationContract(Name = "set_NonPolarized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NonPolarized(int nOid, bool value);

        [OperationContract(Name = "set_NonPolarized_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NonPolarized_Long(long nOid, bool value);

        /// <summary>
        /// Glue flag; the long forms differ only in OID type.
        /// </summary>
        [OperationContract(Name = "get_Glue")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Glue(int nOid);

        [OperationContract(Name = "get_Glue_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Glue_Long(long nOid);

        [OperationContract(Name = "set_Glue")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Glue(int nOid, bool value);

        [OperationContract(Name = "set_Glue_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Glue_Long(long nOid, bool value);

        /// <summary>
        /// Read/write flag pair for `DisposeComponent`; the name refers to a component attribute,
        /// not to `IDisposable`.
        /// </summary>
        [OperationContract(Name = "get_DisposeComponent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_DisposeComponent(int nOid);

        [OperationContract(Name = "get_DisposeComponent_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_DisposeComponent_Long(long nOid);

        [OperationContract(Name = "set_DisposeComponent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DisposeComponent(int nOid, bool value);

        [OperationContract(Name = "set_DisposeComponent_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DisposeComponent_Long(long nOid, bool value);

        /// <summary>
        /// The two CRDL flags, measure and rotate, are independent booleans, each with its own get
        /// and set operations.
        /// </summary>
        [OperationContract(Name = "get_MeasureCRDL")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_MeasureCRDL(int nOid);

        [OperationContract(Name = "get_MeasureCRDL_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_MeasureCRDL_Long(long nOid);

        [OperationContract(Name = "set_MeasureCRDL")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MeasureCRDL(int nOid, bool value);

        [OperationContract(Name = "set_MeasureCRDL_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MeasureCRDL_Long(long nOid, bool value);

        /// <summary>
        /// Rotate-CRDL flag, set and read apart from the measure flag above.
        /// </summary>
        [OperationContract(Name = "get_RotateCRDL")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_RotateCRDL(int nOid);

        [OperationContract(Name = "get_RotateCRDL_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_RotateCRDL_Long(long nOid);

        [OperationContract(Name = "set_RotateCRDL")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RotateCRDL(int nOid, bool value);

        [OperationContract(Name = "set_RotateCRDL_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RotateCRDL_Long(long nOid, bool value);

        /// <summary>
        /// Place flag, with the same four operations as the other read/write flags.
        /// </summary>
        [OperationContract(Name = "get_Place")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Place(int nOid);

        [OperationContract(Name = "get_Place_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Place_Long(long nOid);

        [OperationContract(Name = "set_Place")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Place(int nOid, bool value);

        [OperationContract(Name = "set_Place_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Place_Long(long nOid, bool value);

        /// <summary>
        /// Validate is a boolean flag, separate from the `ValidationMode` setters above.
        /// </summary>
        [OperationContract(Name = "get_Validate")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Validate(int nOid);

        [OperationContract(Name = "get_Validate_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Validate_Long(long nOid);

        [OperationContract(Name = "set_Validate")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Validate(int nOid, bool value);

        [OperationContract(Name = "set_Validate_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Validate_Long(long nOid, bool value);

        /// <summary>
        /// Splice-detection flag, read and written with the usual int/long pairs.
        /// </summary>
        [OperationContract(Name = "get_WithSpliceDetection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_WithSpliceDetection(int nOid);

        [OperationContract(Name = "get_WithSpliceDetection_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_WithSpliceDetection_Long(long nOid);

        [OperationContract(Name = "set_WithSpliceDetection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WithSpliceDetection(int nOid, bool value);

        [OperationContract(Name = "set_WithSpliceDetection_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WithSpliceDetection_Long(long nOid, bool value);

        /// <summary>
        /// Trace flag, read and written with the usual int/long pairs.
        /// </summary>
        [OperationContract(Name = "get_WithTrace")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_WithTrace(int nOid);

        [OperationContract(Name = "get_WithTrace_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_WithTrace_Long(long nOid);

        [OperationContract(Name = "set_WithTrace")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WithTrace(int nOid, bool value);

        [OperationContract(Name = "set_WithTrace_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WithTrace_Long(long nOid, bool value);

        /// <summary>
        /// Boolean view of alternative-track handling, separate from the int-valued setter above.
        /// </summary>
        [OperationContract(Name = "get_NoAlternativeTrackHandling")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_NoAlternativeTrackHandling(int nOid);

        [OperationContract(Name = "get_NoAlternativeTrackHandling_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_NoAlternativeTrackHandling_Long(long nOid);

        [OperationContract(Name = "set_NoAlternativeTrackHandling")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NoAlternativeTrackHandling(int nOid, bool value);

        [OperationContract(Name = "set_NoAlternativeTrackHandling_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NoAlternativeTrackHandling_Long(long nOid, bool value);
        /// <summary>
        /// Orientation check mode is settable from an int for either OID width, and no getter is
        /// declared for it.
        /// </summary>
        [OperationContract(Name = "set_OrientationCheckMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OrientationCheckMode_Int(int nOid, int value);

        [OperationContract(Name = "set_OrientationCheckMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OrientationCheckMode_Int_Long(long nOid, int value);


        /// <summary>
        /// The Barcodes group edits a list member of the component. Add appends a nullable
        /// reference. Remove takes an int index. Swap and Move take two int positions. In the long
        /// forms only the OID widens, while indexes and positions stay int.
        /// </summary>
        [OperationContract(Name = "BarcodesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesAdd(int nOid, int? value);

        [OperationContract(Name = "BarcodesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesAdd_Long(long nOid, long? value);

        /// <summary>
        /// Removes by position rather than by value, so after a Remove the positions of later
        /// entries may shift. Caching an index across calls can then target the wrong barcode.
        /// </summary>
        [OperationContract(Name = "BarcodesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesRemove(int nOid, int nIndex);

        [OperationContract(Name = "BarcodesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Clears every barcode entry of the component in one call.
        /// </summary>
        [OperationContract(Name = "BarcodesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesClear(int nOid);

        [OperationContract(Name = "BarcodesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesClear_Long(long nOid);

        /// <summary>
        /// Swap exchanges the entries at two positions. In the Move operation below, the entry at
        /// `nKeyFrom` is taken out and placed at `nKeyTo`.
        /// </summary>
        [OperationContract(Name = "BarcodesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesSwap(int nOid, int nKey1, int nKey2);

        [OperationContract(Name = "BarcodesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Move differs from Swap in that it names a source and a destination rather than two equal
        /// partners.
        /// </summary>
        [OperationContract(Name = "BarcodesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesMove(int nOid, int nKeyFrom, int nKeyTo);

        [OperationContract(Name = "BarcodesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Reserve types are a keyed collection. Add takes a key and a value, both nullable
        /// references that widen to long in the long form, and Remove takes just the key. The group
        /// has no Swap or Move, unlike the list-style groups.
        /// </summary>
        [OperationContract(Name = "ReserveTypesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReserveTypesAdd(int nOid, int? key1, int? value1);

        [OperationContract(Name = "ReserveTypesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReserveTypesAdd_Long(long nOid, long? key1, long? value1);

        /// <summary>
        /// Removes the reserve-type entry for the given key.
        /// </summary>
        [OperationContract(Name = "ReserveTypesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReserveTypesRemove(int nOid, int? key1);

        [OperationContract(Name = "ReserveTypesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReserveTypesRemove_Long(long nOid, long? key1);

        /// <summary>
        /// Clears every reserve-type entry of the component.
        /// </summary>
        [OperationContract(Name = "ReserveTypesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReserveTypesClear(int nOid);

        [OperationContract(Name = "ReserveTypesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReserveTypesClear_Long(long nOid);   

        /// <summary>
        /// CommentsAdd2 returns a value where CommentsAdd returns nothing. Its return type widens
        /// from int to long in the long form, and the key stays int.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Adds a comment under an int key and returns nothing.
        /// </summary>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Comments are removed by their int key, in both OID forms.
        /// </summary>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>
        /// Clears every comment of the component.
        /// </summary>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>
        /// External links follow the same list shape as Barcodes: nullable reference add, remove by
        /// int index, clear, swap and move.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);

        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);

        /// <summary>
        /// Removes the external link at the given position; later positions may shift in the same
        /// way as for barcodes.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Clears every external link of the component.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// Swap and Move for external links use int positions, as with barcodes.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Additional processing steps follow the same list shape as Barcodes and ExternalLinks, so
        /// index-shifting after Remove applies here too.
        /// </summary>
        [OperationContract(Name = "AdditionalProcessingStepsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AdditionalProcessingStepsAdd(int nOid, int? value);

        [OperationContract(Name = "AdditionalProcessingStepsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdditionalProcessingStepsAdd_Long(long nOid, long? value);

        /// <summary>
        /// Removes the processing step at the given position.
        /// </summary>
        [OperationContract(Name = "AdditionalProcessingStepsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AdditionalProcessingStepsRemove(int nOid, int nIndex);

        [OperationContract(Name = "AdditionalProcessingStepsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdditionalProcessingStepsRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Clears every additional processing step of the component.
        /// </summary>
        [OperationContract(Name = "AdditionalProcessingStepsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AdditionalProcessingStepsClear(int nOid);

        [OperationContract(Name = "AdditionalProcessingStepsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdditionalProcessingStepsClear_Long(long nOid);

        /// <summary>
        /// Swaps two processing steps by position.
        /// </summary>
        [OperationContract(Name = "AdditionalProcessingStepsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AdditionalProcessingStepsSwap(int nOid, int nKey1, int nKey2);

        [OperationContract(Name = "AdditionalProcessingStepsSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdditionalProcessingStepsSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Moves a processing step from one position to another.
        /// </summary>
        [OperationContract(Name = "AdditionalProcessingStepsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AdditionalProcessingStepsMove(int nOid, int nKeyFrom, int nKeyTo);

        [OperationContract(Name = "AdditionalProcessingStepsMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdditionalProcessingStepsMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// No explicit Name, so the wire name is `RemovePackage` or `RemovePackage_Long`, and
        /// renaming either C# method changes the contract. The reserve type is nullable and widens
        /// to long in the long form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RemovePackage(int nOid, int? reserveType);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemovePackage_Long(long nOid, long? reserveType);

        /// <summary>
        /// The default feeder type has two setter families, plain and `Object`, both taking a
        /// nullable reference. The contract gives no further difference between them.
        /// </summary>
        [OperationContract(Name = "set_DefaultFeederType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultFeederType(int nOid, int? value);

        [OperationContract(Name = "set_DefaultFeederType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederType_Long(long nOid, long? value);

        /// <summary>
        /// `Object` variant of the default feeder type setter, with the same nullable reference
        /// argument.
        /// </summary>
        [OperationContract(Name = "set_DefaultFeederTypeObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultFeederTypeObject(int nOid, int? value);

        [OperationContract(Name = "set_DefaultFeederTypeObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederTypeObject_Long(long nOid, long? value);

        /// <summary>
        /// `Object` counterpart of `set_DefaultReserveType`, with the same nullable reference and
        /// the same widening to long.
        /// </summary>
        [OperationContract(Name = "set_DefaultReserveTypeObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultReserveTypeObject(int nOid, int? value);

        [OperationContract(Name = "set_DefaultReserveTypeObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultReserveTypeObject_Long(long nOid, long? value);

        /// <summary>
        /// Returns an untyped `ArrayList`, so every element reaches the client as object and must
        /// be cast. The `Ni` and plain forms return the same type, and the contract does not
        /// distinguish them in any other way.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederListShortNameNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_TrayFeederListShortNameNi(int nOid);

        [OperationContract(Name = "get_TrayFeederListShortNameNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortNameNi_Long(long nOid);

        [OperationContract(Name = "get_TrayFeederListShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_TrayFeederListShortName(int nOid);

        /// <summary>
        /// Long-OID form of the plain tray-feeder list getter.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederListShortName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortName_Long(long nOid);
        
        /// <summary>
        /// The default feeder short name is read and written as a plain string, and the getter's
        /// return may be null.
        /// </summary>
        [OperationContract(Name = "get_DefaultFeederShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DefaultFeederShortName(int nOid);

        [OperationContract(Name = "get_DefaultFeederShortName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DefaultFeederShortName_Long(long nOid);

        /// <summary>
        /// String setter for the default feeder short name. Any length or format limit is enforced
        /// by the service and surfaces as the declared fault.
        /// </summary>
        [OperationContract(Name = "set_DefaultFeederShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultFeederShortName(int nOid, string value);

        /// <summary>
        /// Last long-OID setter of the contract; like every long form here, it differs from its int
        /// partner only in the OID type.
        /// </summary>
        [OperationContract(Name = "set_DefaultFeederShortName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederShortName_Long(long nOid, string value); 
    }
}
