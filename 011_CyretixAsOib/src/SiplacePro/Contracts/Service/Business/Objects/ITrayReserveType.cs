/*
 * Defines the WCF service contract through which clients load, create and edit tray reserve type
 * objects. Objects are loaded by path or integer id and created inside a folder. Their size,
 * zero-point offset, margins, pocket grid and feeder settings can be read or changed, as can
 * several keyed or index-ordered collections. Apart from the load, create and delete operations,
 * every operation takes the target object's integer id as its first argument, so each call names
 * the object it acts on. Every operation declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{

    using System;
    using System.Drawing;
    using System.Collections;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;


    /// <summary>
    /// The Namespace string sets the XML namespace of every message in this contract, so changing
    /// it breaks wire compatibility with existing clients. SessionMode.Required makes WCF reject,
    /// when the host or channel is set up, any binding that cannot carry a session. Per-object
    /// state still travels as the nOid argument of each call rather than being held by the session.
    /// </summary>
    [ServiceContract(
        Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayReserveType",
        SessionMode = SessionMode.Required)]
    public interface ITrayReserveType
    {

        /// <summary>
        /// Adds an Int32 entry under Int32 key key1 to the feeder speed profile map of object nOid.
        /// This and the three following FeederSpeedProfiles operations carry Obsolete with a
        /// message, so any caller that still compiles against them gets a compiler warning.
        /// </summary>
        [OperationContract(Name = "FeederSpeedProfilesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void FeederSpeedProfilesAdd(
            Int32 nOid,
            Int32 key1,
            Int32 value1);


        /// <summary>
        /// Removes the feeder speed profile entry stored under key1 of object nOid. Only the key is
        /// passed, not the value.
        /// </summary>
        [OperationContract(Name = "FeederSpeedProfilesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void FeederSpeedProfilesRemove(
            Int32 nOid,
            Int32 key1);


        /// <summary>
        /// Empties the feeder speed profile map of object nOid in a single call instead of removing
        /// each key.
        /// </summary>
        [OperationContract(Name = "FeederSpeedProfilesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void FeederSpeedProfilesClear(
            Int32 nOid);


        /// <summary>
        /// Takes the same arguments as FeederSpeedProfilesAdd, but returns an Int32 to the caller
        /// where that operation returns nothing.
        /// </summary>
        [OperationContract(Name = "FeederSpeedProfilesAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        Int32 FeederSpeedProfilesAdd2(
            Int32 nOid,
            Int32 key1,
            Int32 value1);


        /// <summary>
        /// Loads by path string. The explicit Name is required because WCF needs a unique operation
        /// name within a contract, and the Int32 overload of Load below would otherwise collide
        /// with this one. That overload is therefore published as LoadFromId.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType Load(
            String strPathName);


        /// <summary>
        /// Same input as Load(String). It differs only in the ReferencePreservingDataContractFormat
        /// attribute, which changes how the returned TrayReserveType is serialized. Its Int32
        /// overload is published as LoadFromIdNi for the same naming reason.
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType LoadNi(
            String strPathName);


        /// <summary>
        /// Loads by integer object id. In C# it is an overload of Load, but on the wire it is the
        /// separate operation LoadFromId.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType Load(
            Int32 nOid);


        /// <summary>
        /// Integer-id counterpart of LoadNi(String), published as LoadFromIdNi and carrying the
        /// same serialization attribute.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType LoadNi(
            Int32 nOid);


        /// <summary>
        /// Creates an object in the folder given by nFolderId and returns the full TrayReserveType.
        /// The CreateIdentityFromFolder family below takes the same inputs but returns only an
        /// Identity.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType CreateFromFolder(
            Int32 nFolderId);


        /// <summary>
        /// Same as CreateFromFolder, but the caller also supplies the name and the user text of the
        /// new object.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType CreateFromFolderWithNameUserText(
            Int32 nFolderId,
            String strName,
            String strUserText);


        /// <summary>
        /// Same as CreateFromFolder, but the caller also supplies a name, with no user text.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType CreateFromFolderWithName(
            Int32 nFolderId,
            String strName);


        /// <summary>
        /// Creates an object in folder nFolderId like CreateFromFolder, but the reply is an
        /// Identity rather than the whole TrayReserveType.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(
            Int32 nFolderId);


        /// <summary>
        /// Identity-returning form of CreateFromFolderWithNameUserText, taking the same folder,
        /// name and user text.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(
            Int32 nFolderId,
            String strName,
            String strUserText);


        /// <summary>
        /// Identity-returning form of CreateFromFolderWithName.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(
            Int32 nFolderId,
            String strName);


        /// <summary>
        /// The only operation here that addresses its object by Identity instead of an nOid. It is
        /// published as DeleteFromIdentity and marked Obsolete with no message, so callers get a
        /// warning with no replacement named.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void Delete(
            Identity identity);


        /// <summary>
        /// Both axes come back in one call as out parameters. WCF carries them in the reply
        /// message, so the client proxy receives pdX and pdY after the call returns. No single-axis
        /// size getters appear in this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize(
            Int32 nOid,
            out Double pdX,
            out Double pdY);


        /// <summary>
        /// Sets both axes in one round trip. set_SizeX and set_SizeY further down change one axis
        /// at a time.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetSize(
            Int32 nOid,
            Double dX,
            Double dY);


        /// <summary>
        /// Returns the X and Y zero-point offset together through out parameters, in the same way
        /// as GetSize.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(
            Int32 nOid,
            out Double pdX,
            out Double pdY);


        /// <summary>
        /// Sets both offset axes at once. set_OffsetZeroPointX and set_OffsetZeroPointY change them
        /// separately.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint(
            Int32 nOid,
            Double dX,
            Double dY);


        /// <summary>
        /// Takes only the object id and returns nothing, so any values it produces have to be read
        /// back through other operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CalculateMargins(
            Int32 nOid);


        /// <summary>
        /// Operations named get_ and set_ stand in for properties, since a WCF contract can only
        /// expose methods. This _Int setter takes a plain Int32, while its twin
        /// set_UsersFirstReceptacle, which takes the UsersFirstReceptacle type, is marked Obsolete.
        /// The same _Int pattern recurs for several setters below.
        /// </summary>
        [OperationContract(Name = "set_UsersFirstReceptacle_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UsersFirstReceptacle_Int(
            Int32 nOid,
            Int32 value);


        /// <summary>
        /// Obsolete typed form of set_UsersFirstReceptacle_Int. The published wire names differ, so
        /// both remain callable.
        /// </summary>
        [OperationContract(Name = "set_UsersFirstReceptacle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void set_UsersFirstReceptacle(
            Int32 nOid,
            UsersFirstReceptacle value);


        /// <summary>
        /// Sets the first receptacle X location. Only setters are declared for the first receptacle
        /// values, so this contract offers no way to read them back.
        /// </summary>
        [OperationContract(Name = "set_FirstReceptacleLocationX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FirstReceptacleLocationX(
            Int32 nOid,
            Double value);


        /// <summary>
        /// Y counterpart of set_FirstReceptacleLocationX.
        /// </summary>
        [OperationContract(Name = "set_FirstReceptacleLocationY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FirstReceptacleLocationY(
            Int32 nOid,
            Double value);


        /// <summary>
        /// Left, right, top and bottom margins each have a get_/set_ pair here and a second pair
        /// with an Ex suffix further down. These are separate operations with separate wire names.
        /// </summary>
        [OperationContract(Name = "get_LeftMargin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_LeftMargin(
            Int32 nOid);


        [OperationContract(Name = "set_LeftMargin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LeftMargin(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "get_RightMargin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_RightMargin(
            Int32 nOid);


        [OperationContract(Name = "set_RightMargin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RightMargin(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "get_TopMargin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_TopMargin(
            Int32 nOid);


        [OperationContract(Name = "set_TopMargin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopMargin(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "get_BottomMargin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_BottomMargin(
            Int32 nOid);


        [OperationContract(Name = "set_BottomMargin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomMargin(
            Int32 nOid,
            Double value);


        /// <summary>
        /// Int32 form of the X default margin setter. The MarginX-typed twin that follows is
        /// Obsolete.
        /// </summary>
        [OperationContract(Name = "set_AsymmetricDefaultMarginX_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AsymmetricDefaultMarginX_Int(
            Int32 nOid,
            Int32 value);


        /// <summary>
        /// Obsolete MarginX-typed twin of set_AsymmetricDefaultMarginX_Int.
        /// </summary>
        [OperationContract(Name = "set_AsymmetricDefaultMarginX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void set_AsymmetricDefaultMarginX(
            Int32 nOid,
            MarginX value);


        /// <summary>
        /// Int32 form of the Y default margin setter. The MarginY-typed twin that follows is
        /// Obsolete.
        /// </summary>
        [OperationContract(Name = "set_AsymmetricDefaultMarginY_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AsymmetricDefaultMarginY_Int(
            Int32 nOid,
            Int32 value);


        [OperationContract(Name = "set_AsymmetricDefaultMarginY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void set_AsymmetricDefaultMarginY(
            Int32 nOid,
            MarginY value);


        /// <summary>
        /// Write-only Boolean. SymmetricMargins, further down, is a separate operation pair with
        /// its own getter and setter.
        /// </summary>
        [OperationContract(Name = "set_AsymmetricMargins")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AsymmetricMargins(
            Int32 nOid,
            Boolean value);


        /// <summary>
        /// Int32 form of the base type id setter. The ResourceIDs-typed twin that follows is
        /// Obsolete.
        /// </summary>
        [OperationContract(Name = "set_BaseTypeID_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BaseTypeID_Int(
            Int32 nOid,
            Int32 value);


        [OperationContract(Name = "set_BaseTypeID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void set_BaseTypeID(
            Int32 nOid,
            ResourceIDs value);


        /// <summary>
        /// The nullable Int32 lets a caller send no value at all, which is distinct on the wire
        /// from sending zero.
        /// </summary>
        [OperationContract(Name = "set_DefaultFeederType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederType(
            Int32 nOid,
            Int32? value);


        [OperationContract(Name = "set_IncompleteTrayDescription")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IncompleteTrayDescription(
            Int32 nOid,
            Boolean value);


        /// <summary>
        /// Setter only. OverallHeight has no getter in this contract, unlike Height further down.
        /// </summary>
        [OperationContract(Name = "set_OverallHeight")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OverallHeight(
            Int32 nOid,
            Double value);


        /// <summary>
        /// Int32 form of the species setter. The ReserveSpecies-typed twin that follows is
        /// Obsolete.
        /// </summary>
        [OperationContract(Name = "set_Species_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Species_Int(
            Int32 nOid,
            Int32 value);


        [OperationContract(Name = "set_Species")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void set_Species(
            Int32 nOid,
            ReserveSpecies value);


        /// <summary>
        /// Int32 form of the pick-up place Y setter. The PickUpPlaceY-typed twin that follows is
        /// Obsolete.
        /// </summary>
        [OperationContract(Name = "set_PickUpPlaceY_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickUpPlaceY_Int(
            Int32 nOid,
            Int32 value);


        [OperationContract(Name = "set_PickUpPlaceY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void set_PickUpPlaceY(
            Int32 nOid,
            PickUpPlaceY value);


        /// <summary>
        /// CycleTime and HeadWaitTime below are plain Int32 values, and neither has a getter in
        /// this contract.
        /// </summary>
        [OperationContract(Name = "set_CycleTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CycleTime(
            Int32 nOid,
            Int32 value);


        [OperationContract(Name = "set_HeadWaitTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HeadWaitTime(
            Int32 nOid,
            Int32 value);


        /// <summary>
        /// Single-axis size setters. SetSize sets both axes in one call, and GetSize is the only
        /// way to read the size.
        /// </summary>
        [OperationContract(Name = "set_SizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeX(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "set_SizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeY(
            Int32 nOid,
            Double value);


        /// <summary>
        /// Single-axis offset setters. GetOffsetZeroPoint is the only way to read the offset.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "set_OffsetZeroPointY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY(
            Int32 nOid,
            Double value);


        /// <summary>
        /// Takes a System.Drawing.Color struct directly, so clients must be able to serialize that
        /// type.
        /// </summary>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color(
            Int32 nOid,
            Color value);


        [OperationContract(Name = "set_ConsiderComponentHeight")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConsiderComponentHeight(
            Int32 nOid,
            Boolean value);


        /// <summary>
        /// Plain Int32 setter. The FeederSpeedProfiles map operations at the top of the contract
        /// are Obsolete, but this setter is not.
        /// </summary>
        [OperationContract(Name = "set_DefaultFeederSpeedProfile")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederSpeedProfile(
            Int32 nOid,
            Int32 value);


        /// <summary>
        /// Int32 setter for pick-up place X. Unlike Y, no enum-typed twin is declared for X.
        /// </summary>
        [OperationContract(Name = "set_PickUpPlaceX_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickUpPlaceX_Int(
            Int32 nOid,
            Int32 value);


        /// <summary>
        /// Read-only flag with no setter in this contract.
        /// </summary>
        [OperationContract(Name = "get_IsCustomObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean get_IsCustomObject(
            Int32 nOid);


        /// <summary>
        /// Int32 form of the base resource object id getter. The ResourceIDs-typed getter that
        /// follows is Obsolete.
        /// </summary>
        [OperationContract(Name = "get_BaseResourceObjectId_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_BaseResourceObjectId_Int(
            Int32 nOid);


        [OperationContract(Name = "get_BaseResourceObjectId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        ResourceIDs get_BaseResourceObjectId(
            Int32 nOid);


        /// <summary>
        /// Length, Width and Height each have a Double get_/set_ pair.
        /// </summary>
        [OperationContract(Name = "get_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_Length(
            Int32 nOid);


        [OperationContract(Name = "set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "get_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_Width(
            Int32 nOid);


        [OperationContract(Name = "set_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "get_Height")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_Height(
            Int32 nOid);


        [OperationContract(Name = "set_Height")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Height(
            Int32 nOid,
            Double value);


        /// <summary>
        /// Columns and Rows are Int32 get_/set_ pairs.
        /// </summary>
        [OperationContract(Name = "get_Columns")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_Columns(
            Int32 nOid);


        [OperationContract(Name = "set_Columns")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Columns(
            Int32 nOid,
            Int32 value);


        [OperationContract(Name = "get_Rows")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_Rows(
            Int32 nOid);


        [OperationContract(Name = "set_Rows")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Rows(
            Int32 nOid,
            Int32 value);


        /// <summary>
        /// The wire name keeps the spelling SeperationDistance exactly as written. Renaming either
        /// the method or the Name value would break existing clients.
        /// </summary>
        [OperationContract(Name = "get_SeperationDistanceX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_SeperationDistanceX(
            Int32 nOid);


        [OperationContract(Name = "set_SeperationDistanceX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SeperationDistanceX(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "get_SeperationDistanceY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_SeperationDistanceY(
            Int32 nOid);


        [OperationContract(Name = "set_SeperationDistanceY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SeperationDistanceY(
            Int32 nOid,
            Double value);


        /// <summary>
        /// PocketWidth and PocketLength are Double get_/set_ pairs.
        /// </summary>
        [OperationContract(Name = "get_PocketWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_PocketWidth(
            Int32 nOid);


        [OperationContract(Name = "set_PocketWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PocketWidth(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "get_PocketLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_PocketLength(
            Int32 nOid);


        [OperationContract(Name = "set_PocketLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PocketLength(
            Int32 nOid,
            Double value);


        /// <summary>
        /// SymmetricMargins has both a getter and a setter, while AsymmetricMargins above has only
        /// a setter.
        /// </summary>
        [OperationContract(Name = "get_SymmetricMargins")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean get_SymmetricMargins(
            Int32 nOid);


        [OperationContract(Name = "set_SymmetricMargins")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SymmetricMargins(
            Int32 nOid,
            Boolean value);


        /// <summary>
        /// Returns an untyped ArrayList, so the element types are not fixed by this signature. This
        /// Ni form differs from get_TrayFeederList only in the serialization attribute.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_TrayFeederListNi(
            Int32 nOid);


        /// <summary>
        /// Plain form of get_TrayFeederListNi, without ReferencePreservingDataContractFormat.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_TrayFeederList(
            Int32 nOid);


        /// <summary>
        /// The Ex margin pairs run in parallel to the plain margin pairs above and have their own
        /// wire names.
        /// </summary>
        [OperationContract(Name = "get_LeftMarginEx")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_LeftMarginEx(
            Int32 nOid);


        [OperationContract(Name = "set_LeftMarginEx")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LeftMarginEx(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "get_RightMarginEx")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_RightMarginEx(
            Int32 nOid);


        [OperationContract(Name = "set_RightMarginEx")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RightMarginEx(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "get_TopMarginEx")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_TopMarginEx(
            Int32 nOid);


        [OperationContract(Name = "set_TopMarginEx")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopMarginEx(
            Int32 nOid,
            Double value);


        [OperationContract(Name = "get_BottomMarginEx")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_BottomMarginEx(
            Int32 nOid);


        [OperationContract(Name = "set_BottomMarginEx")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomMarginEx(
            Int32 nOid,
            Double value);


        /// <summary>
        /// Untyped ArrayList, like get_TrayFeederListNi. This form uses the reference-preserving
        /// serialization attribute, and the next operation does not.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederListShortNameNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_TrayFeederListShortNameNi(
            Int32 nOid);


        [OperationContract(Name = "get_TrayFeederListShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_TrayFeederListShortName(
            Int32 nOid);


        /// <summary>
        /// The default feeder is exposed as two String pairs, a short name here and a name below,
        /// alongside the nullable Int32 set_DefaultFeederType.
        /// </summary>
        [OperationContract(Name = "get_DefaultFeederShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_DefaultFeederShortName(
            Int32 nOid);


        [OperationContract(Name = "set_DefaultFeederShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederShortName(
            Int32 nOid,
            String value);


        [OperationContract(Name = "get_DefaultFeederName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_DefaultFeederName(
            Int32 nOid);


        [OperationContract(Name = "set_DefaultFeederName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederName(
            Int32 nOid,
            String value);


        /// <summary>
        /// Write-only Int32 index. MIndexFirstReceptacle below has the same shape.
        /// </summary>
        [OperationContract(Name = "set_NIndexFirstReceptacle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NIndexFirstReceptacle(
            Int32 nOid,
            Int32 value);


        [OperationContract(Name = "set_MIndexFirstReceptacle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MIndexFirstReceptacle(
            Int32 nOid,
            Int32 value);


        /// <summary>
        /// Read-only Boolean with no setter here.
        /// </summary>
        [OperationContract(Name = "get_IsFlipChipWafer")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean get_IsFlipChipWafer(
            Int32 nOid);


        /// <summary>
        /// Read-only Int32 with no typed twin in this contract.
        /// </summary>
        [OperationContract(Name = "get_ReserveFormat_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_ReserveFormat_Int(
            Int32 nOid);


        /// <summary>
        /// Fiducials form an ordered list. Add takes a nullable Int32 value, while Remove, Swap and
        /// Move address entries by Int32 position instead of by value.
        /// </summary>
        [OperationContract(Name = "FiducialsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialsAdd(
            Int32 nOid,
            Int32? value);


        [OperationContract(Name = "FiducialsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialsRemove(
            Int32 nOid,
            Int32 nIndex);


        /// <summary>
        /// Clears the whole fiducial list of object nOid.
        /// </summary>
        [OperationContract(Name = "FiducialsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialsClear(
            Int32 nOid);


        /// <summary>
        /// Takes the two Int32 positions to swap.
        /// </summary>
        [OperationContract(Name = "FiducialsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialsSwap(
            Int32 nOid,
            Int32 nKey1,
            Int32 nKey2);


        /// <summary>
        /// Takes a source position nKeyFrom and a destination position nKeyTo.
        /// </summary>
        [OperationContract(Name = "FiducialsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialsMove(
            Int32 nOid,
            Int32 nKeyFrom,
            Int32 nKeyTo);


        /// <summary>
        /// Comments are keyed by an Int32 key1, each holding a String value1. Remove needs only the
        /// key.
        /// </summary>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(
            Int32 nOid,
            Int32 key1,
            String value1);


        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(
            Int32 nOid,
            Int32 key1);


        /// <summary>
        /// Clears every comment of object nOid.
        /// </summary>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(
            Int32 nOid);


        /// <summary>
        /// Same arguments as CommentsAdd, but returns an Int32 where CommentsAdd returns nothing.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 CommentsAdd2(
            Int32 nOid,
            Int32 key1,
            String value1);


        /// <summary>
        /// Both the key and the value are nullable Int32, so either one may be sent as null. Remove
        /// takes the nullable key alone.
        /// </summary>
        [OperationContract(Name = "AssignedTrayFeederTypesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesAdd(
            Int32 nOid,
            Int32? key1,
            Int32? value1);


        [OperationContract(Name = "AssignedTrayFeederTypesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesRemove(
            Int32 nOid,
            Int32? key1);


        /// <summary>
        /// Clears the assigned tray feeder type map of object nOid.
        /// </summary>
        [OperationContract(Name = "AssignedTrayFeederTypesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesClear(
            Int32 nOid);


        /// <summary>
        /// ExternalLinks has the same shape as Fiducials: nullable Int32 values appended by Add,
        /// and entries addressed by Int32 position in Remove, Swap and Move.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(
            Int32 nOid,
            Int32? value);


        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(
            Int32 nOid,
            Int32 nIndex);


        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(
            Int32 nOid);


        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(
            Int32 nOid,
            Int32 nKey1,
            Int32 nKey2);


        /// <summary>
        /// Takes a source position nKeyFrom and a destination position nKeyTo, as FiducialsMove
        /// does.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(
            Int32 nOid,
            Int32 nKeyFrom,
            Int32 nKeyTo);


        /// <summary>
        /// Each rule is identified by a two-part key, an Int32 key1 plus a Double key2, and holds a
        /// Double value1. Remove must be given both parts of the key.
        /// </summary>
        [OperationContract(Name = "PickUpPlaceYRules_IntAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntAdd(
            Int32 nOid,
            Int32 key1,
            Double key2,
            Double value1);


        [OperationContract(Name = "PickUpPlaceYRules_IntRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntRemove(
            Int32 nOid,
            Int32 key1,
            Double key2);


        /// <summary>
        /// Clears every rule of object nOid and takes no key.
        /// </summary>
        [OperationContract(Name = "PickUpPlaceYRules_IntClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntClear(
            Int32 nOid);


        /// <summary>
        /// Same arguments as PickUpPlaceYRules_IntAdd, but returns an Int32.
        /// </summary>
        [OperationContract(Name = "PickUpPlaceYRules_IntAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 PickUpPlaceYRules_IntAdd2(
            Int32 nOid,
            Int32 key1,
            Double key2,
            Double value1);


        /// <summary>
        /// Obsolete twin of PickUpPlaceYRules_IntAdd in which the first key part is typed
        /// OperatorPickUpPlaceY instead of Int32.
        /// </summary>
        [OperationContract(Name = "PickUpPlaceYRulesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void PickUpPlaceYRulesAdd(
            Int32 nOid,
            OperatorPickUpPlaceY key1,
            Double key2,
            Double value1);


        /// <summary>
        /// Obsolete typed-key form of PickUpPlaceYRules_IntRemove, which also needs both key parts.
        /// </summary>
        [OperationContract(Name = "PickUpPlaceYRulesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void PickUpPlaceYRulesRemove(
            Int32 nOid,
            OperatorPickUpPlaceY key1,
            Double key2);


        /// <summary>
        /// Takes no key, so it needs no typed and Int32 twin, and it is not marked Obsolete.
        /// </summary>
        [OperationContract(Name = "PickUpPlaceYRulesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesClear(
            Int32 nOid);


        /// <summary>
        /// Obsolete typed-key form of PickUpPlaceYRules_IntAdd2, which also returns an Int32.
        /// </summary>
        [OperationContract(Name = "PickUpPlaceYRulesAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Int32 PickUpPlaceYRulesAdd2(
            Int32 nOid,
            OperatorPickUpPlaceY key1,
            Double key2,
            Double value1);
    }
}
