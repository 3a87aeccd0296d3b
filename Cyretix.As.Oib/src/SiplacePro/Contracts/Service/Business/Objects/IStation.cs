/*
 * Defines the WCF service contract that lets clients load, create, delete and query placement
 * stations and read or change their settings, naming each station by an object id (OID). Most
 * operations appear twice: an obsolete form that takes an int OID and a current form that takes an
 * Int64 OID. Many settings are also offered both with enum parameters and as plain int codes, so a
 * client can call them without sharing the enum types. Explicit Name values on the attributes keep
 * every C# overload's wire action unique. Every operation declares SiplaceProInterfaceFault, so a
 * client can catch FaultException<SiplaceProInterfaceFault> from any call.
 */
using System;
using System.ServiceModel;
using System.Collections;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Every call must travel over a session-capable binding, because SessionMode.Required makes
    /// the service refuse a channel without a session. The contract also inherits the operations of
    /// IChannelPing, so those run over the same session.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.placementsystem.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStation",
        SessionMode = SessionMode.Required)]
    public interface IStation : IChannelPing
    {
        /// <summary>
        /// This obsolete overload has no long-OID counterpart that returns enum-keyed dictionaries.
        /// The int-coded replacement is GetStationRestrictions_Int_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, ConfigureType>> GetStationRestrictions(int nOid, StationTopologyConfiguration stationTopologyConfiguration);

        /// <summary>
        /// Both overloads carry the same C# name, so WCF tells them apart only by their operation
        /// names: the method name here, and the enum-typed form above. Renaming either one changes
        /// the wire action and breaks existing clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Dictionary<int, Dictionary<int, int>> GetStationRestrictions_Int(int nOid, int stationTopologyConfiguration);

        /// <summary>
        /// The keys and values are the enum values sent as plain ints, matching the int-coded
        /// parameter stc. No conversion back to the enum types is done in this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<int, Dictionary<int, int>> GetStationRestrictions_Int_Long(Int64 nOid, int stationTopologyConfiguration);

        /// <summary>
        /// This call takes no topology argument. Supports2 and its successors take the topology
        /// configuration explicitly.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Boolean Supports(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre, ConfigureType configureType);

        /// <summary>
        /// The obsolete enum-typed form has no long-OID version, so Supports2_Int_Long is the
        /// replacement.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Boolean Supports2(int nOid, StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre, ConfigureType configureType);

        /// <summary>
        /// The nOid parameter is int, so a station whose OID is above 2147483647 cannot be reached
        /// through this overload. Supports2_Int_Long takes the same three int codes with an Int64
        /// OID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean Supports2_Int(int nOid, int stc, int sre, int configureType);

        /// <summary>
        /// Here stc, sre and configureType carry the int values of StationTopologyConfiguration,
        /// StationRestrictionElements and ConfigureType.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean Supports2_Int_Long(Int64 nOid, int stc, int sre, int configureType);


        /// <summary>
        /// Name is set explicitly to the property-accessor style name. Changing it changes the SOAP
        /// action that existing clients call.
        /// </summary>
        [OperationContract(Name = "get_SoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        String get_SoftwareVersion(int nOid);

        /// <summary>
        /// The explicit Name equals the method name. Renaming only the C# method therefore leaves
        /// the wire action unchanged, and changing the Name breaks existing clients.
        /// </summary>
        [OperationContract(Name = "get_SoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_SoftwareVersion_Long(Int64 nOid);

        /// <summary>
        /// This contract has both this getter and set_WhisperDownTheLine, so the value can be read
        /// and written. The int OID is what makes this overload obsolete.
        /// </summary>
        [OperationContract(Name = "get_WhisperDownTheLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean get_WhisperDownTheLine(int nOid);

        /// <summary>
        /// Current read path with an Int64 OID. get_SupportsWisperingDownTheLine_Long is a separate
        /// operation with its own spelling, so a client that needs both values makes two calls.
        /// </summary>
        [OperationContract(Name = "get_WhisperDownTheLine_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean get_WhisperDownTheLine_Long(Int64 nOid);

        /// <summary>
        /// Gettype and get_Type are separate operations with separate wire names, so both must stay
        /// for clients bound to either one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Contracts.Data.Business.Objects.StationType Gettype(int nOid);

        /// <summary>
        /// No Name is set, so the wire name is taken from the method name, Gettype_Long. Renaming
        /// the C# method would change the action that clients call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Contracts.Data.Business.Objects.StationType Gettype_Long(Int64 nOid);

        /// <summary>
        /// Two operations are declared on this one line: Load by path and LoadNi by path. Their
        /// explicit names "Load" and "LoadNi" must stay distinct from the id-based overloads,
        /// because WCF rejects a contract with two operations of the same name.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station Load(String strPathName); [OperationContract(Name = "LoadNi")] [FaultContract(typeof(SiplaceProInterfaceFault))] Station LoadNi(String strPathName);
        /// <summary>
        /// This C# overload of Load is exposed as "LoadFromId". Without the Name, it would clash
        /// with Load(String) when the service host starts.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Station Load(int nOid);

        /// <summary>
        /// The wire name LoadFromId_Long differs from the C# name Load_Long. A proxy generated from
        /// metadata names its method after the operation, so clients see LoadFromId_Long.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station Load_Long(Int64 nOid);

        /// <summary>
        /// This overload is exposed as "LoadFromIdNi" so that it does not collide with
        /// LoadNi(String) declared above.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Station LoadNi(int nOid);

        /// <summary>
        /// Like Load_Long, the wire name LoadFromIdNi_Long differs from the C# name. The Ni and
        /// non-Ni loads are separate operations, although both return Station.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station LoadNi_Long(Int64 nOid);

        /// <summary>
        /// No explicit Name is set, so the operation name is "LoadMultiple". The result is keyed by
        /// the Int64 OIDs passed in idsOfObjects.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<Int64, Station> LoadMultiple(List<Int64> idsOfObjects);  

        //
        // Create Methods
        //
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Station CreateFromFolder(Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId);

        /// <summary>
        /// The enum-typed create operations are obsolete without a message. Their int-coded
        /// _Int_Long forms take resourceId as the int value of ResourceIDs and a long folder id.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Station CreateFromFolderWithNameUserText(Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, String strName, String strUserText);

        /// <summary>
        /// Takes the ResourceIDs enum and an int folder id. CreateFromFolderWithName_Int_Long takes
        /// the same inputs as an int code and an Int64 folder id.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Station CreateFromFolderWithName(Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, String strName);

        /// <summary>
        /// The CreateIdentity variants return an Identity rather than a loaded Station.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity CreateIdentityFromFolder(Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId);

        /// <summary>
        /// Takes the same four inputs as CreateFromFolderWithNameUserText, but the reply carries an
        /// Identity instead of a Station. The contract states no rule for null or empty strName or
        /// strUserText.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity CreateIdentityFromFolderWithNameUserText(Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, String strName, String strUserText);

        /// <summary>
        /// This is obsolete without a message, so the compiler warning at a call site names no
        /// replacement. CreateIdentityFromFolderWithName_Int_Long takes the resource as an int code
        /// instead.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity CreateIdentityFromFolderWithName(Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, String strName);

        /// <summary>
        /// Only the folder id is narrowed to int here; resourceId stays Int32 in the long variant
        /// as well.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Station CreateFromFolder_Int(Int32 resourceId, Int32 nFolderId);

        /// <summary>
        /// resourceId is the int value of a ResourceIDs member. The interface checks nothing, so
        /// the number reaches the service as sent, whether or not it names a defined member.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station CreateFromFolder_Int_Long(Int32 resourceId, Int64 nFolderId);

        /// <summary>
        /// Obsolete because of the int folder id. It differs from CreateFromFolderWithNameUserText
        /// only in taking resourceId as a plain Int32.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Station CreateFromFolderWithNameUserText_Int(Int32 resourceId, Int32 nFolderId, String strName, String strUserText);

        /// <summary>
        /// Current replacement with an Int64 folder id. No Name is set, so the method name is the
        /// wire name and must not be renamed casually.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station CreateFromFolderWithNameUserText_Int_Long(Int32 resourceId, Int64 nFolderId, String strName, String strUserText);

        /// <summary>
        /// Obsolete int-folder form. Its replacement, CreateFromFolderWithName_Int_Long, widens
        /// only nFolderId and keeps resourceId as Int32.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Station CreateFromFolderWithName_Int(Int32 resourceId, Int32 nFolderId, String strName);

        /// <summary>
        /// Returns a Station, like the other CreateFrom operations. strName is the only text
        /// argument; there is no user text here.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station CreateFromFolderWithName_Int_Long(Int32 resourceId, Int64 nFolderId, String strName);

        /// <summary>
        /// Identity-returning twin of CreateFromFolder_Int. The int folder id makes it obsolete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder_Int(Int32 resourceId, Int32 nFolderId);

        /// <summary>
        /// Current way to create an object and get only its Identity back. resourceId and nFolderId
        /// follow the same rules as in CreateFromFolder_Int_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Int_Long(Int32 resourceId, Int64 nFolderId);

        /// <summary>
        /// Obsolete int-folder form. It carries both strName and strUserText and returns an
        /// Identity.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText_Int(Int32 resourceId, Int32 nFolderId, String strName, String strUserText);

        /// <summary>
        /// Replacement for CreateIdentityFromFolderWithNameUserText_Int. Only nFolderId changes
        /// type, to Int64.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Int_Long(Int32 resourceId, Int64 nFolderId, String strName, String strUserText);

        /// <summary>
        /// Obsolete int-folder form that returns an Identity and carries a name but no user text.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName_Int(Int32 resourceId, Int32 nFolderId, String strName);

        /// <summary>
        /// Current name-only variant that returns an Identity. No Name is set, so the wire action
        /// is the method name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Int_Long(Int32 resourceId, Int64 nFolderId, String strName);

        /// <summary>
        /// This operation is exposed as "DeleteFromIdentity". It takes an Identity rather than an
        /// OID and has no long-OID counterpart.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// ConfiguredFor returns a Boolean, while GetConfiguredType returns which ConfigureType is
        /// configured for the same topology and restriction element.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean ConfiguredFor(int nOid, StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre);

        /// <summary>
        /// Here stc and sre travel as the int values of StationTopologyConfiguration and
        /// StationRestrictionElements, without any check in the contract. The int OID makes this
        /// obsolete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean ConfiguredFor_Int(int nOid, int stc, int sre);

        /// <summary>
        /// Asks the same question as ConfiguredFor_Int, but with an Int64 OID. No Name is set, so
        /// renaming the method changes its wire action.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean ConfiguredFor_Int_Long(Int64 nOid, int stc, int sre);

        /// <summary>
        /// An enum reply works only if client and service agree on the members of ConfigureType.
        /// The _Int forms avoid this by returning the bare number.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConfigureType GetConfiguredType(int nOid, StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre);

        /// <summary>
        /// The int return value carries a ConfigureType value.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetConfiguredType_Int(int nOid, int stc, int sre);

        /// <summary>
        /// Current form with an Int64 OID. The int result is a ConfigureType value that the caller
        /// casts back, for example (ConfigureType)result.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetConfiguredType_Int_Long(Int64 nOid, int stc, int sre);

        /// <summary>
        /// This variant takes two restriction elements, sre1 and sre2, for one query.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConfigureType GetConfiguredType2(int nOid, StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre1, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre2);

        /// <summary>
        /// sre1 and sre2 are int codes of StationRestrictionElements, and stc is a
        /// StationTopologyConfiguration code. Only the int OID makes this obsolete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetConfiguredType2_Int(int nOid, int stc, int sre1, int sre2);

        /// <summary>
        /// Current two-element query. The contract does not say whether swapping sre1 and sre2
        /// changes the answer, so keep the order the caller intends.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetConfiguredType2_Int_Long(Int64 nOid, int stc, int sre1, int sre2);

        /// <summary>
        /// The DefaultTopology calls take no topology argument, unlike Supports2 and
        /// GetConfiguredType.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean DefaultTopologySupports(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre, ConfigureType configureType);

        /// <summary>
        /// Int-coded form: sre and configureType are plain ints, and no topology argument is
        /// passed. The int OID makes it obsolete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean DefaultTopologySupports_Int(int nOid, int sre, int configureType);

        /// <summary>
        /// This declaration spells its types as long and bool; on the wire they are the same as
        /// Int64 and Boolean in its neighbours.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool DefaultTopologySupports_Int_Long(long nOid, int sre, int configureType);

        /// <summary>
        /// Enum-typed form with two restriction elements and one ConfigureType. Its replacement,
        /// DefaultTopologySupports2_Int_Long, also switches the enums to int codes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean DefaultTopologySupports2(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre1, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre2, ConfigureType configureType);

        /// <summary>
        /// Int-coded two-element form. It is obsolete only because nOid is int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean DefaultTopologySupports2_Int(int nOid, int sre1, int sre2, int configureType);

        /// <summary>
        /// Current two-element default-topology check. Like its siblings, it carries no topology
        /// argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean DefaultTopologySupports2_Int_Long(Int64 nOid, int sre1, int sre2, int configureType);

        /// <summary>
        /// The three out parameters travel back in the reply message. A client proxy receives them
        /// as out values, or as a response object, depending on how it was generated.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Current form with an Int64 OID. If the service faults, the call throws instead of
        /// returning, so the caller gets no out values from it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset_Long(Int64 nOid, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// SetOffset writes all three axes in one call. set_OffsetX/Y/Z each change a single axis.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffset(int nOid, Double dX, Double dY, Double dZ);

        /// <summary>
        /// Writes dX, dY and dZ together in one message. Changing one axis with set_OffsetX_Long,
        /// set_OffsetY_Long or set_OffsetZ_Long costs one call per axis.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset_Long(Int64 nOid, Double dX, Double dY, Double dZ);

        /// <summary>
        /// This contract declares no getter for this flag, so a client cannot read it back through
        /// IStation.
        /// </summary>
        [OperationContract(Name = "set_CanScanComponentBarcodes")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CanScanComponentBarcodes(int nOid, Boolean value);

        /// <summary>
        /// Current write path with an Int64 OID. As with the int form, no matching getter is
        /// declared.
        /// </summary>
        [OperationContract(Name = "set_CanScanComponentBarcodes_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CanScanComponentBarcodes_Long(Int64 nOid, Boolean value);

        /// <summary>
        /// Write-only through this contract: there is no get_HasPCBBarcodeReadingSystem.
        /// get_SupportsPCBBarcode is a separate operation.
        /// </summary>
        [OperationContract(Name = "set_HasPCBBarcodeReadingSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HasPCBBarcodeReadingSystem(int nOid, Boolean value);

        /// <summary>
        /// Int64-OID replacement. The explicit Name keeps the wire action fixed if the C# method is
        /// renamed.
        /// </summary>
        [OperationContract(Name = "set_HasPCBBarcodeReadingSystem_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HasPCBBarcodeReadingSystem_Long(Int64 nOid, Boolean value);

        /// <summary>
        /// Changes only the X offset. Reading it back goes through GetOffset, which returns all
        /// three axes.
        /// </summary>
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, Double value);

        /// <summary>
        /// Current single-axis setter for X with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(Int64 nOid, Double value);

        /// <summary>
        /// Changes only the Y offset. The other two axes stay as they are unless they are set
        /// separately.
        /// </summary>
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, Double value);

        /// <summary>
        /// Current single-axis setter for Y with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(Int64 nOid, Double value);

        /// <summary>
        /// Changes only the Z offset. GetOffset reads it back together with X and Y.
        /// </summary>
        [OperationContract(Name = "set_OffsetZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, Double value);

        /// <summary>
        /// Current single-axis setter for Z with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_OffsetZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(Int64 nOid, Double value);

        /// <summary>
        /// The int-coded setter is exposed as "set_SkipPCB_Int" and the enum setter as
        /// "set_SkipPCB". The enum form has no long-OID version, so set_SkipPCB_Int_Long is the
        /// replacement.
        /// </summary>
        [OperationContract(Name = "set_SkipPCB_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SkipPCB_Int(int nOid, int value);

        /// <summary>
        /// value is the int form of the SkipBoardWithUnknownBarcode value taken by set_SkipPCB.
        /// This contract declares no getter for it.
        /// </summary>
        [OperationContract(Name = "set_SkipPCB_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SkipPCB_Int_Long(Int64 nOid, int value);

        /// <summary>
        /// Enum-typed setter, obsolete because of the int OID. It has no long-OID enum version, so
        /// clients should move to the int-coded set_SkipPCB_Int_Long.
        /// </summary>
        [OperationContract(Name = "set_SkipPCB")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SkipPCB(int nOid, SkipBoardWithUnknownBarcode value);

        /// <summary>
        /// The address is passed here as an int. The string form is set_IPAddressString.
        /// </summary>
        [OperationContract(Name = "set_IPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPAddress(int nOid, int value);

        /// <summary>
        /// Only 32 bits fit in an int value, so this form cannot carry a longer address;
        /// set_IPAddressString_Long takes text instead. No int getter is declared.
        /// </summary>
        [OperationContract(Name = "set_IPAddress_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddress_Long(Int64 nOid, int value);

        /// <summary>
        /// Takes a Double with no unit or range stated in this contract. No getter is declared, so
        /// the value cannot be read back here.
        /// </summary>
        [OperationContract(Name = "set_FixedConveyorRailDefaultDistanceOffset")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FixedConveyorRailDefaultDistanceOffset(int nOid, Double value);

        /// <summary>
        /// Current write path with an Int64 OID. The Double value is passed through as given.
        /// </summary>
        [OperationContract(Name = "set_FixedConveyorRailDefaultDistanceOffset_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FixedConveyorRailDefaultDistanceOffset_Long(Int64 nOid, Double value);

        /// <summary>
        /// Write-only through this contract: no matching getter exists. The int OID makes it
        /// obsolete.
        /// </summary>
        [OperationContract(Name = "set_Allow407TraceSOKO")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Allow407TraceSOKO(int nOid, Boolean value);

        /// <summary>
        /// Int64-OID replacement with the same Boolean value.
        /// </summary>
        [OperationContract(Name = "set_Allow407TraceSOKO_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Allow407TraceSOKO_Long(Int64 nOid, Boolean value);

        /// <summary>
        /// value is a plain int. The contract sets no range and no rule for zero or negative
        /// counts, so any int reaches the service.
        /// </summary>
        [OperationContract(Name = "set_MaxNumberOfPlacementsPerGantry")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MaxNumberOfPlacementsPerGantry(int nOid, int value);

        /// <summary>
        /// Current setter with an Int64 OID. No getter for this count is declared.
        /// </summary>
        [OperationContract(Name = "set_MaxNumberOfPlacementsPerGantry_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MaxNumberOfPlacementsPerGantry_Long(Int64 nOid, int value);

        /// <summary>
        /// This declaration uses bool where many neighbours use Boolean; they are the same type. No
        /// getter is declared.
        /// </summary>
        [OperationContract(Name = "set_TraceabilitySystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TraceabilitySystem(int nOid, bool value);

        /// <summary>
        /// Int64-OID replacement. The flag is write-only through this contract.
        /// </summary>
        [OperationContract(Name = "set_TraceabilitySystem_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TraceabilitySystem_Long(Int64 nOid, bool value);

        /// <summary>
        /// Ni getter. Together with get_HardwareConfiguration it forms two separate operations that
        /// return HardwareConfiguration, and both must stay for existing clients.
        /// </summary>
        [OperationContract(Name = "get_HardwareConfigurationNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        HardwareConfiguration get_HardwareConfigurationNi(int nOid);

        /// <summary>
        /// Current Ni read with an Int64 OID. The contract has no Ni setter; writes go through
        /// set_HardwareConfiguration_Long.
        /// </summary>
        [OperationContract(Name = "get_HardwareConfigurationNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        HardwareConfiguration get_HardwareConfigurationNi_Long(Int64 nOid);

        /// <summary>
        /// Returns the whole HardwareConfiguration object. get_HardwareConfigurationRef returns
        /// only its reference number.
        /// </summary>
        [OperationContract(Name = "get_HardwareConfiguration")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        HardwareConfiguration get_HardwareConfiguration(int nOid);

        /// <summary>
        /// Current read with an Int64 OID, returning the data object rather than an id.
        /// </summary>
        [OperationContract(Name = "get_HardwareConfiguration_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        HardwareConfiguration get_HardwareConfiguration_Long(Int64 nOid);

        /// <summary>
        /// The value is nullable, so a null reaches the service as a distinct value from any id.
        /// </summary>
        [OperationContract(Name = "set_HardwareConfiguration")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HardwareConfiguration(int nOid, Int32? value);

        /// <summary>
        /// The long variant widens the value to Int64? as well as the OID.
        /// </summary>
        [OperationContract(Name = "set_HardwareConfiguration_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HardwareConfiguration_Long(Int64 nOid, Int64? value);

        /// <summary>
        /// This takes the reference as nCouplerOid. get_HardwareConfigurationRef reads it back as a
        /// plain int, without null.
        /// </summary>
        [OperationContract(Name = "set_HardwareConfigurationRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HardwareConfigurationRef(int nOid, Int32? nCouplerOid);

        /// <summary>
        /// Takes an Int64? reference, so a null travels as a distinct value and references above
        /// the int range fit. The int form would need casting, for example 5000000000 does not fit
        /// Int32.
        /// </summary>
        [OperationContract(Name = "set_HardwareConfigurationRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HardwareConfigurationRef_Long(Int64 nOid, Int64? nCouplerOid);


        /// <summary>
        /// Returns a non-nullable int. The contract does not define which number, if any, stands
        /// for an unset reference.
        /// </summary>
        [OperationContract(Name = "get_HardwareConfigurationRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_HardwareConfigurationRef(int nOid);

        /// <summary>
        /// The reference is returned as Int64 here, but as int by the obsolete overload. Values
        /// outside the int range can only be read through this call.
        /// </summary>
        [OperationContract(Name = "get_HardwareConfigurationRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_HardwareConfigurationRef_Long(Int64 nOid);


        /// <summary>
        /// Write-only through this contract. get_IsAlternativeComponentsOptionSupported is a
        /// different operation and does not read this value back.
        /// </summary>
        [OperationContract(Name = "set_EnableAlternativeComponents")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EnableAlternativeComponents(int nOid, Boolean value);

        /// <summary>
        /// Int64-OID replacement with the same Boolean value.
        /// </summary>
        [OperationContract(Name = "set_EnableAlternativeComponents_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnableAlternativeComponents_Long(Int64 nOid, Boolean value);

        /// <summary>
        /// Write-only through this contract: no get_OddShapedComponentOption exists.
        /// </summary>
        [OperationContract(Name = "set_OddShapedComponentOption")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OddShapedComponentOption(int nOid, Boolean value);

        /// <summary>
        /// Current write path with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_OddShapedComponentOption_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OddShapedComponentOption_Long(Int64 nOid, Boolean value);

        /// <summary>
        /// The int-coded getter returns the SWPlatform value as an int.
        /// </summary>
        [OperationContract(Name = "get_SoftwarePlatform_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SoftwarePlatform_Int(int nOid);

        /// <summary>
        /// This is the non-obsolete way to read the software platform by long OID. The enum-typed
        /// get_SoftwarePlatform_Long is itself marked obsolete.
        /// </summary>
        [OperationContract(Name = "get_SoftwarePlatform_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SoftwarePlatform_Int_Long(Int64 nOid);

        /// <summary>
        /// Enum-typed getter. It works only while client and service agree on the SWPlatform
        /// members; the _Int forms return the bare number. No setter exists for the software
        /// platform.
        /// </summary>
        [OperationContract(Name = "get_SoftwarePlatform")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        SWPlatform get_SoftwarePlatform(int nOid);

        /// <summary>
        /// This method is marked obsolete even though it takes a long OID. Clients should use
        /// get_SoftwarePlatform_Int_Long instead.
        /// </summary>
        [OperationContract(Name = "get_SoftwarePlatform_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        SWPlatform get_SoftwarePlatform_Long(Int64 nOid);

        /// <summary>
        /// Writes the String form that get_SoftwareVersion reads. The contract sets no rule on null
        /// or empty text.
        /// </summary>
        [OperationContract(Name = "set_SoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SoftwareVersion(int nOid, String value);

        /// <summary>
        /// Current setter with an Int64 OID. get_NumericalSoftwareVersion_Long is a separate
        /// int-valued read.
        /// </summary>
        [OperationContract(Name = "set_SoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftwareVersion_Long(Int64 nOid, String value);

        /// <summary>
        /// The ArrayList getters return elements typed as object. The serializer can only send
        /// element types it knows, so any new element type must be registered as a known type.
        /// </summary>
        [OperationContract(Name = "get_SoftwareVersionsNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_SoftwareVersionsNi(int nOid);

        /// <summary>
        /// Current Ni list read with an Int64 OID. No setter exists for the list; only the single
        /// version can be written, through set_SoftwareVersion_Long.
        /// </summary>
        [OperationContract(Name = "get_SoftwareVersionsNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_SoftwareVersionsNi_Long(Int64 nOid);

        /// <summary>
        /// Non-Ni list getter, separate from the Ni one. It returns an ArrayList of untyped
        /// elements.
        /// </summary>
        [OperationContract(Name = "get_SoftwareVersions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_SoftwareVersions(int nOid);

        /// <summary>
        /// Current non-Ni list read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_SoftwareVersions_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_SoftwareVersions_Long(Int64 nOid);

        /// <summary>
        /// The enum setter below has no long-OID version, so this int-coded long variant is the
        /// replacement.
        /// </summary>
        [OperationContract(Name = "set_DefaultStationTopologyConfiguration_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultStationTopologyConfiguration_Int(int nOid, int value);

        /// <summary>
        /// value is the int code of a StationTopologyConfiguration member. This contract declares
        /// no getter for the default topology.
        /// </summary>
        [OperationContract(Name = "set_DefaultStationTopologyConfiguration_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultStationTopologyConfiguration_Int_Long(Int64 nOid, int value);

        /// <summary>
        /// Enum-typed setter, obsolete because of the int OID and without a long-OID enum version.
        /// </summary>
        [OperationContract(Name = "set_DefaultStationTopologyConfiguration")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultStationTopologyConfiguration(int nOid, StationTopologyConfiguration value);

        /// <summary>
        /// The IP address can be set either as an int (set_IPAddress) or as a string
        /// (set_IPAddressString); both forms remain exposed.
        /// </summary>
        [OperationContract(Name = "get_IPAddressString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_IPAddressString(int nOid);

        /// <summary>
        /// Current string read with an Int64 OID. There is no int-typed IP address getter; the int
        /// form exists only as a setter.
        /// </summary>
        [OperationContract(Name = "get_IPAddressString_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_IPAddressString_Long(Int64 nOid);

        /// <summary>
        /// The text is passed as given. The contract does not check its format, so a malformed
        /// address reaches the service unchanged.
        /// </summary>
        [OperationContract(Name = "set_IPAddressString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPAddressString(int nOid, string value);

        /// <summary>
        /// Int64-OID replacement of the string setter.
        /// </summary>
        [OperationContract(Name = "set_IPAddressString_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddressString_Long(Int64 nOid, string value);

        /// <summary>
        /// Write-only through this contract: no get_IPName is declared. The string is passed as
        /// given.
        /// </summary>
        [OperationContract(Name = "set_IPName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPName(int nOid, string value);

        /// <summary>
        /// Current setter with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_IPName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPName_Long(Int64 nOid, string value);

        /// <summary>
        /// Read-only through this contract: no matching setter exists. The int OID makes it
        /// obsolete.
        /// </summary>
        [OperationContract(Name = "get_IsOptionalRev12NozzleChangerPerPocket")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsOptionalRev12NozzleChangerPerPocket(int nOid);

        /// <summary>
        /// Current read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_IsOptionalRev12NozzleChangerPerPocket_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsOptionalRev12NozzleChangerPerPocket_Long(Int64 nOid);


        /// <summary>
        /// A separate read-only flag from get_IsOptionalRev12NozzleChangerPerPocket; each needs its
        /// own call.
        /// </summary>
        [OperationContract(Name = "get_IsAlwaysRev12NozzleChangerPerPocket")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsAlwaysRev12NozzleChangerPerPocket(int nOid);

        /// <summary>
        /// Current read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_IsAlwaysRev12NozzleChangerPerPocket_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsAlwaysRev12NozzleChangerPerPocket_Long(Int64 nOid);

        /// <summary>
        /// Read-only through this contract; no setter for this option is declared.
        /// </summary>
        [OperationContract(Name = "get_IsLongBoardOptionSupported")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsLongBoardOptionSupported(int nOid);

        /// <summary>
        /// Current read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_IsLongBoardOptionSupported_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsLongBoardOptionSupported_Long(Int64 nOid);

        /// <summary>
        /// Read-only. It is not the getter for set_EnableAlternativeComponents, which has no getter
        /// in this contract.
        /// </summary>
        [OperationContract(Name = "get_IsAlternativeComponentsOptionSupported")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsAlternativeComponentsOptionSupported(int nOid);

        /// <summary>
        /// Current read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_IsAlternativeComponentsOptionSupported_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsAlternativeComponentsOptionSupported_Long(Int64 nOid);

        /// <summary>
        /// Unlike the IsOptional and IsAlways reads, this flag also has a setter,
        /// set_AllowPerPocketRev12NozzleChanger.
        /// </summary>
        [OperationContract(Name = "get_AllowPerPocketRev12NozzleChanger")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_AllowPerPocketRev12NozzleChanger(int nOid);

        /// <summary>
        /// Current read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_AllowPerPocketRev12NozzleChanger_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_AllowPerPocketRev12NozzleChanger_Long(Int64 nOid);

        /// <summary>
        /// Writes the value that get_AllowPerPocketRev12NozzleChanger reads. Obsolete only because
        /// of the int OID.
        /// </summary>
        [OperationContract(Name = "set_AllowPerPocketRev12NozzleChanger")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AllowPerPocketRev12NozzleChanger(int nOid, bool value);

        /// <summary>
        /// Current setter with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_AllowPerPocketRev12NozzleChanger_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AllowPerPocketRev12NozzleChanger_Long(Int64 nOid, bool value);

        /// <summary>
        /// Writes the flag read by get_WhisperDownTheLine. The int OID makes it obsolete.
        /// </summary>
        [OperationContract(Name = "set_WhisperDownTheLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WhisperDownTheLine(int nOid, Boolean value);

        /// <summary>
        /// Current setter with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_WhisperDownTheLine_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WhisperDownTheLine_Long(Int64 nOid, Boolean value);

        /// <summary>
        /// The operation name keeps the spelling "Wispering". Changing it alters the wire contract.
        /// </summary>
        [OperationContract(Name = "get_SupportsWisperingDownTheLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean get_SupportsWisperingDownTheLine(int nOid);

        /// <summary>
        /// Current read with an Int64 OID. The explicit Name keeps the "Wispering" spelling on the
        /// wire even if the method is renamed.
        /// </summary>
        [OperationContract(Name = "get_SupportsWisperingDownTheLine_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean get_SupportsWisperingDownTheLine_Long(Int64 nOid);

        /// <summary>
        /// Read-only through this contract. The related set_HasPCBBarcodeReadingSystem has no
        /// getter.
        /// </summary>
        [OperationContract(Name = "get_SupportsPCBBarcode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean get_SupportsPCBBarcode(int nOid);

        /// <summary>
        /// Current read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_SupportsPCBBarcode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean get_SupportsPCBBarcode_Long(Int64 nOid);

        /// <summary>
        /// The Ni and non-Ni getters are separate operations returning the same StationType.
        /// </summary>
        [OperationContract(Name = "get_TypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Contracts.Data.Business.Objects.StationType get_TypeNi(int nOid);

        /// <summary>
        /// Current Ni read with an Int64 OID. There is no Ni setter.
        /// </summary>
        [OperationContract(Name = "get_TypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Contracts.Data.Business.Objects.StationType get_TypeNi_Long(Int64 nOid);

        /// <summary>
        /// Returns the StationType object. get_TypeRef returns only its reference number.
        /// </summary>
        [OperationContract(Name = "get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Contracts.Data.Business.Objects.StationType get_Type(int nOid);

        /// <summary>
        /// Current read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Contracts.Data.Business.Objects.StationType get_Type_Long(Int64 nOid);

        /// <summary>
        /// The type is set by nullable id; get_TypeRef returns the reference as a non-nullable
        /// number.
        /// </summary>
        [OperationContract(Name = "set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, Int32? value);

        /// <summary>
        /// Widens both the OID and the nullable value to Int64, so a type id above the Int32 range
        /// can be set only here.
        /// </summary>
        [OperationContract(Name = "set_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(Int64 nOid, Int64? value);

        /// <summary>
        /// Takes the reference as nullable nCouplerOid. Obsolete because of the int OID and int
        /// value.
        /// </summary>
        [OperationContract(Name = "set_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, Int32? nCouplerOid);

        /// <summary>
        /// Current reference setter with Int64 OID and Int64? value.
        /// </summary>
        [OperationContract(Name = "set_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(Int64 nOid, Int64? nCouplerOid);

        /// <summary>
        /// Returns a non-nullable int. How an unset reference is reported is not defined in this
        /// contract.
        /// </summary>
        [OperationContract(Name = "get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid);

        /// <summary>
        /// Returns the reference as Int64, so it can carry values that the int overload cannot.
        /// </summary>
        [OperationContract(Name = "get_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_TypeRef_Long(Int64 nOid);

        /// <summary>
        /// The vision analysis type is exchanged only as an int; this contract has no enum-typed
        /// form for it.
        /// </summary>
        [OperationContract(Name = "get_VisionAnalysisType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_VisionAnalysisType(int nOid);

        /// <summary>
        /// Current read with an Int64 OID. The int is returned as sent, with no enum mapping in
        /// this contract.
        /// </summary>
        [OperationContract(Name = "get_VisionAnalysisType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_VisionAnalysisType_Long(Int64 nOid);

        /// <summary>
        /// Any int is accepted by the contract; it sets no range for the analysis type.
        /// </summary>
        [OperationContract(Name = "set_VisionAnalysisType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionAnalysisType(int nOid, int value);

        /// <summary>
        /// Current setter with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_VisionAnalysisType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionAnalysisType_Long(Int64 nOid, int value);

        /// <summary>
        /// Ni read of the StaticVisionSystem object. It is separate from get_StaticVisionSystem,
        /// and no Ni setter exists.
        /// </summary>
        [OperationContract(Name = "get_StaticVisionSystemNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        StaticVisionSystem get_StaticVisionSystemNi(int nOid);

        /// <summary>
        /// Current Ni read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_StaticVisionSystemNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StaticVisionSystem get_StaticVisionSystemNi_Long(Int64 nOid);

        /// <summary>
        /// Returns the StaticVisionSystem object. get_StaticVisionSystemRef returns only its
        /// reference number.
        /// </summary>
        [OperationContract(Name = "get_StaticVisionSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        StaticVisionSystem get_StaticVisionSystem(int nOid);

        /// <summary>
        /// Current read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_StaticVisionSystem_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StaticVisionSystem get_StaticVisionSystem_Long(Int64 nOid);

        /// <summary>
        /// Takes a nullable int id, so null is sent as a distinct value from every id.
        /// </summary>
        [OperationContract(Name = "set_StaticVisionSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StaticVisionSystem(int nOid, Int32? value);

        /// <summary>
        /// Widens both the OID and the value to Int64, matching the _Long pattern of the other
        /// object setters.
        /// </summary>
        [OperationContract(Name = "set_StaticVisionSystem_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticVisionSystem_Long(Int64 nOid, Int64? value);

        /// <summary>
        /// Reference setter with nullable nCouplerOid. The int OID and int value make it obsolete.
        /// </summary>
        [OperationContract(Name = "set_StaticVisionSystemRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StaticVisionSystemRef(int nOid, Int32? nCouplerOid);

        /// <summary>
        /// Current reference setter with an Int64? value.
        /// </summary>
        [OperationContract(Name = "set_StaticVisionSystemRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticVisionSystemRef_Long(Int64 nOid, Int64? nCouplerOid);

        /// <summary>
        /// Returns a non-nullable int. The contract does not say which number, if any, means no
        /// reference.
        /// </summary>
        [OperationContract(Name = "get_StaticVisionSystemRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_StaticVisionSystemRef(int nOid);

        /// <summary>
        /// Returns the reference as Int64, covering values that the int overload cannot return.
        /// </summary>
        [OperationContract(Name = "get_StaticVisionSystemRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_StaticVisionSystemRef_Long(Int64 nOid);

        /// <summary>
        /// The int result carries a VisionSystemType value. The int OID makes this obsolete.
        /// </summary>
        [OperationContract(Name = "get_VisionSystemType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_VisionSystemType_Int(int nOid);

        /// <summary>
        /// This is the non-obsolete long-OID getter for the vision system type. The
        /// VisionSystemType-typed _Long get and set are both marked obsolete.
        /// </summary>
        [OperationContract(Name = "get_VisionSystemType_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_VisionSystemType_Int_Long(Int64 nOid);

        /// <summary>
        /// value is the int code of a VisionSystemType member. The contract does not check it
        /// against that enum.
        /// </summary>
        [OperationContract(Name = "set_VisionSystemType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionSystemType_Int(int nOid, int value);

        /// <summary>
        /// Current setter and the non-obsolete partner of get_VisionSystemType_Int_Long.
        /// </summary>
        [OperationContract(Name = "set_VisionSystemType_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionSystemType_Int_Long(Int64 nOid, int value);

        /// <summary>
        /// Enum-typed getter. It works only while client and service agree on the VisionSystemType
        /// members.
        /// </summary>
        [OperationContract(Name = "get_VisionSystemType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VisionSystemType get_VisionSystemType(int nOid);

        /// <summary>
        /// This getter is obsolete even though it takes a long OID. Clients should use
        /// get_VisionSystemType_Int_Long instead.
        /// </summary>
        [OperationContract(Name = "get_VisionSystemType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VisionSystemType get_VisionSystemType_Long(Int64 nOid);

        /// <summary>
        /// Enum-typed setter, obsolete because of the int OID.
        /// </summary>
        [OperationContract(Name = "set_VisionSystemType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionSystemType(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VisionSystemType value);

        /// <summary>
        /// This setter is obsolete even though it takes a long OID. Clients should use
        /// set_VisionSystemType_Int_Long instead.
        /// </summary>
        [OperationContract(Name = "set_VisionSystemType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_VisionSystemType_Long(Int64 nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VisionSystemType value);


        /// <summary>
        /// Ni list getter, separate from get_VisionHardwareConfigurationList. No setter exists for
        /// either list.
        /// </summary>
        [OperationContract(Name = "get_VisionHardwareConfigurationListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_VisionHardwareConfigurationListNi(int nOid);

        /// <summary>
        /// Current Ni list read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_VisionHardwareConfigurationListNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_VisionHardwareConfigurationListNi_Long(Int64 nOid);

        /// <summary>
        /// Non-Ni list getter. It returns an ArrayList whose element types must be known to the
        /// serializer.
        /// </summary>
        [OperationContract(Name = "get_VisionHardwareConfigurationList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_VisionHardwareConfigurationList(int nOid);

        /// <summary>
        /// Current non-Ni list read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_VisionHardwareConfigurationList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_VisionHardwareConfigurationList_Long(Int64 nOid);

        /// <summary>
        /// The singular getter returns a String, while the List getters return ArrayLists.
        /// </summary>
        [OperationContract(Name = "get_VisionHardwareConfiguration")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        String get_VisionHardwareConfiguration(int nOid);

        /// <summary>
        /// Current read with an Int64 OID. It returns the same String value that
        /// set_VisionHardwareConfiguration_Long writes.
        /// </summary>
        [OperationContract(Name = "get_VisionHardwareConfiguration_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_VisionHardwareConfiguration_Long(Int64 nOid);

        /// <summary>
        /// Sets the single String value. The contract does not check the text against the entries
        /// returned by the List getters.
        /// </summary>
        [OperationContract(Name = "set_VisionHardwareConfiguration")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionHardwareConfiguration(int nOid, String value);

        /// <summary>
        /// Current setter with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_VisionHardwareConfiguration_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionHardwareConfiguration_Long(Int64 nOid, String value);

        /// <summary>
        /// Ni list of hardware versions. It is separate from get_HardwareVersions, and no setter
        /// exists for the list.
        /// </summary>
        [OperationContract(Name = "get_HardwareVersionsNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_HardwareVersionsNi(int nOid);

        /// <summary>
        /// Current Ni list read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_HardwareVersionsNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_HardwareVersionsNi_Long(Int64 nOid);

        /// <summary>
        /// Non-Ni list getter that returns untyped ArrayList elements.
        /// </summary>
        [OperationContract(Name = "get_HardwareVersions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_HardwareVersions(int nOid);

        /// <summary>
        /// Current non-Ni list read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_HardwareVersions_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_HardwareVersions_Long(Int64 nOid);

        /// <summary>
        /// Single hardware version as a String, read back after set_HardwareVersion.
        /// </summary>
        [OperationContract(Name = "get_HardwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        String get_HardwareVersion(int nOid);

        /// <summary>
        /// Current read with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "get_HardwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_HardwareVersion_Long(Int64 nOid);

        /// <summary>
        /// The text is passed as given. The contract sets no rule on null or empty values.
        /// </summary>
        [OperationContract(Name = "set_HardwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HardwareVersion(int nOid, String value);

        /// <summary>
        /// Current setter with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_HardwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HardwareVersion_Long(Int64 nOid, String value);

        /// <summary>
        /// The software version is also available as a String through get_SoftwareVersion. This
        /// getter returns it as an int.
        /// </summary>
        [OperationContract(Name = "get_NumericalSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_NumericalSoftwareVersion(int nOid);

        /// <summary>
        /// Current read with an Int64 OID. No setter exists for the numeric form; only the String
        /// is written, through set_SoftwareVersion_Long.
        /// </summary>
        [OperationContract(Name = "get_NumericalSoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_NumericalSoftwareVersion_Long(Int64 nOid);

        /// <summary>
        /// Write-only through this contract: no getter for this flag is declared.
        /// </summary>
        [OperationContract(Name = "set_SetupCenterServicesWithoutVerification")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupCenterServicesWithoutVerification(int nOid, Boolean value);

        /// <summary>
        /// Current setter with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "set_SetupCenterServicesWithoutVerification_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SetupCenterServicesWithoutVerification_Long(Int64 nOid, Boolean value);

        //
        // Comments Management
        //
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// The return value widens to Int64 in the long variant.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 CommentsAdd2_Long(Int64 nOid, int key1, string value1);

        /// <summary>
        /// Adds a comment under key1 and returns nothing. CommentsAdd2 takes the same inputs but
        /// returns a number.
        /// </summary>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// Current void add with an Int64 OID. Use CommentsAdd2_Long when the returned number is
        /// needed.
        /// </summary>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(Int64 nOid, int key1, string value1);

        /// <summary>
        /// Comments are removed by key1, the same key that was passed to CommentsAdd.
        /// </summary>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// Current removal by key1 with an Int64 OID. The contract does not say what happens when
        /// no comment has that key.
        /// </summary>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(Int64 nOid, int key1);

        /// <summary>
        /// Removes all comments of the station in one call, so there is no need to remove them key
        /// by key.
        /// </summary>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>
        /// Current clear operation with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(Int64 nOid);

        //
        // External Links Management
        //
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);

        /// <summary>
        /// The value widens to Int64? along with the OID. A null is sent as a distinct value and is
        /// not turned into zero by the contract.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(Int64 nOid, Int64? value);

        /// <summary>
        /// Links are removed by position (nIndex), not by value. Swap and Move also address entries
        /// by position keys.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// Removal by position with an Int64 OID. nIndex stays int, so positions are bounded by the
        /// Int32 range.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(Int64 nOid, int nIndex);

        /// <summary>
        /// Removes all links in one call, unlike ExternalLinksRemove, which takes one position.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// Current clear operation with an Int64 OID.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(Int64 nOid);

        /// <summary>
        /// nKey1 and nKey2 are positions. Passing the same position twice is not ruled out by the
        /// contract.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// Current swap with an Int64 OID. The positions stay int.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(Int64 nOid, int nKey1, int nKey2);

        /// <summary>
        /// This moves the entry at nKeyFrom to nKeyTo, while ExternalLinksSwap exchanges two
        /// entries.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Current move with an Int64 OID. nKeyFrom and nKeyTo are int positions.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(Int64 nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// This operation exists only in the long-OID form, with no obsolete int overload. It is
        /// write-only: no getter is declared.
        /// </summary>
        [OperationContract(Name="set_ProvideVisionDumps_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProvideVisionDumps_Long(long nOid, bool value);
    }
}
