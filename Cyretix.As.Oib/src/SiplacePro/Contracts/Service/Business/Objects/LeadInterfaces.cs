/*
 * Declares WCF service contracts for four lead shapes (corner, gullwing, J-bend and pin
 * rectangle), each handing back or updating a matching data contract from the
 * Data.Business.Objects namespace. A client creates an object through Create,
 * CreateWithInitialData or, where offered, CreateInitialized, then names it in later calls by the
 * triple of object id, parent id and server id that every Reload, AssociationChanged and setter
 * takes. Setters return void, so the only operations here that return an object are the create and
 * reload calls. Most per-object operations come in an obsolete int-id form and a long-id form
 * under a distinct operation name, and every operation declares SiplaceProInterfaceFault as its
 * typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
/// <summary>
/// SessionMode.Required makes WCF reject this contract on a binding without session support, so
/// calls made through one channel share a session. The Namespace string is part of the message
/// names and actions on the wire; changing it breaks clients built against the current value.
/// </summary>
[System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadCorner"
    )]
public interface ILeadCorner : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
{
    /// <summary>
    /// Builds a new corner lead with its color preset; the argument is nullable, so a caller may
    /// pass null instead of a color. The explicit Name fixes the wire operation name apart from the
    /// C# method name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner CreateInitialized(System.Nullable<System.Drawing.Color> objColor);
    
    /// <summary>
    /// The Obsolete attribute only raises a compiler warning for callers; the operation stays in
    /// the contract, and removing it would drop the matching action for any client still calling
    /// the int form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner Reload(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// WCF does not allow two operations with the same name in one contract, so the long-id reload
    /// needs its own Name rather than being a C# overload of Reload.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner Reload_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Of the three AssociationChanged forms, this is the only one taking aid as the AssociationId
    /// type; its Obsolete attribute has no message, so callers get a bare warning.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    /// <summary>
    /// No Name is given, so the wire operation name is taken from the method name itself; renaming
    /// the method changes the contract clients see.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    
    /// <summary>
    /// Only the three ids widen to long here; aid stays an int, as in AssociationChanged_Int. This
    /// is the one association form not marked obsolete.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
    
    /// <summary>
    /// Takes no arguments; the returned data contract is the caller's only copy of the new corner
    /// lead.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner Create();
    
    /// <summary>
    /// Seeds the new object from a whole LeadCorner data contract instead of single nullable
    /// values, which suits a caller already holding a populated instance, for example one returned
    /// by Reload_Long.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner dcInitializeData);
    
    /// <summary>
    /// The wire name mirrors a property setter, but this is an ordinary operation taking the id
    /// triple plus the new color; since it returns nothing, a caller sees the change only through a
    /// later reload.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
    
    /// <summary>
    /// Uses the same id triple as Reload_Long, so ids obtained for one call fit the other.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
}

/// <summary>
/// Same layout as ILeadCorner, plus setters for reflectivity, size tolerances, length, width,
/// contact positions and notch width, each in an int-id and a long-id form. The session and
/// namespace settings carry the same rules: a session-capable binding is needed and the namespace
/// string is part of the wire contract.
/// </summary>
[System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadGullwing"
    )]
public interface ILeadGullwing : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
{
    /// <summary>
    /// Every argument is nullable, and seven of the nine are double, so order is all that tells
    /// them apart: length comes before width and ContactY before ContactX. Swapping two doubles
    /// compiles cleanly but sets the wrong fields, and ILeadJBend.CreateInitialized orders width
    /// before length, which matters when copying a call between the two.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing CreateInitialized(System.Nullable<int> nReflectivity, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<double> dLength, System.Nullable<double> dWidth, System.Nullable<double> dContactY, System.Nullable<double> dContactX, System.Nullable<System.Drawing.Color> objColor, System.Nullable<double> dNotchWidth);
    
    /// <summary>
    /// Only an int-id form exists; there is no set_Angle_Long in this contract, and its Obsolete
    /// message differs from the id-widening ones, so new code has no long-id way to set the angle
    /// here.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
    void set_Angle(int nOid, int nParentId, int nServerId, double value);
    
    /// <summary>
    /// Obsolete in favor of Reload_Long but kept so its wire action still resolves for int-id
    /// callers.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing Reload(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Returns the current gullwing lead for the id triple; because every setter below is void,
    /// this is how a caller reads back their effect.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing Reload_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// Takes the association as AssociationId and, like its corner counterpart, carries an Obsolete
    /// attribute without a message.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

    /// <summary>
    /// No Name, so the wire operation name equals the method name; keep the method name stable.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    
    /// <summary>
    /// Long ids with an int aid; the only association form here not marked obsolete.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// Creates a gullwing lead without initial values; fields can be set afterwards through the
    /// long-id setters.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing Create();
    
    /// <summary>
    /// Alternative to the nine-argument CreateInitialized when the caller already has a full
    /// LeadGullwing instance.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing dcInitializeData);
    
    /// <summary>
    /// Reflectivity is the one int-valued setter in this contract; every other gullwing setter
    /// besides set_Color takes a double.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Reflectivity")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_Reflectivity(int nOid, int nParentId, int nServerId, int value);
    
    /// <summary>
    /// Only the ids widen to long; the reflectivity value stays an int.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Reflectivity_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Reflectivity_Long(long nOid, long nParentId, long nServerId, int value);
    
    /// <summary>
    /// Each tolerance setter changes one axis per call, so setting both X and Y tolerance takes two
    /// round trips.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Y-axis counterpart of set_SizeTolX with the same int-id, obsolete form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Length and width have separate setters, so changing both is two calls; there is no combined
    /// size operation in this contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_Length(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_Length_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Obsolete int-id width setter; set_Width_Long is the non-obsolete form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Width")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_Width(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_Width_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Width_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// ContactY is declared before ContactX here, matching their order in CreateInitialized.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_ContactY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_ContactY(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_ContactY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_ContactY_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// X contact setter; like every setter here it takes the full id triple before the value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_ContactX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_ContactX(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_ContactX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_ContactX_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Same shape as ILeadCorner.set_Color, but bound to the gullwing contract's own namespace, so
    /// the two are separate operations on the wire.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
    
    /// <summary>
    /// NotchWidth appears only in this contract among the four, both here and as the last
    /// CreateInitialized argument.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_NotchWidth")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_NotchWidth(int nOid, int nParentId, int nServerId, double value);
    
    /// <summary>
    /// Last operation of the gullwing contract; the long-id form of the notch width setter.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_NotchWidth_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_NotchWidth_Long(long nOid, long nParentId, long nServerId, double value);
}

/// <summary>
/// J-bend contract with the same create, reload, association and setter layout, but without contact
/// or notch setters; like ILeadGullwing it keeps an int-only set_Angle.
/// </summary>
[System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadJBend"
    )]
public interface ILeadJBend : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
{
    /// <summary>
    /// Six nullable arguments with color first and width before length, the reverse of
    /// ILeadGullwing where length precedes width; the two doubles for size are easy to swap
    /// unnoticed.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend CreateInitialized(System.Nullable<System.Drawing.Color> objColor, System.Nullable<int> nReflectivity, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<double> dWidth, System.Nullable<double> dLength);
    
    /// <summary>
    /// As in ILeadGullwing, only an int-id form exists and its Obsolete message differs from the
    /// id-widening ones.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
    void set_Angle(int nOid, int nParentId, int nServerId, double value);
    
    /// <summary>
    /// Int-id reload, obsolete; Reload_Long returns the same LeadJBend type.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend Reload(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Returns the current J-bend lead for the id triple; used to read back results of the void
    /// setters.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend Reload_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Takes the AssociationId form; marked obsolete without a message.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    /// <summary>
    /// Method name doubles as the wire operation name because no Name is given.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    
    /// <summary>
    /// Long ids with an int aid; the non-obsolete association form for J-bend leads.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
    
    /// <summary>
    /// Creates a J-bend lead without initial values.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend Create();
    
    /// <summary>
    /// Seeds the new J-bend lead from a whole data contract instead of the six nullable
    /// CreateInitialized arguments.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend dcInitializeData);
    
    /// <summary>
    /// Color setter with int ids; obsolete.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
    
    /// <summary>
    /// Long-id color setter under its own operation name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
    
    /// <summary>
    /// Reflectivity takes an int value, unlike the double-valued size setters below.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Reflectivity")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_Reflectivity(int nOid, int nParentId, int nServerId, int value);
    
    /// <summary>
    /// The value stays int; only the ids are long.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Reflectivity_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Reflectivity_Long(long nOid, long nParentId, long nServerId, int value);
    
    /// <summary>
    /// X tolerance; the Y tolerance needs a separate call.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Y-axis counterpart of set_SizeTolX.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Width is declared before length in this contract, matching the CreateInitialized order.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Width")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_Width(int nOid, int nParentId, int nServerId, double value);
    
    /// <summary>
    /// Long-id width setter.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Width_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Width_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Obsolete int-id length setter.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_Length(int nOid, int nParentId, int nServerId, double value);
    
    /// <summary>
    /// Last J-bend operation; the long-id length setter.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Length_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
}

/// <summary>
/// Pin-rectangle contract; it offers no CreateInitialized and no set_Angle, so a new object starts
/// from Create or CreateWithInitialData. Its setters cover a bright-feature flag, X and Y size, X
/// and Y size tolerance and color.
/// </summary>
[System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadPinRectangle"
    )]
public interface ILeadPinRectangle : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
{    
    /// <summary>
    /// Obsolete int-id reload of a pin-rectangle lead.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle Reload(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Returns the current pin-rectangle lead for the id triple; the way to read back the void
    /// setters below.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle Reload_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// AssociationId form, obsolete without a message like its counterparts in the other contracts.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    /// <summary>
    /// No Name, so the method name is the wire operation name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    
    /// <summary>
    /// Long ids with an int aid; the non-obsolete association form here.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// With no CreateInitialized in this contract, this or CreateWithInitialData is the only way to
    /// make a pin-rectangle lead.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle Create();
    
    /// <summary>
    /// Lets a caller supply every field at creation in one round trip instead of Create followed by
    /// several setters.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle dcInitializeData);
    
    /// <summary>
    /// The one bool-valued setter in the file; obsolete int-id form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_FeatureIsBright")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);
    
    /// <summary>
    /// Long-id form of the bright-feature flag setter.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_FeatureIsBright_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_FeatureIsBright_Long(long nOid, long nParentId, long nServerId, bool value);
    
    /// <summary>
    /// Unlike the other lead contracts, this one sets size per axis as SizeX and SizeY rather than
    /// length and width.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_SizeX(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SizeX_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Y size setter; pairs with set_SizeX, each a separate call.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_SizeY(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SizeY_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Tolerance for the X size; a separate operation from set_SizeX itself.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Y size tolerance, obsolete int-id form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Obsolete int-id color setter for pin-rectangle leads.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
    void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
    
    /// <summary>
    /// Last operation in the file; the long-id color setter for pin-rectangle leads.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
}
}
