namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.ServiceModel;

    /// <summary>
    /// Time stamp manager
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/ITimeStampManager")]
    public interface ITimeStampManager
    {
        #region methods
        /// <summary>
        /// Loads from id
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <returns>Time stamp manager</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TimeStampManager Load(int nOid);
        /// <summary>
        /// Loads from id non interlinked
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <returns>Time stamp manager</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        TimeStampManager LoadNi(int nOid);
        /// <summary>
        /// Starts the tracking
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StartTracking(int? identity);
        /// <summary>
        /// Stops the tracking
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StopTracking(int? identity);
        /// <summary>
        /// Gets the tracked time stamps
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="dTimeStampBegin">d time stamp begin</param>
        /// <returns>double</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetTrackedTimeStamps(int? identity, out double dTimeStampBegin);
        /// <summary>
        /// Gets the object with time stamp
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="nServerOid">n server OID</param>
        /// <returns>double</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetObjectWithTimeStamp(int? identity, out int nServerOid);
        /// <summary>
        /// Gets the time stamps
        /// </summary>
        /// <param name="identityOrObjectIds">Identity or object ids</param>
        /// <returns>Dictionary of int and double</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<int, double> GetTimeStamps(int[] identityOrObjectIds);
        /// <summary>
        /// Gets the object with specified time stamps
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="nObjectTypes">Object type</param>
        /// <param name="bPropagateRecursively">Propagate recursively</param>
        /// <param name="serverObjectId">Server object id</param>
        /// <returns>Dictionary of int and double</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Dictionary<int, double> GetObjectWithSpecifiedTimeStamps(int? identity, ObjectType[] nObjectTypes, bool bPropagateRecursively, out int serverObjectId);
        /// <summary>
        /// Gets the object with specified time stamps2
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="nObjectTypes">Object type</param>
        /// <param name="bPropagateRecursively">Propagate recursively</param>
        /// <param name="bUseOID">Use OID</param>
        /// <param name="serverObjectId">Server object id</param>
        /// <returns>Dictionary of int and double</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Dictionary<int, double> GetObjectWithSpecifiedTimeStamps2(int? identity, ObjectType[] nObjectTypes, bool bPropagateRecursively, bool bUseOID, out int serverObjectId);
        /// <summary>
        /// Determines whether tracking
        /// </summary>
        /// <returns>The bool</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsTracking();
        /// <summary>
        /// Gets the request stream
        /// </summary>
        /// <returns>The stream</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MemoryStream GetRequestStream();
        /// <summary>
        /// Gets the time stamps2
        /// </summary>
        /// <param name="identityOrObjectIds">Identity or object ids</param>
        /// <returns>Dictionary of int and key value pair</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Dictionary<int, KeyValuePair<double, ObjectType>> GetTimeStamps2(Dictionary<int, ObjectType> identityOrObjectIds);
        /// <summary>
        /// Gets the object with specified time stamps3
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="nObjectTypes">Object type</param>
        /// <param name="bPropagateRecursively">Propagate recursively</param>
        /// <param name="serverObjectId">Server object id</param>
        /// <returns>Dictionary of int and key value pair</returns>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Dictionary<int, KeyValuePair<double, ObjectType>> GetObjectWithSpecifiedTimeStamps3(int? identity, List<ObjectType> nObjectTypes, bool bPropagateRecursively, out int serverObjectId);

        /// <summary>
        /// Counterpart of the obsolete GetObjectWithSpecifiedTimeStamps that takes the object types
        /// as plain ints instead of ObjectType. The OperationContract sets no Name, so the method
        /// name is the wire operation name, and renaming the method breaks clients built against
        /// the current contract. Every call needs a session: the contract sets
        /// SessionMode.Required, so the service host refuses to open on a binding that does not
        /// support sessions.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<int, double> GetObjectWithSpecifiedTimeStamps_Int(int? identity, List<int> nObjectTypes, bool bPropagateRecursively, out int serverObjectId);

        /// <summary>
        /// Int-typed counterpart of the obsolete GetObjectWithSpecifiedTimeStamps2, with the extra
        /// bUseOID switch kept. serverObjectId comes back in the reply message, as every out
        /// parameter of a WCF operation does. The suffix keeps this operation's name apart from the
        /// enum version, because WCF needs operation names to be unique within one contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<int, double> GetObjectWithSpecifiedTimeStamps2_Int(int? identity, List<int> nObjectTypes, bool bPropagateRecursively, bool bUseOID, out int serverObjectId);

        /// <summary>
        /// Counterpart of the obsolete GetTimeStamps2. The request values and the second member of
        /// each returned pair are ints where GetTimeStamps2 used ObjectType. Because the request is
        /// a dictionary keyed by id, a call can name each id only once.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<int, KeyValuePair<double, int>> GetTimeStamps2_Int(Dictionary<int, int> identityOrObjectIds);

        /// <summary>
        /// Int-typed counterpart of the obsolete GetObjectWithSpecifiedTimeStamps3. Unlike
        /// GetObjectWithSpecifiedTimeStamps_Int, each result entry pairs the double with an int
        /// rather than giving the double alone, so a caller moving between the two must read the
        /// result differently.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<int, KeyValuePair<double, int>> GetObjectWithSpecifiedTimeStamps3_Int(int? identity, List<int> nObjectTypes, bool bPropagateRecursively, out int serverObjectId);
        #endregion
    }
}
