/*
 * Declares the WCF service contract through which a client reloads, creates and edits BodyPolygon
 * objects on a remote service. Through it a client can set and read a center, find extrema, set
 * angle, colour, reflectivity and height, read length and width, and add, remove, clear, swap and
 * move points. Operations on an existing object name it by object id, parent id and server id,
 * each in a current long-id form and one or more obsolete int-id forms under separate wire names.
 * In the long-id forms point values widen to long, while indexes and keys stay int. Every
 * operation declares SiplaceProInterfaceFault.
 */
#pragma warning disable 1591

using System;
using System.ServiceModel;
using System.Drawing;
 
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// A session is required, so all calls through one channel share one session, and opening a
    /// channel with a binding that lacks session support fails.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBodyPolygon")]
    public interface IBodyPolygon : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Returns a BodyPolygon data object as a serialized copy; changing it locally does not
        /// change the service's object, which the operations below alter.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon Reload_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// This operation and the ones down to FindExtrema2_Long set no Name, so WCF takes each
        /// method name as its wire name; renaming one changes the contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon Create();
        /// <summary>
        /// The initial data reaches the service as a serialized copy, and the returned object shows
        /// the result.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon dcInitializeData);
        /// <summary>
        /// Takes only the three ids and no coordinates, so the service decides the center it sets;
        /// read it back with GetCenter_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetCenter(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetCenter_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Reads the center back as a PolygonPoint data object, a copy that does not follow later
        /// changes on the service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint GetCenter(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint GetCenter_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The four bounds are ref parameters: WCF sends their values with the request and writes
        /// the service's values back into the caller's variables from the reply. Each one must
        /// therefore be assigned before the call, as C# requires of ref arguments. For example,
        /// four variables set to 0 come back holding whatever bounds the service returns.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FindExtrema(int nOid, int nParentId, int nServerId, ref double dXLo, ref double dXHi, ref double dYLo, ref double dYHi);
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FindExtrema_Long(long nOid, long nParentId, long nServerId, ref double dXLo, ref double dXHi, ref double dYLo, ref double dYHi);
        /// <summary>
        /// Adds a nullable point key, a value and a flag to the four ref bounds of FindExtrema. The
        /// key is int? here and long? in the long form, so callers switching forms must widen it
        /// too.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FindExtrema2(int nOid, int nParentId, int nServerId, ref double dXLo, ref double dXHi, ref double dYLo, ref double dYHi, System.Nullable<int> newPoint, double newValue, bool bNewXVal);
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FindExtrema2_Long(long nOid, long nParentId, long nServerId, ref double dXLo, ref double dXHi, ref double dYLo, ref double dYHi, System.Nullable<long> newPoint, double newValue, bool bNewXVal);
        /// <summary>
        /// Setters return void but are not one-way, so each call waits for the reply and surfaces
        /// any SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_Angle_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Colour travels as a System.Drawing.Color struct, which is why System.Drawing is
        /// imported.
        /// </summary>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        [OperationContract(Name = "set_Reflectivity")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Reflectivity(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "set_Reflectivity_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Reflectivity_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// Height is the only dimension with a setter here; length and width can only be read
        /// through this contract.
        /// </summary>
        [OperationContract(Name = "set_Height")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Height(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_Height_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Height_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Length has only a getter, and each call fetches the double from the service in its own
        /// round trip.
        /// </summary>
        [OperationContract(Name = "get_Length")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Length(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_Length_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Length_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Width follows the same pattern as length: a getter only, returning a double per call.
        /// </summary>
        [OperationContract(Name = "get_Width")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Width(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_Width_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Width_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Takes a nullable value, so null may be sent; what the service adds for a null is not
        /// fixed by this contract.
        /// </summary>
        [OperationContract(Name = "PolygonPointsAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// The value widens to long? here, while Remove, Swap and Move keep int arguments even in
        /// their long-id forms.
        /// </summary>
        [OperationContract(Name = "PolygonPointsAdd_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        /// <summary>
        /// Removes by the int position nIndex. The contract fixes no range, so an out-of-range
        /// index is handled, if at all, by the service and would come back as a fault.
        /// </summary>
        [OperationContract(Name = "PolygonPointsRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        [OperationContract(Name = "PolygonPointsRemove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        /// <summary>
        /// Takes only the ids, so it acts on the object's points as a whole.
        /// </summary>
        [OperationContract(Name = "PolygonPointsClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "PolygonPointsClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsClear_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Takes two int keys, which stay int in the long-id form; the contract does not rule out
        /// passing the same key twice.
        /// </summary>
        [OperationContract(Name = "PolygonPointsSwap")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        [OperationContract(Name = "PolygonPointsSwap_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        /// <summary>
        /// Takes a source and a target key, both int in either form.
        /// </summary>
        [OperationContract(Name = "PolygonPointsMove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        [OperationContract(Name = "PolygonPointsMove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// One call replaces Create plus four setters, so five round trips become one. Length and
        /// width are not arguments, in line with their lack of setters, and each nullable argument
        /// may be left null.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon CreateInitialized(System.Nullable<double> dAngle, System.Nullable<System.Drawing.Color> objColor, System.Nullable<int> nReflectivity, System.Nullable<double> dHeight);
        #pragma warning restore 1591
    }
}
#pragma warning restore 1591
