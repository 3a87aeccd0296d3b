/*
 * Declares the session-based WCF contract that clients use to read, create and change a printer
 * board element held by the service. Every per-object operation names its target by three ids:
 * object id, parent id and server id. A client must therefore hold all three values for any
 * element it works on. Most operations come twice, as an obsolete form with int ids and a current
 * _Long form with long ids. Create and CreateWithInitialData come only once. Every operation
 * declares SiplaceProInterfaceFault as its typed fault.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse a binding that cannot carry a session when the service
    /// or channel opens. The Namespace string is part of the wire contract, so changing it breaks
    /// clients built against it.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBoardElement")]
    public interface IPrinterBoardElement : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        #region Interface Members

        #region Reload
        /// <summary>
        /// The explicit Name values fix each operation's wire name, so renaming the C# method
        /// leaves clients working, while changing a Name does not. The int ids cap at int.MaxValue
        /// (2,147,483,647), and an element with a larger id can only be reached through
        /// Reload_Long.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterBoardElement Reload(int nOid, int nParentId, int nServerId);
        #endregion

        #region Reload_Long
        /// <summary>
        /// Current form of Reload: it takes the same three ids as long and returns the element as a
        /// PrinterBoardElement data contract.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardElement Reload_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region AssociationChanged
        /// <summary>
        /// This operation is marked Obsolete with no message, so callers get a warning without the
        /// hint to the long overload. It passes the association as an AssociationId value rather
        /// than a number.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        #endregion

        #region AssociationChanged_Int
        /// <summary>
        /// Sends the same notice as AssociationChanged, but with the association as a plain int
        /// instead of an AssociationId.
        /// </summary>
        [OperationContract(Name="AssociationChanged_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        #endregion

        #region AssociationChanged_Int_Long
        /// <summary>
        /// Long-id form that stands beside both obsolete AssociationChanged operations. Only the
        /// object ids were widened; the association id stays int.
        /// </summary>
        [OperationContract(Name="AssociationChanged_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        #endregion

        #region Create
        /// <summary>
        /// Takes no ids and no data. CreateWithInitialData is the variant that receives a filled
        /// PrinterBoardElement to start from.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardElement Create();
        #endregion

        #region CreateWithInitialData
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardElement CreateWithInitialData(PrinterBoardElement dcInitializeData);
        #endregion

        #region PrinterBoard
        #region get_PrinterBoardNi

        /// <summary>
        /// The PrinterBoard group has two getters returning the PrinterBoard contract, one with the
        /// Ni suffix and one without, whose signatures differ only in name. It also has a getter of
        /// the Ref value and two setters taking a nullable id, each in an int and a _Long form.
        /// </summary>
        [OperationContract(Name="get_PrinterBoardNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterBoard get_PrinterBoardNi(int nOid, int nParentId, int nServerId);

        #endregion

        #region get_PrinterBoard

        [OperationContract(Name="get_PrinterBoard")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterBoard get_PrinterBoard(int nOid, int nParentId, int nServerId);

        #endregion

        #region set_PrinterBoard

        /// <summary>
        /// The setter takes Nullable&lt;int&gt;, so null is a valid argument on the wire.
        /// set_PrinterBoardRef has the same shape but names its argument nCouplerOid.
        /// </summary>
        [OperationContract(Name="set_PrinterBoard")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterBoard(int nOid, int nParentId, int nServerId, Nullable<int> value);

        #endregion

        #region set_PrinterBoardRef

        [OperationContract(Name="set_PrinterBoardRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterBoardRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

        #endregion

        #region get_PrinterBoardRef

        /// <summary>
        /// Returns a non-nullable int, unlike the nullable values the setters accept. Its _Long
        /// counterpart returns long.
        /// </summary>
        [OperationContract(Name="get_PrinterBoardRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int  get_PrinterBoardRef(int nOid, int nParentId, int nServerId);

        #endregion
        #region get_PrinterBoardNi_Long

        [OperationContract(Name="get_PrinterBoardNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoardNi_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region get_PrinterBoard_Long

        [OperationContract(Name="get_PrinterBoard_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoard_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region set_PrinterBoard_Long

        /// <summary>
        /// Nullable&lt;long&gt; replaces Nullable&lt;int&gt; here, so ids above 2,147,483,647 can
        /// be assigned.
        /// </summary>
        [OperationContract(Name="set_PrinterBoard_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoard_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        #endregion

        #region set_PrinterBoardRef_Long

        [OperationContract(Name="set_PrinterBoardRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoardRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

        #endregion

        #region get_PrinterBoardRef_Long

        [OperationContract(Name="get_PrinterBoardRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_PrinterBoardRef_Long(long nOid, long nParentId, long nServerId);

        #endregion
        #endregion

        #region BoardSide
        #region set_BoardSide_Int

        /// <summary>
        /// BoardSide is sent as an int even in the _Long form, because only the object ids widen.
        /// The group offers no getter in this contract.
        /// </summary>
        [OperationContract(Name="set_BoardSide_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardSide_Int(int nOid, int nParentId, int nServerId, int value);

        #endregion

        #region set_BoardSide_Int_Long

        [OperationContract(Name="set_BoardSide_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardSide_Int_Long(long nOid, long nParentId, long nServerId, int value);

        #endregion
        #endregion

        #region SetOrientationManually
        #region set_SetOrientationManually

        /// <summary>
        /// Setter only; the flag is a bool in both the int-id and long-id forms.
        /// </summary>
        [OperationContract(Name="set_SetOrientationManually")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetOrientationManually(int nOid, int nParentId, int nServerId, bool value);

        #endregion

        #region set_SetOrientationManually_Long

        [OperationContract(Name="set_SetOrientationManually_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SetOrientationManually_Long(long nOid, long nParentId, long nServerId, bool value);

        #endregion
        #endregion

        #region CustomBoardOrientation
        #region set_CustomBoardOrientation_Int

        /// <summary>
        /// As with BoardSide, the value stays an int, and only the object ids change between the
        /// two forms.
        /// </summary>
        [OperationContract(Name="set_CustomBoardOrientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomBoardOrientation_Int(int nOid, int nParentId, int nServerId, int value);

        #endregion

        #region set_CustomBoardOrientation_Int_Long

        [OperationContract(Name="set_CustomBoardOrientation_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomBoardOrientation_Int_Long(long nOid, long nParentId, long nServerId, int value);

        #endregion
        #endregion

        #endregion
    }
}
