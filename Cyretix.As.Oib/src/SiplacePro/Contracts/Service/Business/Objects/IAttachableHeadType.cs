/*
 * Declares the sessionful WCF contract for loading attachable head type objects; it declares no
 * operations that create or change them. A type can be fetched by path name or by object id, each
 * in a plain and an Ni form. LoadMultiple fetches several in one call. As in the other contracts,
 * the int-id forms are obsolete in favour of _Long twins, and every operation declared here can
 * return the same typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System.ServiceModel;
    
    
    /// <summary>
    /// The namespace is joined into one constant and is part of each operation's action. The
    /// required session binds the calls from one proxy to one channel.
    /// </summary>
    [ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAttach" +
        "ableHeadType", SessionMode=SessionMode.Required)]
    public interface IAttachableHeadType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Load(string) keeps the wire name Load, so the C# overload Load(int) below needs a
        /// different Name.
        /// </summary>
        [OperationContractAttribute(Name="Load")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType Load(string strPathName);
        
        [OperationContractAttribute(Name="LoadNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType LoadNi(string strPathName);
        
        /// <summary>
        /// C# may overload Load by parameter type, but WCF needs a unique operation name within a
        /// contract, so this overload is published as LoadFromId.
        /// </summary>
        [OperationContractAttribute(Name="LoadFromId")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType Load(int nOid);
        
        [OperationContractAttribute(Name="LoadFromId_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType Load_Long(long nOid);
        
        /// <summary>
        /// Follows the same naming rule: LoadNi(int) is published as LoadFromIdNi, separate from
        /// LoadNi(string).
        /// </summary>
        [OperationContractAttribute(Name="LoadFromIdNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType LoadNi(int nOid);
        
        [OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType LoadNi_Long(long nOid);
        
        /// <summary>
        /// Fetches several objects in one round trip. The result is a Dictionary keyed by long, the
        /// same type as the entries of idsOfObjects, and no int form is declared.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
    }
}
