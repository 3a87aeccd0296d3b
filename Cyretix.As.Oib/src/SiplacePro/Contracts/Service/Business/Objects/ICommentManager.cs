/*
 * Declares a WCF service contract through which clients load a CommentManager object by its OID
 * and add, remove or clear its comment types. Each operation comes in a pair: an obsolete form and
 * a _Long form, each published under its own explicit operation name. Every operation declares
 * SiplaceProInterfaceFault as its typed fault. SessionMode.Required means the contract only works
 * over a session-capable binding, and the interface also extends IChannelPing.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICommentManager", SessionMode = SessionMode.Required)]
    public interface ICommentManager : IChannelPing
    {
        /// <summary>
        /// The explicit Name fixes the name clients bind to, independent of the C# method name, so
        /// renaming a method here does not break existing callers, but changing a Name does.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CommentManager Load(int nOid);

        /// <summary>
        /// Same operation as Load with the OID widened from int to long.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CommentManager Load_Long(long nOid);

        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CommentManager LoadNi(int nOid);

        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CommentManager LoadNi_Long(long nOid);

        [OperationContract(Name = "CommentTypesAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentTypesAdd2(int key1, int key2, string value1);

        /// <summary>
        /// This form keeps the same int keys as the obsolete one; only the returned value widens
        /// from int to long.
        /// </summary>
        [OperationContract(Name = "CommentTypesAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentTypesAdd2_Long(int key1, int key2, string value1);

        [OperationContract(Name = "CommentTypesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentTypesAdd(int key1, int key2, string value1);

        [OperationContract(Name = "CommentTypesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentTypesAdd_Long(int key1, int key2, string value1);

        [OperationContract(Name = "CommentTypesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentTypesRemove(int key1, int key2);

        [OperationContract(Name = "CommentTypesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentTypesRemove_Long(int key1, int key2);

        /// <summary>
        /// Neither clear operation takes arguments, so this pair differs only in its operation
        /// name.
        /// </summary>
        [OperationContract(Name = "CommentTypesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentTypesClear();

        [OperationContract(Name = "CommentTypesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentTypesClear_Long();
    }
}
