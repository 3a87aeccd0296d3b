#if OIB60

using System.ServiceModel;
using System.Collections;
using System;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Product.Siplace.PcbAssembly.Server.Contracts.Service;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
	[ServiceContract(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/IXmlExport", SessionMode=System.ServiceModel.SessionMode.Required)]
	public interface IXmlExport : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
		
		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the contacted object as string.
		/// </summary>        
		/// <param name="strFileName">filename
		/// </param>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract(Name="Initialize")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Initialize(string strFileName);
		
		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the contacted object as string.
		/// </summary>        
		/// <param name="folder">ID of the export file
		/// </param>
		/// <returns>
		/// The Export method of the appropriate object as xml string.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		System.String Export(Int32 folder);

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the contacted object as string.
		/// </summary>        
		/// <param name="folder">ID of the export file
		/// </param>
		/// <returns>
		/// The Export method of the appropriate object as xml string.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.String Export_Long(Int64 folder);
		
		/// <summary>
		/// Loads the export file .
		/// Contacts the appropriate objects with the given IDs and 
		/// calls the Export method of the appropriate objects. It returns  
		///  to every contacted object an string representation of the objects Export.
		/// 
		/// </summary>             
		/// <param name='identities'>
		/// Array of unique identifiers of the objects.
		/// </param>
		/// <returns>
		/// Array of objects of string representations of the given object exports.//
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		System.String Export2(int[] identities);

		/// <summary>
		/// Loads the export file .
		/// Contacts the appropriate objects with the given IDs and 
		/// calls the Export method of the appropriate objects. It returns  
		///  to every contacted object an string representation of the objects Export.
		/// 
		/// </summary>             
		/// <param name='identities'>
		/// Array of unique identifiers of the objects.
		/// </param>
		/// <returns>
		/// Array of objects of string representations of the given object exports.//
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.String Export2_Long(Int64[] identities);

		/// <summary>
		/// Marker
		/// </summary>
		/// <param name="identities">An array list of unique identifier of objects where the first one is ignored.</param>
		/// <returns>Marker</returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.String Export3(System.Collections.ArrayList identities);
		
		/// <summary>
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the contacted object as string.
		/// </summary>        
		/// <param name="identity">ID of the export file
		/// </param>
		/// <returns>
		/// The Export method of the appropriate object as xml string.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		System.String Export4(Int32 identity);

		/// <summary>
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the contacted object as string.
		/// </summary>        
		/// <param name="identity">ID of the export file
		/// </param>
		/// <returns>
		/// The Export method of the appropriate object as xml string.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.String Export4_Long(Int64 identity);
				
		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given TypeName and calls the 
		/// Export method of the object. Returns the contacted object as string.
		/// </summary>        
		/// <returns>
		/// The Export method of the appropriate object as xml string.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.String ExportSecuritySettings();

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and Flags.
		/// </summary>        
		/// <param name="identity">ID of the export file
		/// </param>
		/// <param name="exportFlags">export flags
		/// </param>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		System.String Export7(int identity, ExportFlags exportFlags);

		/// <summary>
		/// Loads the export file .
		/// Contacts the appropriate objects with the given IDs and Flags. 
		/// calls the Export method of the appropriate objects. It returns  
		///  to every contacted object an string representation of the objects Export.
		/// 
		/// </summary>             
		/// <param name='identities'>
		/// Array of unique identifiers of the objects.
		/// </param>
		/// <param name='exportFlags'>
		/// 
		/// </param>
		/// <returns>
		/// Array of objects of string representations of the given object exports.//
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		System.String Export8(int[] identities, ExportFlags exportFlags);

		
		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary>        
		/// <param name="folder">ID of the export file
		/// </param>
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		byte[] ExportEncrypted(Int32 folder);

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary>        
		/// <param name="folder">ID of the export file
		/// </param>
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		byte[] ExportEncrypted_Long(Int64 folder);
		
		/// <summary>
		/// Loads the export file .
		/// Contacts the appropriate objects with the given IDs and 
		/// calls the Export method of the appropriate objects. It returns  
		/// to every contacted object the Cryptographic Data of the object.
		/// </summary>             
		/// <param name='identities'>
		/// Array of unique identifiers of the objects.
		/// </param>
		/// <returns>
		/// Array of objects of Cryptographic Data of the given object exports.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		byte[] Export2Encrypted(Int32[] identities);

		/// <summary>
		/// Loads the export file .
		/// Contacts the appropriate objects with the given IDs and 
		/// calls the Export method of the appropriate objects. It returns  
		/// to every contacted object the Cryptographic Data of the object.
		/// </summary>             
		/// <param name='identities'>
		/// Array of unique identifiers of the objects.
		/// </param>
		/// <returns>
		/// Array of objects of Cryptographic Data of the given object exports.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		byte[] Export2Encrypted_Long(Int64[] identities);

		/// <summary>
		/// Marker.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary>
		/// <param name="identities">An array list of unique identifier of objects where the first one is ignored.</param>
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		byte[] Export3Encrypted(System.Collections.ArrayList identities);

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary>        
		/// <param name="identity">ID of the export file
		/// </param>
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		byte[] Export4Encrypted(Int32 identity);

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary>        
		/// <param name="identity">ID of the export file
		/// </param>
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		byte[] Export4Encrypted_Long(Int64 identity);
		
		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given TypeName and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary>        
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		byte[] ExportSecuritySettingsEncrypted();
		
		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and Flags and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary>        
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		byte[] Export7Encrypted(Int32 identity, ExportFlags exportFlags);

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and Flags and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary> 
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		byte[] Export8Encrypted(Int32[] identities, ExportFlags exportFlags);


		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the contacted object as string.
		/// </summary>        
		/// <param name="identity">ID of the export file
		/// </param>
		/// <param name="exportFlags">export flags
		/// </param>
		/// <returns>
		/// The Export method of the appropriate object as xml string.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		System.String Export7_Int(Int32 identity, Int32 exportFlags);

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the contacted object as string.
		/// </summary>        
		/// <param name="identity">ID of the export file
		/// </param>
		/// <param name="exportFlags">export flags
		/// </param>
		/// <returns>
		/// The Export method of the appropriate object as xml string.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.String Export7_Int_Long(Int64 identity, Int32 exportFlags);

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and Flags.
		/// </summary>        
		/// <param name="identities">array of IDs of the export file
		/// </param>
		/// <param name="exportFlags"></param>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		System.String Export8_Int(Int32[] identities, Int32 exportFlags);

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and Flags.
		/// </summary>        
		/// <param name="identities">array of IDs of the export file
		/// </param>
		/// <param name="exportFlags"></param>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.String Export8_Int_Long(Int64[] identities, Int32 exportFlags);
		
		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary> 
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		byte[] Export7Encrypted_Int(Int32 identity, Int32 exportFlags);

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary> 
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		byte[] Export7Encrypted_Int_Long(Int64 identity, Int32 exportFlags);

		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and Flags and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary> 
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		byte[] Export8Encrypted_Int(Int32[] identities, Int32 exportFlags);
		
		/// <summary>
		/// Loads the export file.
		/// Contacts the appropriate object with the given ID and Flags and calls the 
		/// Export method of the object. Returns the Cryptographic Data of the  
		/// object as byte[32]/array.
		/// </summary> 
		/// <returns>
		/// The Export method of the appropriate object as Cryptographic data.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		byte[] Export8Encrypted_Int_Long(Int64[] identities, Int32 exportFlags);
		
	}
}
#endif  // OIB60
