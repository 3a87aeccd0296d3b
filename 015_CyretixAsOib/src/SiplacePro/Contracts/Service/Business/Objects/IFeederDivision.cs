/*
 * Declares a session-bound WCF service contract that returns Table data objects for an object
 * named by an object id, a parent id and a server id. It has two getters, get_Table and
 * get_TableNi, and each comes in an obsolete Int32 form and a current Int64 form.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.KeyMapping;
    using Cyretix.As.Foundation.Contracts.Service.KeyMapping;
    using Cyretix.As.Oib.SiplacePro.Contracts.Utilities.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Diagnostics;

        /// <summary>
        /// This interface neither inherits IChannelPing nor declares any FaultContract, unlike the
        /// other contracts shown. Its operations therefore publish no typed
        /// SiplaceProInterfaceFault for clients to catch.
        /// </summary>
        [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFeederDivision", SessionMode = SessionMode.Required)]
        public interface IFeederDivision
        {

            



            /// <summary>
            /// This returns a Table for the Int32 id triple.
            /// </summary>
            [OperationContract(Name = "get_Table")]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table(Int32 nOid, Int32 nParentId, Int32 nServerId);

            /// <summary>
            /// This is the Int64-id form of get_Table.
            /// </summary>
            [OperationContract(Name = "get_Table_Long")]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

            /// <summary>
            /// This is a separate operation from get_Table that also returns a Table.
            /// </summary>
            [OperationContract(Name = "get_TableNi")]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

            /// <summary>
            /// This is the Int64-id form of get_TableNi.
            /// </summary>
            [OperationContract(Name = "get_TableNi_Long")]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
            


        }
}
