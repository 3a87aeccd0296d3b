#if OIB60
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Packaging.Collections.Enumeration;
#endif
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;
using Objects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
	[ServiceContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/ITimeStampManager", SessionMode = System.ServiceModel.SessionMode.Required)]
	public interface ITimeStampManager : IChannelPing
	{
		/// <summary>
		/// Loads an TimeStampManager object.
		/// </summary>
		/// <param name="nOid">Unique identifier of the TimeStampManager object.
		/// </param>
		/// <returns>The TimeStampManager object corresponding to the given id.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract(Name = "LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		Data.Architecture.Objects.TimeStampManager Load(int nOid);

		/// <summary>
		/// Loads an TimeStampManager object.
		/// </summary>
		/// <param name="nOid">Unique identifier of the TimeStampManager object.
		/// </param>
		/// <returns>The TimeStampManager object corresponding to the given id.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract(Name = "LoadFromId_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Architecture.Objects.TimeStampManager Load_Long(long nOid);

		/// <summary>
		/// Loads an TimeStampManager object without import localization infos.
		/// </summary>
		/// <param name="nOid">Unique identifier of the TimeStampManager object.
		/// </param>
		/// <returns>The TimeStampManager object corresponding to the given id.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract(Name = "LoadFromIdNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		Data.Architecture.Objects.TimeStampManager LoadNi(int nOid);

		/// <summary>
		/// Loads an TimeStampManager object without import localization infos.
		/// </summary>
		/// <param name="nOid">Unique identifier of the TimeStampManager object.
		/// </param>
		/// <returns>The TimeStampManager object corresponding to the given id.
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract(Name = "LoadFromIdNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Architecture.Objects.TimeStampManager LoadNi_Long(long nOid);

		/// <summary>
		/// Start track the changes for the specified client or all clients .
		/// </summary>
		/// <param name="identity">
		/// The client to "watch" for incoming data changes, if no object is given, the current logged 
		/// on client is used. If This is a null reference all clients are "watched".
		/// </param>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void StartTracking(Int32? identity);
		/// <summary>
		/// Start track the changes for the specified client or all clients .
		/// </summary>
		/// <param name="identity">
		/// The client to "watch" for incoming data changes, if no object is given, the current logged 
		/// on client is used. If This is a null reference all clients are "watched".
		/// </param>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void StartTracking_Long(Int64? identity);

		/// <summary>
		/// Stop tracking the changes with the identity for the specified client or all clients .
		/// </summary>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="SIPLACEPRO_CONNECTION_NOTLOGGEDON"/></para>
		/// </remarks>
		/// <param name="identity">
		/// The client to "watch" for incoming data changes, if no object is given, 
		/// the current logged  on client is used. If This is a null reference all clients are "watched".
		/// </param>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void StopTracking(Int32? identity);
		/// <summary>
		/// Stop tracking the changes with the identity for the specified client or all clients .
		/// </summary>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="SIPLACEPRO_CONNECTION_NOTLOGGEDON"/></para>
		/// </remarks>
		/// <param name="identity">
		/// The client to "watch" for incoming data changes, if no object is given, 
		/// the current logged  on client is used. If This is a null reference all clients are "watched".
		/// </param>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void StopTracking_Long(Int64? identity);

		/// <summary>
		/// Get the timestamps since last call with the identity for the specified client or all clients
		/// </summary>
		/// <param name="identity">
		/// The client to "watch" for incoming data changes, if no object is given, 
		/// the current logged  on client is used. If This is a null reference all clients are "watched".
		/// </param>
		/// <param name="dTimeStampBegin">
		/// The old TimeStamp when the  timestamps were get last time.
		/// </param>
		/// <returns> The actual TimeStamp</returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		double GetTrackedTimeStamps(Int32? identity, out double dTimeStampBegin);
		/// <summary>
		/// Get the timestamps since last call with the identity for the specified client or all clients
		/// </summary>
		/// <param name="identity">
		/// The client to "watch" for incoming data changes, if no object is given, 
		/// the current logged  on client is used. If This is a null reference all clients are "watched".
		/// </param>
		/// <param name="dTimeStampBegin">
		/// The old TimeStamp when the  timestamps were get last time.
		/// </param>
		/// <returns> The actual TimeStamp</returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double GetTrackedTimeStamps_Long(Int64? identity, out double dTimeStampBegin);

		/// <summary>
		/// Gets the ObjectID of TimeStamps tracked with the identity and the identity 
		/// for the specified client or all clients
		/// </summary>
		/// <param name="identity">
		/// The client to "watch" for incoming data changes, if no object is given, 
		/// the current logged  on client is used. If This is a null reference all clients are "watched".
		/// </param>
		/// <param name="nServerOid">
		/// the OID which has changed.
		/// </param>
		/// <returns> Thetimestamp of the object which was tracked by the identity</returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		double GetObjectWithTimeStamp(Int32? identity, out Int32 nServerOid);
		/// <summary>
		/// Gets the ObjectID of TimeStamps tracked with the identity and the identity 
		/// for the specified client or all clients
		/// </summary>
		/// <param name="identity">
		/// The client to "watch" for incoming data changes, if no object is given, 
		/// the current logged  on client is used. If This is a null reference all clients are "watched".
		/// </param>
		/// <param name="nServerOid">
		/// the OID which has changed.
		/// </param>
		/// <returns> Thetimestamp of the object which was tracked by the identity</returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double GetObjectWithTimeStamp_Long(Int64? identity, out Int64 nServerOid);

		/// <summary>
		/// Get Timestamps with an array of ids as parameter
		/// </summary>
		/// <param name="identityOrObjectIds"></param>
		/// <returns>
		/// Dictionary with timestamps (double) and object identifier (int).
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		Dictionary<Int32, double> GetTimeStamps(Int32[] identityOrObjectIds);
		/// <summary>
		/// Get Timestamps with an array of ids as parameter
		/// </summary>
		/// <param name="identityOrObjectIds"></param>
		/// <returns>
		/// Dictionary with timestamps (double) and object identifier (long).
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occued.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<Int64, double> GetTimeStamps_Long(Int64[] identityOrObjectIds);

		/// <summary>
		/// Gets the Object which corresponding to the passed outher service identity
		///  and has a special ObjectType defined in the passed List
		///  and the object has a special time stamp.
		/// </summary>
		/// <returns>Dictionary <ID of objects in DB, timestamp></returns>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		/// <exception cref="SiplaceProInterfaceFault">
		/// Thrown when an error in the server occured.
		/// </exception>
		/// <param name="identity">Identity of the object.
		/// But doesnt found any object a empty Dictionary will return</param>
		/// <param name="nObjectTypes">Type of the object.</param>
		/// <param name="bPropagateRecursively">Propagate recursively.</param>
		/// <param name="serverObjectId">Id of the serverobject which has changed.</param>
		/// <returns>Dictionary of the Ids and Timestamps of the changed Objects
		/// <remarks> But doesnt found any object a empty Dictionary will return </remarks>
		/// </returns>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		Dictionary<Int32, double> GetObjectWithSpecifiedTimeStamps(
				Int32? identity,
				ObjectType[] nObjectTypes, bool bPropagateRecursively,
				out Int32 serverObjectId);

		/// <summary>
		/// Returns a collection of objects with a specified ID and validity.
		/// </summary>
		/// <param name="identity">
		/// a unique identifier (UI) or an object identifier (bj) are represented as integer value.
		/// </param>
		/// <param name="nObjectTypes">An array of object types that shall be returned</param>
		/// <param name="bPropagateRecursively">If bPropagateRecursively = true then  the sub ObjectList 
		/// and Module are taken else simply the params will be handled to the  GetVariantsWithinValidity(..).</param>
		/// <param name="bUseOID">the serverObjectIDs identify the objects.</param>
		/// <param name="serverObjectId">the ID on Server side.</param>
		/// <returns>Dictionary of the Ids and Timestamps of the objects.</returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.
		/// </exception>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		Dictionary<Int32, double> GetObjectWithSpecifiedTimeStamps2(
				Int32? identity,
				ObjectType[] nObjectTypes,
				Boolean bPropagateRecursively,
				Boolean bUseOID,
				out Int32 serverObjectId);

		/// <summary>
		/// Returns boolean that the TimestampManager is actually tracking.
		/// </summary>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occured.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Boolean IsTracking();

		/// <summary>
		/// Gets the actual received Request Stream.
		/// (Warning: Only useable with special SiProWCF Configuration).
		/// </summary>
		/// <returns>
		/// MemoryStream of the actual received request input stream. (Warning: Only useable 
		/// with special SiProWCF Configuration).
		/// </returns>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		MemoryStream GetRequestStream();

		/// <summary>
		/// Get Timestamps parameter with a Dictionary with ids and objectType as parameter
		/// </summary>
		/// <param name="identityOrObjectIds"></param>
		/// <returns>
		/// Dictionary with timestamps (double) and Dictionary of Id and objType (int).
		/// </returns>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="SIPLACEPRO_CONNECTION_NOTLOGGEDON"/></para>
		/// </remarks>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occured.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		Dictionary<Int32, KeyValuePair<double, ObjectType>> GetTimeStamps2(
			Dictionary<Int32, ObjectType> identityOrObjectIds);

		/// <summary>
		/// Gets the Object which corresponding to the passed outher service identity
		/// and has a special ObjectType defined in the passed List
		/// and the object has a special time stamp.
		/// </summary>
		/// <returns>Dictionary <ID of objects in DB, timestamp, objecttype ></returns>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		/// <exception cref="SiplaceProInterfaceFault">
		/// Thrown when an error in the server occured.
		/// </exception>
		/// <param name="identity">Identity of the object.</param>
		/// <param name="nObjectTypes">Types of the objects.</param>
		/// <param name="bPropagateRecursively">Propagate recursively.</param>
		/// <param name="serverObjectId">Id of the serverobject which has changed.</param>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		Dictionary<Int32, KeyValuePair<double, ObjectType>> GetObjectWithSpecifiedTimeStamps3(
			Int32? identity,
			List<ObjectType> nObjectTypes, bool bPropagateRecursively,
			out Int32 serverObjectId);

		/// <summary>
		/// Gets the Object which corresponding to the passed outher service identity
		///  and has a special ObjectType defined in the passed List
		///  and the object has a special time stamp.
		/// </summary>
		/// <returns>Dictionary <ID of objects in DB, timestamp></returns>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		/// <exception cref="SiplaceProInterfaceFault">
		/// Thrown when an error in the server occured.
		/// </exception>
		/// <param name="identity">Identity of the object.
		/// But doesnt found any object a empty Dictionary will return</param>
		/// <param name="nObjectTypes">Type of the object.</param>
		/// <param name="bPropagateRecursively">Propagate recursively.</param>
		/// <param name="serverObjectId">Id of the serverobject which has changed.</param>
		/// <returns>Dictionary of the Ids and Timestamps of the changed Objects
		/// <remarks> But doesnt found any object a empty Dictionary will return </remarks>
		/// </returns>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		Dictionary<Int32, double> GetObjectWithSpecifiedTimeStamps_Int(
				Int32? identity,
				List<Int32> nObjectTypes, bool bPropagateRecursively,
				out Int32 serverObjectId);

		/// <summary>
		/// Gets the Object which corresponding to the passed outher service identity
		///  and has a special ObjectType defined in the passed List
		///  and the object has a special time stamp.
		/// </summary>
		/// <returns>Dictionary <ID of objects in DB, timestamp></returns>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		/// <exception cref="SiplaceProInterfaceFault">
		/// Thrown when an error in the server occured.
		/// </exception>
		/// <param name="identity">Identity of the object.
		/// But doesnt found any object a empty Dictionary will return</param>
		/// <param name="nObjectTypes">Type of the object.</param>
		/// <param name="bPropagateRecursively">Propagate recursively.</param>
		/// <param name="serverObjectId">Id of the serverobject which has changed.</param>
		/// <returns>Dictionary of the Ids and Timestamps of the changed Objects
		/// <remarks> But doesnt found any object a empty Dictionary will return </remarks>
		/// </returns>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<Int64, Double> GetObjectWithSpecifiedTimeStamps_Int_Long(
			Int64? identity,
			List<Int32> nObjectTypes, bool bPropagateRecursively,
			out Int64 serverObjectId);
		/// <summary>
		/// Returns a collection of objects with a specified ID and validity.
		/// </summary>
		/// <param name="identity">
		/// a unique identifier (UI) or an object identifier (bj) are represented as integer value.
		/// </param>
		/// <param name="nObjectTypes">A list of object types that shall be returned</param>
		/// <param name="bPropagateRecursively">If bPropagateRecursively = true then  the sub ObjectList 
		/// and Module are taken else simply the params will be handled to the  GetVariantsWithinValidity(..).</param>
		/// <param name="bUseOID">the serverObjectIDs identify the objects.</param>
		/// <param name="serverObjectId">the ID on Server side.</param>
		/// <returns>Dictionary of the Ids and Timestamps of the objects.</returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.
		/// </exception>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		Dictionary<Int32, double> GetObjectWithSpecifiedTimeStamps2_Int(
				Int32? identity,
				List<Int32> nObjectTypes,
				Boolean bPropagateRecursively,
				Boolean bUseOID,
				out Int32 serverObjectId);

		/// <summary>
		/// Returns a collection of objects with a specified ID and validity.
		/// </summary>
		/// <param name="identity">
		/// a unique identifier (UI) or an object identifier (bj) are represented as integer value.
		/// </param>
		/// <param name="nObjectTypes">A list of object types that shall be returned</param>
		/// <param name="bPropagateRecursively">If bPropagateRecursively = true then  the sub ObjectList 
		/// and Module are taken else simply the params will be handled to the  GetVariantsWithinValidity(..).</param>
		/// <param name="bUseOID">the serverObjectIDs identify the objects.</param>
		/// <param name="serverObjectId">the ID on Server side.</param>
		/// <returns>Dictionary of the Ids and Timestamps of the objects.</returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when an SiPro server error occurs.
		/// </exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<Int64, Double> GetObjectWithSpecifiedTimeStamps2_Int_Long(
				Int64? identity,
				List<Int32> nObjectTypes,
				Boolean bPropagateRecursively,
				Boolean bUseOID,
				out Int64 serverObjectId);

		/// <summary>
		/// Get Timestamps parameter with a Dictionary with ids and objectType as parameter
		/// </summary>
		/// <param name="identityOrObjectIds"></param>
		/// <returns>
		/// Dictionary with timestamps (double) and Dictionary of Id and objType (int).
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occured.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		Dictionary<Int32, KeyValuePair<double, Int32>> GetTimeStamps2_Int(Dictionary<Int32, Int32> identityOrObjectIds);
		/// <summary>
		/// Get Timestamps parameter with a Dictionary with ids and objectType as parameter
		/// </summary>
		/// <param name="identityOrObjectIds"></param>
		/// <returns>
		/// Dictionary with timestamps (double) and Dictionary of Id and objType (int).
		/// </returns>
		/// <exception cref="SiplaceProInterfaceFault">Thrown when a SiProWCF error occured.</exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<Int64, KeyValuePair<double, Int32>> GetTimeStamps2_Int_Long(Dictionary<Int64, Int32> identityOrObjectIds);

		/// <summary>
		/// Gets the Object which corresponding to the passed outher service identity
		/// and has a special ObjectType defined in the passed List
		/// and the object has a special time stamp.
		/// </summary>
		/// <returns>Dictionary <ID of objects in DB, timestamp, objecttype ></returns>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		/// <exception cref="SiplaceProInterfaceFault">
		/// Thrown when an error in the server occured.
		/// </exception>
		/// <param name="identity">Identity of the object.</param>
		/// <param name="nObjectTypes">Types of the objects.</param>
		/// <param name="bPropagateRecursively">Propagate recursively.</param>
		/// <param name="serverObjectId">Id of the serverobject which has changed.</param>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		Dictionary<Int32, KeyValuePair<double, Int32>> GetObjectWithSpecifiedTimeStamps3_Int(
			Int32? identity,
			List<Int32> nObjectTypes, bool bPropagateRecursively,
			out Int32 serverObjectId);

		/// <summary>
		/// Gets the Object which corresponding to the passed outher service identity
		/// and has a special ObjectType defined in the passed List
		/// and the object has a special time stamp.
		/// </summary>
		/// <returns>Dictionary <ID of objects in DB, timestamp, objecttype ></returns>
		/// <remarks>
		/// Associated Locale Keys in Language File:
		/// <para><see cref="TIMESTAMP_OBJECT_NOT_FOUND"/></para>
		/// </remarks>
		/// <exception cref="SiplaceProInterfaceFault">
		/// Thrown when an error in the server occured.
		/// </exception>
		/// <param name="identity">Identity of the object.</param>
		/// <param name="nObjectTypes">Types of the objects.</param>
		/// <param name="bPropagateRecursively">Propagate recursively.</param>
		/// <param name="serverObjectId">Id of the serverobject which has changed.</param>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<Int64, KeyValuePair<double, Int32>> GetObjectWithSpecifiedTimeStamps3_Int_Long(
			Int64? identity,
			List<Int32> nObjectTypes, bool bPropagateRecursively,
			out Int64 serverObjectId);

	}
}
