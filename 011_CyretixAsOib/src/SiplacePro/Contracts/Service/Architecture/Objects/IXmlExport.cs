namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.Collections;
    using System.ServiceModel;

    /// <summary>
    /// Xml export
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/IXmlExport")]
    public interface IXmlExport
    {
        /// <summary>
        /// The explicit Name fixes the wire operation as Initialize, so renaming the method does
        /// not affect clients but changing Name does. IXmlImport also has an Initialize, which is
        /// allowed because operation names only have to be unique within a single contract.
        /// </summary>
        [OperationContract(Name = "Initialize")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Initialize(string strFileName);
        /// <summary>
        /// Exports the folder
        /// </summary>
        /// <param name="folder">Folder</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string Export(int folder);
        /// <summary>
        /// Exports the 2 identities
        /// </summary>
        /// <param name="identities">Identities</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string Export2(int[] identities);
        /// <summary>
        /// Exports the 3 identities
        /// </summary>
        /// <param name="identities">Identities</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string Export3(ArrayList identities);
        /// <summary>
        /// Exports the 4 identity
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string Export4(int identity);
        /// <summary>
        /// Exports the security settings
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string ExportSecuritySettings();
        /// <summary>
        /// Exports the 7
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="exportFlags">Export flags</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        string Export7(int identity, ExportFlags exportFlags);
        /// <summary>
        /// Exports the 8
        /// </summary>
        /// <param name="identities">Identities</param>
        /// <param name="exportFlags">Export flags</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        string Export8(int[] identities, ExportFlags exportFlags);

        /// <summary>
        /// Returns the export as a byte array rather than the string Export gives, for the same
        /// folder argument. The Encrypted operations after it mirror Export2 through Export8 in the
        /// same way.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        byte[] ExportEncrypted(int folder);
        /// <summary>
        /// Exports the2 encrypted
        /// </summary>
        /// <param name="identities">Identities</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        byte[] Export2Encrypted(int[] identities);
        /// <summary>
        /// Exports the3 encrypted
        /// </summary>
        /// <param name="identities">Identities</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        byte[] Export3Encrypted(ArrayList identities);
        /// <summary>
        /// Exports the4 encrypted
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        byte[] Export4Encrypted(int identity);
        /// <summary>
        /// Exports the security settings encrypted
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        byte[] ExportSecuritySettingsEncrypted();
        /// <summary>
        /// Exports the7 encrypted
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="exportFlags">Export flags</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        byte[] Export7Encrypted(int identity, ExportFlags exportFlags);
        /// <summary>
        /// Exports the8 encrypted
        /// </summary>
        /// <param name="identities">Identities</param>
        /// <param name="exportFlags">Export flags</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        byte[] Export8Encrypted(int[] identities, ExportFlags exportFlags);

        /// <summary>
        /// Counterpart of the obsolete Export7 that takes the flags as a plain int instead of
        /// ExportFlags. Obsolete only warns code compiled against the interface, so Export7 stays
        /// in the contract and clients can still call it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string Export7_Int(int identity, int exportFlags);

        /// <summary>
        /// Int-flag counterpart of the obsolete Export8. One flags value is passed for the whole
        /// identities array.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string Export8_Int(int[] identities, int exportFlags);

        /// <summary>
        /// Byte-array counterpart of Export7_Int, and int-flag counterpart of the obsolete
        /// Export7Encrypted.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        byte[] Export7Encrypted_Int(int identity, int exportFlags);

        /// <summary>
        /// Byte-array counterpart of Export8_Int, and int-flag counterpart of the obsolete
        /// Export8Encrypted.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        byte[] Export8Encrypted_Int(int[] identities, int exportFlags);
    }
}
