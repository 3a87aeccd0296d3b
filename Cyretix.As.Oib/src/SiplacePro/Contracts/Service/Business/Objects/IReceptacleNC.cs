/*
 * Declares a sessionful WCF contract whose only operations read an X and Y offset for the object
 * named by nOid, nParentId and nServerId. The int form is Obsolete in favor of GetOffset_Long, and
 * both forms may fail with a SiplaceProInterfaceFault.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IReceptacleNC")]
    public interface IReceptacleNC : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Returns void, so the two out parameters carried in the reply are the whole result.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    out double pdX, 
                    out double pdY);
        /// <summary>
        /// Takes identifiers above int.MaxValue; pdX and pdY stay double.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffset_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    out double pdX, 
                    out double pdY);
    }
}
