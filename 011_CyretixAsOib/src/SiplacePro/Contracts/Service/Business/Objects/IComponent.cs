/*
 * Declares the WCF service contract for reading and changing component records. Components can be
 * loaded by path name or by integer id, and components or bare identities can be created inside a
 * folder. After that, single attributes and list entries of one component are read or written,
 * with the component addressed by the int nOid that most operations take first.
 * SessionMode.Required means the binding has to support sessions, and all calls made on one client
 * channel belong to the same session. Every operation declares the same fault type, which clients
 * catch as a typed FaultException, and most Obsolete enum-typed operations have an _Int twin that
 * takes the raw int.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    using System.Collections;
    
    
    /// <summary>
    /// Component service
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-systems.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponent", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IComponent {
        
        /// <summary>
        /// This Load and the int Load below share a C# name, but a service contract cannot hold two
        /// operations with one name. Each therefore carries its own Name value (Load and
        /// LoadFromId). Clients bind to those Name strings, not to the C# names. Editing a Name
        /// value breaks existing callers, while renaming the C# method alone leaves the wire
        /// contract unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component Load(string strPathName);
        
        /// <summary>
        /// LoadNi has the same signature and fault as Load and differs only in the extra
        /// ReferencePreservingDataContractFormat attribute. Any difference in how the returned
        /// Component is serialized comes from that attribute. The same pairing recurs in
        /// LoadFromIdNi, get_ComponentShapeNi and get_TrayFeederListShortNameNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component LoadNi(string strPathName);
        
        /// <summary>
        /// This overload takes an int nOid instead of a path. nOid is the same parameter name that
        /// the per-attribute operations further down use to address a component. Its wire name is
        /// LoadFromId, so it cannot clash with the path-based Load.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component Load(int nOid);
        
        /// <summary>
        /// This is the id-based twin of LoadNi and carries the same format attribute. Its wire name
        /// LoadFromIdNi keeps it apart from the path-based LoadNi, which shares its C# name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component LoadNi(int nOid);
        
        /// <summary>
        /// A service contract offers no default parameter values. Each combination of folder id,
        /// name and user text is therefore its own operation with its own wire name, and all three
        /// variants return a Component data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// This variant takes both name and user text along with the folder id. The string
        /// arguments can travel as null, since nothing in the contract requires a value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// The three CreateIdentity operations take exactly the same parameters as the three
        /// CreateFromFolder operations above. They return an Identity from the Architecture data
        /// namespace instead of a Component.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Delete is Obsolete, so code that calls it through this interface gets a compiler
        /// warning. Unlike the enum-typed Obsolete operations further down, it has no _Int twin in
        /// this contract. Clients see its wire name DeleteFromIdentity, not Delete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// An OperationContract with no Name uses the C# method name as wire name, so renaming this
        /// method or any sibling with a bare attribute changes the contract. This form takes the
        /// COProperties enum and is Obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        bool IsActionPropertyValue(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.COProperties ActionPropertyValue);
        
        /// <summary>
        /// This twin returns the same kind of bool answer for component nOid but takes the action
        /// property value as a plain int. The client then needs no enum type shared with the
        /// service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsActionPropertyValue_Int(int nOid, int ActionPropertyValue);
        
        /// <summary>
        /// Set, Unset and Toggle each come in an Obsolete form taking COProperties and an _Int form
        /// taking int. The method names of each pair differ, so their default wire names do not
        /// clash even though no Name value is given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void SetActionPropertyValue(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.COProperties ActionPropertyValue);
        
        /// <summary>
        /// The _Int forms of Set, Unset and Toggle, together with IsActionPropertyValue_Int, are
        /// the action-property operations not marked Obsolete. Each takes the component nOid and
        /// one int value and returns nothing, so a caller that needs the resulting state has to ask
        /// again with IsActionPropertyValue_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetActionPropertyValue_Int(int nOid, int ActionPropertyValue);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void UnsetActionPropertyValue(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.COProperties ActionPropertyValue);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UnsetActionPropertyValue_Int(int nOid, int ActionPropertyValue);
        
        /// <summary>
        /// Toggle follows the same pattern as Set and Unset. The Obsolete enum form and the _Int
        /// form sit side by side, each with its own default wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void ToggleActionPropertyValue(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.COProperties ActionPropertyValue);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ToggleActionPropertyValue_Int(int nOid, int ActionPropertyValue);
        
        /// <summary>
        /// The reserve type argument is Nullable, so a client may send null, which travels on the
        /// wire as a value distinct from zero. The return type is a plain int, so the call either
        /// yields a number or ends in the declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int RetrieveEffectiveTapeFeederPitch(int nOid, System.Nullable<int> pTapeFixedReserveType);
        
        /// <summary>
        /// The nullable shape id may be sent as null. The result is a FeederOffset data contract,
        /// not a primitive, so it can carry several values in one reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset RetrieveFeederOffsetForAlternativeComponentShape(int nOid, System.Nullable<int> spComponentShape);
        
        /// <summary>
        /// From here on, most operations have an explicit Name equal to the method name in get_X or
        /// set_X form. These mirror property accessors, because an OperationContract can only be
        /// placed on methods. Each setter takes the component nOid first and then the value to
        /// write.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ActionProperties")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ActionProperties(int nOid, int value);
        
        /// <summary>
        /// This set_MaxSetupCount takes only nOid and a count. IComponentMaxSetupCount declares an
        /// operation with the same name, addressed by an nOid, parent id and server id triple. The
        /// two do not collide because they belong to different contracts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MaxSetupCount")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaxSetupCount(int nOid, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentsPerReel")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentsPerReel(int nOid, int value);
        
        /// <summary>
        /// set_ValidationMode_Int and the Obsolete set_ValidationMode below carry different Name
        /// values, which lets both exist as operations. The _Int form takes a raw int in place of
        /// the ValidationMode enum.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ValidationMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ValidationMode_Int(int nOid, int value);
        
        /// <summary>
        /// This is the enum form. Code calling it gets an Obsolete compiler warning, and the
        /// ValidationMode type has to be known on both ends.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ValidationMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_ValidationMode(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ValidationMode value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_RejectFeeder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RejectFeeder(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DippingActive")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DippingActive(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_NumberOfRepicks")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NumberOfRepicks(int nOid, int value);
        
        /// <summary>
        /// The default reserve type is written as a Nullable&lt;int&gt;, so null is a value the
        /// client can send. The bool and plain int setters around it cannot express that.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultReserveType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultReserveType(int nOid, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Pitch")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Pitch(int nOid, int value);
        
        /// <summary>
        /// This is the same pairing as for ValidationMode: the _Int form takes the raw int, while
        /// set_ComponentType below takes the ComponentType enum and is Obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentType_Int(int nOid, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_ComponentType(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ComponentType value);
        
        /// <summary>
        /// The bool setters from here take a plain bool. Unlike the Nullable&lt;int&gt; setters,
        /// they have no way to send an unset state, so every call writes either true or false.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ShortageTracking")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ShortageTracking(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OrientationCheckByOperator")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OrientationCheckByOperator(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_MeasurePickupPositionPerPick")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MeasurePickupPositionPerPick(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_ScanIndividualBarcode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ScanIndividualBarcode(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_VerifyElectrical")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerifyElectrical(int nOid, bool value);
        
        /// <summary>
        /// This is the format-attributed twin of get_ComponentShape and returns the same
        /// ComponentShape type for component nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ComponentShapeNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape get_ComponentShapeNi(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_ComponentShape")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape get_ComponentShape(int nOid);
        
        /// <summary>
        /// set_ComponentShape and set_ComponentShapeRef both take a nullable int for component
        /// nOid. In set_ComponentShapeRef that parameter is named nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentShape")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentShape(int nOid, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentShapeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentShapeRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// This getter returns a plain int, so its result has no null case, even though
        /// set_ComponentShapeRef accepts null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ComponentShapeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ComponentShapeRef(int nOid);
        
        /// <summary>
        /// From here to set_WithTrace, each flag has a get_ and set_ pair with matching names. The
        /// contract declares no transaction flow, so reading a flag and then writing it are two
        /// independent calls in the session.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Omit")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_Omit(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Omit")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Omit(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_CoplanarModule")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_CoplanarModule(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_CoplanarModule")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CoplanarModule(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_NonPolarized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_NonPolarized(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_NonPolarized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NonPolarized(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Glue")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_Glue(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Glue")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Glue(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_DisposeComponent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_DisposeComponent(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DisposeComponent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DisposeComponent(int nOid, bool value);
        
        /// <summary>
        /// Like the other flag pairs, get_MeasureCRDL returns a bool for component nOid and
        /// set_MeasureCRDL writes one. The same holds for the RotateCRDL pair below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MeasureCRDL")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_MeasureCRDL(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_MeasureCRDL")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MeasureCRDL(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_RotateCRDL")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_RotateCRDL(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_RotateCRDL")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RotateCRDL(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Place")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_Place(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Place")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Place(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Validate")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_Validate(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Validate")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Validate(int nOid, bool value);
        
        /// <summary>
        /// This is the splice detection flag pair, which follows the same get_ and set_ pattern as
        /// the other flags.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_WithSpliceDetection")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_WithSpliceDetection(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_WithSpliceDetection")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_WithSpliceDetection(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_WithTrace")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_WithTrace(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_WithTrace")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_WithTrace(int nOid, bool value);
        
        /// <summary>
        /// Barcodes are handled as a list. Add takes a nullable int value, while Remove, Swap and
        /// Move address entries by int arguments (nIndex for removal, two keys for swap and move)
        /// rather than by value. Clear takes only the component nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BarcodesAdd(int nOid, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="BarcodesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BarcodesRemove(int nOid, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="BarcodesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BarcodesClear(int nOid);
        
        /// <summary>
        /// Swap takes two int keys and Move takes a from key and a to key. Both return nothing, so
        /// the resulting order is not reported back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BarcodesSwap(int nOid, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="BarcodesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BarcodesMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// ReserveTypes are handled as a keyed collection. Add takes a nullable key and a nullable
        /// value, and Remove takes only the key. There is no index-based Swap or Move as for
        /// Barcodes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ReserveTypesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ReserveTypesAdd(int nOid, System.Nullable<int> key1, System.Nullable<int> value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="ReserveTypesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ReserveTypesRemove(int nOid, System.Nullable<int> key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="ReserveTypesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ReserveTypesClear(int nOid);
        
        /// <summary>
        /// Comments are keyed by an int key1 with a string value, and Remove and Clear follow the
        /// ReserveTypes pattern.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// CommentsAdd2 takes exactly the same arguments as CommentsAdd but returns an int. Because
        /// the parameters match, both C# and the contract need it to have its own name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// ExternalLinks copy the Barcodes operation set: nullable int add, removal by index,
        /// clear, swap and move by int keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// With a bare OperationContract, the wire name is RemovePackage. The reserve type is
        /// nullable, so null can be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RemovePackage(int nOid, System.Nullable<int> reserveType);
        
        /// <summary>
        /// set_DefaultFeederType and set_DefaultFeederTypeObject take identical parameters and
        /// differ only by name. The same holds for set_DefaultReserveType and
        /// set_DefaultReserveTypeObject.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederType(int nOid, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederTypeObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederTypeObject(int nOid, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultReserveTypeObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultReserveTypeObject(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// This returns a non-generic ArrayList, so its elements are typed as object on the wire.
        /// Any element type other than a primitive has to be a known type of the serializer for the
        /// reply to serialize.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederListShortNameNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortNameNi(int nOid);
        
        /// <summary>
        /// This is the same ArrayList result as the Ni form but without the format attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederListShortName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortName(int nOid);
        
        /// <summary>
        /// The default feeder short name is a string both ways, so get_ can return null and set_
        /// can send null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultFeederShortName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_DefaultFeederShortName(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederShortName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederShortName(int nOid, string value);
    }
}
