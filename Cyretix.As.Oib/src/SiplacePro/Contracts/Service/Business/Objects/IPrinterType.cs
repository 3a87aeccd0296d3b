namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// Provides access to PrinterType via Proxy.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterType", SessionMode = SessionMode.Required)]
    public interface IPrinterType : IChannelPing
    {
        /// <summary>
        /// Loads an object from a file with the physical file name (full path) given in the argument strPathname.
        /// Loading an object in this mode gives the client a reference as a result.
        /// /// </summary>
        /// <param name="strPathName">The path name of the filed to be loaded.</param>
        /// <returns>the object</returns>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType Load(string strPathName);

        /// <summary>
        /// Loads an object from a file with the physical file name (full path) given in the argument strPathname.
        /// Loading an object in this mode gives the client copy the object provided by the server.
        /// /// </summary>
        /// <param name="strPathName">The path name of the filed to be loaded.</param>
        /// <returns>the object</returns>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType LoadNi(string strPathName);

        /// <summary>
        /// Loads or returns a reference of the object with the Oid from the server. 
        /// You will get an app server reference.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The PrinterType</returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterType Load(int nOid);

        /// <summary>
        /// Loads or returns a reference of the object with the Oid from the server. 
        /// You will get an app server reference.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The PrinterType</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType Load_Long(long nOid); 
        
        /// <summary>
        /// Loads or returns a copy of the object with the Oid from the server. 
        /// You will get a local copy. This means you will load the full object over wires.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The PrinterType</returns>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterType LoadNi(int nOid);

        /// <summary>
        /// Loads or returns a copy of the object with the Oid from the server. 
        /// You will get a local copy. This means you will load the full object over wires.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The PrinterType</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType LoadNi_Long(long nOid);

        /// <summary>
        /// This method retrieves the requested objects in only one database access and servier roundtrip.
        /// </summary>
        /// <param name="idsOfObjects">List of IDs of objects to be loaded</param>
        /// <returns>Dictionary of objects; Key: requested ID; value: Object</returns>
        /// <remarks>
        /// This method is available from version 6.1
        /// </remarks>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, PrinterType> LoadMultiple(List<long> idsOfObjects);
    }
}
