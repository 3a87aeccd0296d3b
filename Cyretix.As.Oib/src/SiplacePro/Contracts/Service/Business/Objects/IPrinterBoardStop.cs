/*
 * Declares the session-based WCF contract for a printer board stop. Like the other printer
 * contracts, it pairs obsolete int-id Reload and AssociationChanged operations with long-id
 * replacements and offers Create and CreateWithInitialData. Its only property operations are three
 * long-id setters taking double values, for RunOnPeriod, X and Y. Every operation declares
 * SiplaceProInterfaceFault as its typed fault.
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
    /// Session is required, so proxies need a binding that supports sessions. The Namespace fixes
    /// the contract's wire identity, so changing it breaks existing clients.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBoardStop")]
    public interface IPrinterBoardStop : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        #region Interface Members

        #region Reload
        /// <summary>
        /// The int ids are limited to 2,147,483,647; Reload_Long is the current form.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterBoardStop Reload(int nOid, int nParentId, int nServerId);
        #endregion

        #region Reload_Long
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardStop Reload_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region AssociationChanged
        /// <summary>
        /// Obsolete with no message. It takes the association as an AssociationId, whereas the _Int
        /// forms take a plain int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        #endregion

        #region AssociationChanged_Int
        [OperationContract(Name="AssociationChanged_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        #endregion

        #region AssociationChanged_Int_Long
        [OperationContract(Name="AssociationChanged_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        #endregion

        #region Create
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardStop Create();
        #endregion

        #region CreateWithInitialData
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardStop CreateWithInitialData(PrinterBoardStop dcInitializeData);
        #endregion

        #region RunOnPeriod
        #region set_RunOnPeriod_Long

        /// <summary>
        /// Setter only, with no matching getter in this contract; the value travels as a double.
        /// </summary>
        [OperationContract(Name="set_RunOnPeriod_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RunOnPeriod_Long(long nOid, long nParentId, long nServerId, double value);

        #endregion
        #endregion

        #region X
        #region set_X_Long

        /// <summary>
        /// X and Y are set separately, each as a double through its own operation and with its own
        /// wire name.
        /// </summary>
        [OperationContract(Name="set_X_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_X_Long(long nOid, long nParentId, long nServerId, double value);

        #endregion
        #endregion

        #region Y
        #region set_Y_Long

        [OperationContract(Name="set_Y_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Y_Long(long nOid, long nParentId, long nServerId, double value);

        #endregion
        #endregion

        #endregion
    }
}
