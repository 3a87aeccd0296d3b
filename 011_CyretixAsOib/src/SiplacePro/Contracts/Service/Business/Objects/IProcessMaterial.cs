/*
 * Declares the session-bound WCF service contract through which clients load, create and edit
 * process material objects held by the service. Objects are loaded by path name or by integer
 * identifier, or created inside a folder given by its identifier. The property and collection
 * operations that follow take that integer as nOid, because no operation is bound to a client-side
 * instance. All calls made through one proxy share one channel session, since the contract
 * requires a session. Every operation declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using System;
  using System.CodeDom.Compiler;
  using System.ServiceModel;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
  using SystemDrawing = global::System.Drawing;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
  using Cyretix.As.Oib.SiplacePro.Contracts.Faults;


  /// <summary>
  /// SessionMode.Required means the service host rejects any endpoint whose binding cannot carry a
  /// session, so this contract needs a sessionful binding. Client and service must use the same
  /// contract namespace for messages to be dispatched.
  /// </summary>
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Obje" +
    "cts/IProcessMaterial", SessionMode=System.ServiceModel.SessionMode.Required)]
  public interface IProcessMaterial
  {
    /// <summary>
    /// Load is overloaded in C#, but WCF allows no two operations with the same wire name. This
    /// overload is therefore published as Load and the identifier overload below as LoadFromId. A
    /// SiplaceProInterfaceFault raised by the service reaches the client as FaultException of that
    /// type.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Load")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial Load(string strPathName);
    
    /// <summary>
    /// Takes the same input and returns the same type as Load(string). The only difference in this
    /// contract is ReferencePreservingDataContractFormatAttribute, so the two operations differ
    /// only by the effect of that attribute.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial LoadNi(string strPathName);
    
    /// <summary>
    /// Published as LoadFromId so that it stays apart from Load(string) on the wire. It looks the
    /// object up by an integer instead of a path.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial Load(int nOid);
    
    /// <summary>
    /// Integer counterpart of LoadNi, published as LoadFromIdNi and carrying the same
    /// ReferencePreservingDataContractFormatAttribute.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial LoadNi(int nOid);
    
    /// <summary>
    /// Creates a process material inside the folder given by nFolderId and returns it. The WithName
    /// and WithNameUserText variants below take the same folder identifier plus the extra strings,
    /// and each needs its own wire name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial CreateFromFolder(int nFolderId);
    
    [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
    
    [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial CreateFromFolderWithName(int nFolderId, string strName);
    
    /// <summary>
    /// These three mirror the CreateFromFolder family but return an architecture Identity instead
    /// of a full ProcessMaterial. Identity is the type Delete below accepts.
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
    /// Published as DeleteFromIdentity. ObsoleteAttribute makes the compiler warn any code that
    /// calls it through this interface.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute()]
    void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
    
    /// <summary>
    /// Sets the color of the object given by nOid. The value is a System.Drawing.Color, reached
    /// through the SystemDrawing alias.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Color(int nOid, SystemDrawing.Color value);
    
    /// <summary>
    /// This pair exposes the subclass as a plain int. The obsolete get_SubClass/set_SubClass pair
    /// below uses the ProcessMaterialSubclass type instead, and both pairs take the object's nOid
    /// first.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_SubClass_Int")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_SubClass_Int(int nOid);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_SubClass_Int")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SubClass_Int(int nOid, int value);
    
    /// <summary>
    /// Marked obsolete, so callers get a compiler warning. It returns ProcessMaterialSubclass
    /// rather than the int that get_SubClass_Int returns.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_SubClass")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ProcessMaterialSubclass get_SubClass(int nOid);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_SubClass")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute()]
    void set_SubClass(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ProcessMaterialSubclass value);
    
    /// <summary>
    /// Differs from get_DipFluxParameters only by ReferencePreservingDataContractFormatAttribute.
    /// Both return DipFluxMaterialParameters.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_DipFluxParametersNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters get_DipFluxParametersNi(int nOid);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_DipFluxParameters")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters get_DipFluxParameters(int nOid);
    
    /// <summary>
    /// Takes a nullable int, not the DipFluxMaterialParameters object the getters return.
    /// set_DipFluxParametersRef has the same shape, with the parameter named nCouplerOid.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_DipFluxParameters")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_DipFluxParameters(int nOid, System.Nullable<int> value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_DipFluxParametersRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_DipFluxParametersRef(int nOid, System.Nullable<int> nCouplerOid);
    
    /// <summary>
    /// Follows the same pattern as the dip flux operations above: an Ni getter with
    /// ReferencePreservingDataContractFormatAttribute, a plain getter, and two setters that take a
    /// nullable int.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_GlueParametersNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters get_GlueParametersNi(int nOid);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_GlueParameters")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters get_GlueParameters(int nOid);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_GlueParameters")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_GlueParameters(int nOid, System.Nullable<int> value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_GlueParametersRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_GlueParametersRef(int nOid, System.Nullable<int> nCouplerOid);
    
    /// <summary>
    /// Comments are keyed by an int. CommentsAdd stores value1 under key1, CommentsRemove takes
    /// only the key, and CommentsClear takes only nOid.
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
    /// Takes the same arguments as CommentsAdd but returns an int, and is published under its own
    /// wire name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int CommentsAdd2(int nOid, int key1, string value1);
    
    /// <summary>
    /// ExternalLinksAdd passes a nullable int. ExternalLinksRemove addresses an entry by nIndex,
    /// while Swap and Move each take two integer positions.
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
    
    /// <summary>
    /// Swap takes nKey1 and nKey2, while Move takes nKeyFrom and nKeyTo, so argument order matters
    /// for Move.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
    
    [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
  }
}
