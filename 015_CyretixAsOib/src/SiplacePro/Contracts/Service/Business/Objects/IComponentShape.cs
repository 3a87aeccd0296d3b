using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// The IComponentShape service interface.
	/// </summary>
	[ServiceContract(
		Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponentShape",
		SessionMode = SessionMode.Required)]
	public interface IComponentShape : IChannelPing
	{
		#region Instance Methods

        /// <summary>
        /// Static function to load an ComponentShape object from a given file name. 
        /// The file name string must have the data format of strSiplaceName and the very last element of the file name string 
        /// (preceding the file name extension) must be the name property value of the ComponentShape object. 
        /// The substring must not be part of an electronic URN, e.g. 
        /// "pkg://11.10.0.509.JB2/TestGestell2/Chip_Gestell/ComponentShape/0201XXX.csh". 
        /// In this example the '/' separator must not part of the substring for the electronic URN. Please be informed, 
        /// that the Load() function is a static function and for this reason, the function can be accessed by 
        /// using an instantiation. Please use nOid as supplied by the system and never try to guess this value.
        /// </summary>
        /// <param name="strPathName">A valid file name string with a valid path specification.</param>	
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape Load(string strPathName);
        
        /// <summary>
        /// Static function for the named interface to load an ComponentShape object from a given file name. 
        /// The file name string must have the data format of strSiplaceName and the very last element 
        /// of the file name string 
        /// (preceding the file name extension) must be the name property value of the ComponentShape object. 
        /// The substring must not be part of an electronic URN, e.g. 
        /// "pkg://11.10.0.509.JB2/TestGestell2/Chip_Gestell/ComponentShape/0201XXX.csh". 
        /// In this example the '/' separator must not part of the substring for the electronic URN. 
        /// Please be informed, that the LoadNi() function is a static function 
        /// and for this reason, the function can be accessed by using an instantiation. 
        /// Please use nOid as supplied by the system and never try to guess this value.
        /// </summary>
        /// <param name="strPathName">A valid file name string with a valid path specification.</param>	
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape LoadNi(string strPathName);

		/// <summary>Function to load a ComponentShape object from a given id.</summary>
		/// <param name="nOid">The id of the object to be loaded.</param>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentShape Load(int nOid);

		/// <summary>
		/// The distinct Name "LoadFromId_Long" is required because WCF operation names must be
		/// unique within the contract. Without it, this would clash with the 32-bit Load overload.
		/// The id should be one supplied by the system, as for the other loads.
		/// </summary>
		[OperationContract(Name = "LoadFromId_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape Load_Long(long nOid);

		/// <summary>
		/// Non-intrusive function to load a ComponentShape object from a given id to Remoting.
		/// </summary>
		/// <param name="nOid">The id of the object to be loaded.</param>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentShape LoadNi(int nOid);

		/// <summary>
		/// This is the 64-bit form of LoadNi(int). The explicit Name keeps it apart from both the
		/// string-path LoadNi and the int-id LoadNi on the wire.
		/// </summary>
		[OperationContract(Name = "LoadFromIdNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape LoadNi_Long(long nOid);


        /// <summary>
        /// Load multiple ComponentShape Objects by their given oids.
        /// </summary>
        /// <param name="idsOfObjects">The id of the object to be loaded.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, ComponentShape> LoadMultiple(List<long> idsOfObjects);

		/// <summary>
		/// Function to create an invisible object instance in a folder.
		/// The object will become visible after it has been made persistent.
		/// </summary>
		/// <param name="nFolderId">The unique id of the parent folder or a null id to create a non-persistent object.</param>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentShape CreateFromFolder(int nFolderId);

		/// <summary>
		/// This is the 64-bit replacement of CreateFromFolder(int). As the obsolete form documents,
		/// a null id creates a non-persistent object, and the object stays invisible until it is
		/// made persistent.
		/// </summary>
		[OperationContract(Name = "CreateFromFolder_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateFromFolder_Long(long nFolderId);

		/// <summary>
		/// Function to create an invisible object instance in a folder with an optional name and optional user text.
		/// The object will become visible after it has been made persistent.
		/// </summary>
		/// <param name="nFolderId">The unique id of the parent folder or a null id to create a non-persistent object.</param>
		/// <param name="strName">The name of a newly created object. If it is null, the name will be taken from parent folders description rule or some system default name.</param>
		/// <param name="strUserText">The user text or comment of a newly created object. If it is null, the description will be taken from parent folders description rule or some system default description.</param>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentShape CreateFromFolderWithNameUserText(int nFolderId,string strName,string strUserText);

		/// <summary>
		/// This is the 64-bit form. A null strName or strUserText falls back to the parent folder's
		/// description rule or a system default, as documented on the int overload.
		/// </summary>
		[OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateFromFolderWithNameUserText_Long(long nFolderId,string strName,string strUserText);

		/// <summary>
		/// Function to create an invisible object instance in a folder with an optional name and default user text.
		/// </summary>
		/// <param name="nFolderId">The unique id of the folder to create this object.</param>
		/// <param name="strName">The name of a newly created object. If it is null, the name will be taken from parent folders description rule or some system default name.</param>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentShape CreateFromFolderWithName(int nFolderId,string strName);

		/// <summary>
		/// This is the 64-bit form. A null strName takes the name from the parent folder's
		/// description rule or a system default, and the user text is always the default.
		/// </summary>
		[OperationContract(Name = "CreateFromFolderWithName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateFromFolderWithName_Long(long nFolderId,string strName);

		/// <summary>
		/// Function to create an invisible Identity instance of this ComponentShape.
		/// This Identity can be used for read access without creating a new instance.
		/// </summary>
		/// <param name="nFolderId">The unique id of the parent folder or a null id to create a non-persistent object.</param>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolder(int nFolderId);

		/// <summary>
		/// This returns only an Identity for read access and creates no full instance. It is the
		/// 64-bit form of CreateIdentityFromFolder.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolder_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolder_Long(long nFolderId);

		/// <summary>
		/// Function to create an invisible Identity instance of this ComponentShape with an optional name and optional description.
		/// This Identity can be used for read access without creating a new instance.
		/// </summary>
		/// <param name="nFolderId">The unique id of the parent folder or a null id to create a non-persistent object.</param>
		/// <param name="strName">The name of a newly created object. If it is null, the name will be taken from parent folders description rule or some system default name.</param>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithNameUserText(int nFolderId,string strName,string strUserText);

		/// <summary>
		/// This is the 64-bit form. Null name or user text falls back as for
		/// CreateFromFolderWithNameUserText_Long.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId,string strName,string strUserText);

		/// <summary>
		/// Function to create an invisible Identity instance of this ComponentShape with an optional name and default user text.
		/// This Identity can be used for read access without creating a new instance.
		/// </summary>
		/// <param name="nFolderId">The unique id of the folder to create this object.</param>
		/// <param name="strName">The name of a newly created object. If it is null, the name will be taken from parent folders description rule or some system default name.</param>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithName(int nFolderId,string strName);

		/// <summary>
		/// This is the 64-bit form of CreateIdentityFromFolderWithName; the user text is the
		/// default.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithName_Long(long nFolderId,string strName);

		/// <summary>
		/// Function to delete an object.
		/// </summary>
		/// <param name="identity">The BO identity of an object.</param>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void Delete(Identity identity);

		/// <summary>
		/// Retrieve effective nozzle pitch for tape feeder in A1 and A2 - according to tape fixed reserve type of component. Use reserve type of component if given
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="pTapeFixedReserveType">The tape fixed reserve type.</param>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int RetrieveEffectiveTapeFeederPitch(int nOid,int? pTapeFixedReserveType);

		/// <summary>
		/// The reserve type widens from int? to long? together with the id. As on the int form, a
		/// null reserve type means the component's own reserve type is used when one is given. With
		/// no Name set, the wire name is the method name, which stays unique thanks to the _Long
		/// suffix.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int RetrieveEffectiveTapeFeederPitch_Long(long nOid,long? pTapeFixedReserveType);

		/// <summary>
		/// Retrieve body length
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double GetBodyLength(int nOid);

		/// <summary>
		/// This is the 64-bit form of GetBodyLength. The operation name comes from the method name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double GetBodyLength_Long(long nOid);

		/// <summary>
		/// Retrieve body width
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double GetBodyWidth(int nOid);

		/// <summary>
		/// This is the 64-bit form of GetBodyWidth. The operation name comes from the method name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double GetBodyWidth_Long(long nOid);

		/// <summary>
		/// This takes the HandlingInfo enum directly; the _Int overload below takes the same check
		/// as a raw integer.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool GetIfHandlingInfo(int nOid,HandlingInfo nHandlingInfo);

		/// <summary>
		/// The _Int suffix in the name keeps this apart on the wire from the HandlingInfo-typed
		/// overload above. WCF rejects two operations with the same name in one contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool GetIfHandlingInfo_Int(int nOid,int nHandlingInfo);

		/// <summary>
		/// Only an integer handling-info overload exists for 64-bit ids; there is no
		/// HandlingInfo-typed _Long form. Callers must pass the enum's numeric value, which the
		/// contract does not check.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetIfHandlingInfo_Int_Long(long nOid,int nHandlingInfo);

		/// <summary>
		/// Returns a list of CameraTypes instances that are assigned to this instance.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType> GetAssignedCameras_Long(long nOid);
		
		/// <summary>
		/// Function to create and add a Chip from ChipType.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateChip();
		
		/// <summary>
		/// Function to create and add a Melf from MelfType.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateMelf();
		
		/// <summary>
		/// Function to create and add a Tantal from TantalType.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateTantal();
		
		/// <summary>
		/// Function to create and add a ECS from ECSType.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateECS();
		
		/// <summary>
		/// Function to create and add a SO2 from SO2Type.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateSO2();
		
		/// <summary>
		/// Function to create and add a SO2J from SO2JType.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateSO2J();
		
		/// <summary>
		/// Function to create and add a QFP from QFPType.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateQFP();
		
		/// <summary>
		/// Function to create and add a Lcc2 from Lcc2Type.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateLcc2();
		
		/// <summary>
		/// Function to create and add a Plcc4 from Plcc4Type.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreatePlcc4();
		
		/// <summary>
		/// Function to create and add a Lcc4 from Lcc4Type.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateLcc4();
		
		/// <summary>
		/// Function to create and add a BGA from BGAType.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape CreateBGA();

		/// <summary>
		/// Calculate the maximum number of leads of one lead side
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="val">Value to calculate the lead counter for.</param>
		/// <param name="dPitch">Lead pitch (distance between the centers of 2 leads)</param>
		/// <param name="leadWidth">Lead width</param>
		/// <returns>Lead counter</returns>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int GetMaxLeadCount(int nOid,double val,double dPitch,double leadWidth);

		/// <summary>
		/// This is the 64-bit form of GetMaxLeadCount. dPitch is the distance between the centers
		/// of two leads, and the result is a count of leads on one side only.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int GetMaxLeadCount_Long(long nOid,double val,double dPitch,double leadWidth);

		/// <summary>
		/// Removes all package specific settings.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="reserveType">Only remove settings with the given ReserveType value, if not NULL.</param>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void RemovePackage(int nOid,int? reserveType);

		/// <summary>
		/// reserveType widens to long?. A null value removes all package-specific settings; a
		/// non-null value removes only the settings with that ReserveType.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void RemovePackage_Long(long nOid,long? reserveType);

		/// <summary>Set function for property HandlingInfo.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_HandlingInfo")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_HandlingInfo(int nOid,int value);

		/// <summary>
		/// HandlingInfo is set as a raw int here, so any HandlingInfo flag value must be passed as
		/// its number.
		/// </summary>
		[OperationContract(Name = "set_HandlingInfo_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_HandlingInfo_Long(long nOid,int value);
		
		/// <summary>Set function for property ComponentsPerReel.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_ComponentsPerReel")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentsPerReel(int nOid,int value);

		/// <summary>
		/// This is the 64-bit form of set_ComponentsPerReel.
		/// </summary>
		[OperationContract(Name = "set_ComponentsPerReel_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentsPerReel_Long(long nOid,int value);
		
		/// <summary>Set function for property BlastAirPlacement.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_BlastAirPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BlastAirPlacement(int nOid,int value);

		/// <summary>
		/// This is the 64-bit form of set_BlastAirPlacement; the value is an int, not a bool.
		/// </summary>
		[OperationContract(Name = "set_BlastAirPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BlastAirPlacement_Long(long nOid,int value);
		
		/// <summary>Set function for property PickupWaitingTime.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PickupWaitingTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PickupWaitingTime(int nOid,int value);

		/// <summary>
		/// This is the 64-bit form of set_PickupWaitingTime.
		/// </summary>
		[OperationContract(Name = "set_PickupWaitingTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PickupWaitingTime_Long(long nOid,int value);
		
		/// <summary>Set function for property BlastAirPutdown.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_BlastAirPutdown")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BlastAirPutdown(int nOid,int value);

		/// <summary>
		/// This is the 64-bit form of set_BlastAirPutdown; the value is an int.
		/// </summary>
		[OperationContract(Name = "set_BlastAirPutdown_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BlastAirPutdown_Long(long nOid,int value);
		
		/// <summary>Set function for property PlaceWaitingTime.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PlaceWaitingTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PlaceWaitingTime(int nOid,int value);

		/// <summary>
		/// This is the 64-bit form of set_PlaceWaitingTime.
		/// </summary>
		[OperationContract(Name = "set_PlaceWaitingTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlaceWaitingTime_Long(long nOid,int value);
		
		/// <summary>Set function for property PickupMode_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PickupMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PickupMode_Int(int nOid,int value);

		/// <summary>
		/// There is no PickupMode-typed setter for 64-bit ids, so the enum must be passed as its
		/// integer here.
		/// </summary>
		[OperationContract(Name = "set_PickupMode_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PickupMode_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property PickupMode.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PickupMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PickupMode(int nOid,PickupMode value);

		/// <summary>Set function for property VACSwitchMode_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_VACSwitchMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_VACSwitchMode_Int(int nOid,int value);

		/// <summary>
		/// There is no VacuumSwitchMode-typed setter for 64-bit ids; pass the enum's integer.
		/// </summary>
		[OperationContract(Name = "set_VACSwitchMode_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_VACSwitchMode_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property VACSwitchMode.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_VACSwitchMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_VACSwitchMode(int nOid,VacuumSwitchMode value);

		/// <summary>Set function for property Thickness.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_Thickness")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Thickness(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_Thickness.
		/// </summary>
		[OperationContract(Name = "set_Thickness_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Thickness_Long(long nOid,double value);
		
		/// <summary>Set function for property ThicknessTolerance.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_ThicknessTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ThicknessTolerance(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_ThicknessTolerance.
		/// </summary>
		[OperationContract(Name = "set_ThicknessTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ThicknessTolerance_Long(long nOid,double value);
		
		/// <summary>Set function for property RejectFeeder.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_RejectFeeder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RejectFeeder(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_RejectFeeder.
		/// </summary>
		[OperationContract(Name = "set_RejectFeeder_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RejectFeeder_Long(long nOid,bool value);
		
		/// <summary>Set function for property DefaultReserveType.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_DefaultReserveType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DefaultReserveType(int nOid,int? value);

		/// <summary>
		/// The reference value widens to long? together with the id.
		/// set_DefaultReserveTypeObject_Long is documented as doing the same.
		/// </summary>
		[OperationContract(Name = "set_DefaultReserveType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DefaultReserveType_Long(long nOid,long? value);
		
		/// <summary>Set function for property TestModeBeforePlacement_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TestModeBeforePlacement_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TestModeBeforePlacement_Int(int nOid,int value);

		/// <summary>
		/// No ComponentPresenceCheckMode-typed setter exists for long ids; pass the enum's integer.
		/// </summary>
		[OperationContract(Name = "set_TestModeBeforePlacement_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TestModeBeforePlacement_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property TestModeBeforePlacement.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TestModeBeforePlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TestModeBeforePlacement(int nOid,ComponentPresenceCheckMode value);

		/// <summary>Set function for property TestModeAfterPickup_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TestModeAfterPickup_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TestModeAfterPickup_Int(int nOid,int value);

		/// <summary>
		/// No PickupComponentPresenceCheckMode-typed setter exists for long ids; pass the enum's
		/// integer.
		/// </summary>
		[OperationContract(Name = "set_TestModeAfterPickup_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TestModeAfterPickup_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property TestModeAfterPickup.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TestModeAfterPickup")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TestModeAfterPickup(int nOid,PickupComponentPresenceCheckMode value);

		/// <summary>Set function for property StopAfterPickupError.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_StopAfterPickupError")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_StopAfterPickupError(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_StopAfterPickupError.
		/// </summary>
		[OperationContract(Name = "set_StopAfterPickupError_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_StopAfterPickupError_Long(long nOid,bool value);
		
		/// <summary>Set function for property DoInspection.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_DoInspection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DoInspection(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_DoInspection.
		/// </summary>
		[OperationContract(Name = "set_DoInspection_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DoInspection_Long(long nOid,bool value);
		
		/// <summary>Set function for property DoFaceDownRecognition.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_DoFaceDownRecognition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DoFaceDownRecognition(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_DoFaceDownRecognition.
		/// </summary>
		[OperationContract(Name = "set_DoFaceDownRecognition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DoFaceDownRecognition_Long(long nOid,bool value);
		
		/// <summary>Set function for property Weight.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_Weight")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Weight(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_Weight.
		/// </summary>
		[OperationContract(Name = "set_Weight_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Weight_Long(long nOid,double value);
		
		/// <summary>Set function for property VacuumLeackage.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_VacuumLeackage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_VacuumLeackage(int nOid,double value);

		/// <summary>
		/// The property name VacuumLeackage is spelled as in the operation name, and clients bind
		/// to that exact string.
		/// </summary>
		[OperationContract(Name = "set_VacuumLeackage_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_VacuumLeackage_Long(long nOid,double value);
		
		/// <summary>Set function for property SuppressLimitCheck.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_SuppressLimitCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SuppressLimitCheck(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_SuppressLimitCheck.
		/// </summary>
		[OperationContract(Name = "set_SuppressLimitCheck_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SuppressLimitCheck_Long(long nOid,bool value);
		
		/// <summary>Set function for property VisionCompatibility_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_VisionCompatibility_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_VisionCompatibility_Int(int nOid,int value);

		/// <summary>
		/// No VisionSystemType-typed setter exists for long ids; pass the enum's integer.
		/// </summary>
		[OperationContract(Name = "set_VisionCompatibility_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_VisionCompatibility_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property VisionCompatibility.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_VisionCompatibility")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_VisionCompatibility(int nOid,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VisionSystemType value);

		/// <summary>Set function for property SpecialPlacementProcess_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_SpecialPlacementProcess_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SpecialPlacementProcess_Int(int nOid,int value);

		/// <summary>
		/// No SpecialPlacementProcess-typed setter exists for long ids; pass the enum's integer.
		/// </summary>
		[OperationContract(Name = "set_SpecialPlacementProcess_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SpecialPlacementProcess_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property SpecialPlacementProcess.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_SpecialPlacementProcess")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SpecialPlacementProcess(int nOid,SpecialPlacementProcess value);

		/// <summary>Set function for property CoplanarityTolerance.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CoplanarityTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CoplanarityTolerance(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_CoplanarityTolerance.
		/// </summary>
		[OperationContract(Name = "set_CoplanarityTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CoplanarityTolerance_Long(long nOid,double value);
		
		/// <summary>Set function for property DoNotReject3DCoplanarity.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_DoNotReject3DCoplanarity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DoNotReject3DCoplanarity(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_DoNotReject3DCoplanarity.
		/// </summary>
		[OperationContract(Name = "set_DoNotReject3DCoplanarity_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DoNotReject3DCoplanarity_Long(long nOid,bool value);
		
		/// <summary>Set function for property CustomMass.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CustomMass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CustomMass(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_CustomMass. Pair it with
		/// set_UseCustomMassDefinition_Long.
		/// </summary>
		[OperationContract(Name = "set_CustomMass_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CustomMass_Long(long nOid,double value);
		
		/// <summary>Set function for property UseCustomMassDefinition.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_UseCustomMassDefinition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseCustomMassDefinition(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_UseCustomMassDefinition.
		/// </summary>
		[OperationContract(Name = "set_UseCustomMassDefinition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseCustomMassDefinition_Long(long nOid,bool value);
		
		/// <summary>Set function for property CheckColinearity.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CheckColinearity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CheckColinearity(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_CheckColinearity.
		/// </summary>
		[OperationContract(Name = "set_CheckColinearity_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CheckColinearity_Long(long nOid,bool value);
		
		/// <summary>Set function for property CheckLeadLength.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CheckLeadLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CheckLeadLength(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_CheckLeadLength.
		/// </summary>
		[OperationContract(Name = "set_CheckLeadLength_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CheckLeadLength_Long(long nOid,bool value);
		
		/// <summary>Set function for property CheckLeadWidth.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CheckLeadWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CheckLeadWidth(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_CheckLeadWidth.
		/// </summary>
		[OperationContract(Name = "set_CheckLeadWidth_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CheckLeadWidth_Long(long nOid,bool value);
		
		/// <summary>Set function for property Pitch.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_Pitch")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Pitch(int nOid,int value);

		/// <summary>
		/// Pitch is set as an int here, unlike the double dPitch taken by GetMaxLeadCount_Long.
		/// </summary>
		[OperationContract(Name = "set_Pitch_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Pitch_Long(long nOid,int value);
		
		/// <summary>Set function for property CreepDistanceZ.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CreepDistanceZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CreepDistanceZ(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_CreepDistanceZ.
		/// </summary>
		[OperationContract(Name = "set_CreepDistanceZ_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CreepDistanceZ_Long(long nOid,double value);
		
		/// <summary>Set function for property CheckForUprightPickedComponents.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CheckForUprightPickedComponents")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CheckForUprightPickedComponents(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_CheckForUprightPickedComponents.
		/// </summary>
		[OperationContract(Name = "set_CheckForUprightPickedComponents_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CheckForUprightPickedComponents_Long(long nOid,bool value);
		
		/// <summary>Get function for property TravelProfileTypePickupLower_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfileTypePickupLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TravelProfileTypePickupLower_Int(int nOid);

		/// <summary>Set function for property TravelProfileTypePickupLower_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TravelProfileTypePickupLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TravelProfileTypePickupLower_Int(int nOid,int value);

		/// <summary>
		/// The integer form of TravelProfileTypePickupLower for 64-bit ids is not marked obsolete,
		/// unlike the enum-typed get_TravelProfileTypePickupLower_Long. The value is the plain
		/// integer of TravelProfileTypePickUpMoveDown.
		/// </summary>
		[OperationContract(Name = "get_TravelProfileTypePickupLower_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TravelProfileTypePickupLower_Int_Long(long nOid);

		/// <summary>
		/// This is the undeprecated setter for TravelProfileTypePickupLower with a 64-bit id. The
		/// int value is passed through as the enum's integer, so nothing in the contract limits its
		/// range.
		/// </summary>
		[OperationContract(Name = "set_TravelProfileTypePickupLower_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePickupLower_Int_Long(long nOid,int value);

		/// <summary>Get function for property TravelProfileTypePickupLower.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfileTypePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		TravelProfileTypePickUpMoveDown get_TravelProfileTypePickupLower(int nOid);

		/// <summary>Set function for property TravelProfileTypePickupLower.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TravelProfileTypePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TravelProfileTypePickupLower(int nOid,TravelProfileTypePickUpMoveDown value);

		/// <summary>
		/// Get function for property TravelProfileTypePickupLower.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [Obsolete]
        [OperationContract(Name = "get_TravelProfileTypePickupLower_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		TravelProfileTypePickUpMoveDown get_TravelProfileTypePickupLower_Long(long nOid);

		/// <summary>
		/// The typed enum setter for the 64-bit id is marked [Obsolete] with no message, while
		/// set_TravelProfileTypePickupLower_Int_Long is not. New callers should pass the integer
		/// form. The explicit Name keeps it apart from the 32-bit set_TravelProfileTypePickupLower
		/// on the wire.
		/// </summary>
		[Obsolete]
        [OperationContract(Name = "set_TravelProfileTypePickupLower_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePickupLower_Long(long nOid,TravelProfileTypePickUpMoveDown value);

		/// <summary>Get function for property TravelProfileTypePickupRaise_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfileTypePickupRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TravelProfileTypePickupRaise_Int(int nOid);

		/// <summary>
		/// Set function for property TravelProfileTypePickupRaise_Int.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TravelProfileTypePickupRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TravelProfileTypePickupRaise_Int(int nOid,int value);

		/// <summary>
		/// This is the undeprecated integer getter for TravelProfileTypePickupRaise; the typed
		/// TravelProfileTypePickUpMoveUp getter for long ids is obsolete.
		/// </summary>
		[OperationContract(Name = "get_TravelProfileTypePickupRaise_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TravelProfileTypePickupRaise_Int_Long(long nOid);

		/// <summary>
		/// This is the undeprecated integer setter for TravelProfileTypePickupRaise with a 64-bit
		/// id.
		/// </summary>
		[OperationContract(Name = "set_TravelProfileTypePickupRaise_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePickupRaise_Int_Long(long nOid,int value);

		/// <summary>
		/// Get function for property TravelProfileTypePickupRaise.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfileTypePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		TravelProfileTypePickUpMoveUp get_TravelProfileTypePickupRaise(int nOid);

		/// <summary>
		/// Set function for property TravelProfileTypePickupRaise.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TravelProfileTypePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TravelProfileTypePickupRaise(int nOid,TravelProfileTypePickUpMoveUp value);

		/// <summary>
		/// Get function for property TravelProfileTypePickupRaise.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		[Obsolete]
        [OperationContract(Name = "get_TravelProfileTypePickupRaise_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		TravelProfileTypePickUpMoveUp get_TravelProfileTypePickupRaise_Long(long nOid);

		/// <summary>
		/// As with PickupLower, the enum-typed 64-bit setter carries a bare [Obsolete]. The integer
		/// form set_TravelProfileTypePickupRaise_Int_Long is the one left without a deprecation
		/// mark.
		/// </summary>
		[Obsolete]
        [OperationContract(Name = "set_TravelProfileTypePickupRaise_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePickupRaise_Long(long nOid,TravelProfileTypePickUpMoveUp value);
		
		/// <summary>Get function for property TravelProfileTypePlaceLower_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfileTypePlaceLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TravelProfileTypePlaceLower_Int(int nOid);

		/// <summary>Set function for property TravelProfileTypePlaceLower_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TravelProfileTypePlaceLower_Int(int nOid,int value);

		/// <summary>
		/// This is the undeprecated integer getter for TravelProfileTypePlaceLower; the enum
		/// TravelProfileTypePlacementMoveDown form for long ids is obsolete.
		/// </summary>
		[OperationContract(Name = "get_TravelProfileTypePlaceLower_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TravelProfileTypePlaceLower_Int_Long(long nOid);

		/// <summary>
		/// This is the undeprecated integer setter for TravelProfileTypePlaceLower with a 64-bit
		/// id.
		/// </summary>
		[OperationContract(Name = "set_TravelProfileTypePlaceLower_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePlaceLower_Int_Long(long nOid,int value);
		
		/// <summary>Get function for property TravelProfileTypePlaceLower.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfileTypePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		TravelProfileTypePlacementMoveDown get_TravelProfileTypePlaceLower(int nOid);

		/// <summary>Set function for property TravelProfileTypePlaceLower.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TravelProfileTypePlaceLower(int nOid,TravelProfileTypePlacementMoveDown value);

		/// <summary>
		/// Get function for property TravelProfileTypePlaceLower.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		[Obsolete]
        [OperationContract(Name = "get_TravelProfileTypePlaceLower_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		TravelProfileTypePlacementMoveDown get_TravelProfileTypePlaceLower_Long(long nOid);

		/// <summary>
		/// Bare [Obsolete] on the enum-typed 64-bit setter.
		/// set_TravelProfileTypePlaceLower_Int_Long is the integer setter that is not marked
		/// obsolete.
		/// </summary>
		[Obsolete]
        [OperationContract(Name = "set_TravelProfileTypePlaceLower_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePlaceLower_Long(long nOid,TravelProfileTypePlacementMoveDown value);

		/// <summary>Get function for property TravelProfileTypePlaceRaise_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfileTypePlaceRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TravelProfileTypePlaceRaise_Int(int nOid);

		/// <summary>
		/// Set function for property TravelProfileTypePlaceRaise_Int.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TravelProfileTypePlaceRaise_Int(int nOid,int value);

		/// <summary>
		/// This is the undeprecated integer getter for TravelProfileTypePlaceRaise; its enum-typed
		/// long counterpart is obsolete.
		/// </summary>
		[OperationContract(Name = "get_TravelProfileTypePlaceRaise_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TravelProfileTypePlaceRaise_Int_Long(long nOid);

		/// <summary>
		/// This is the undeprecated integer setter for TravelProfileTypePlaceRaise with a 64-bit
		/// id.
		/// </summary>
		[OperationContract(Name = "set_TravelProfileTypePlaceRaise_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePlaceRaise_Int_Long(long nOid,int value);

		/// <summary>
		/// Get function for property TravelProfileTypePlaceRaise.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfileTypePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		TravelProfileTypePlacementMoveUp get_TravelProfileTypePlaceRaise(int nOid);

		/// <summary>
		/// Set function for property TravelProfileTypePlaceRaise.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TravelProfileTypePlaceRaise(int nOid,TravelProfileTypePlacementMoveUp value);

		/// <summary>
		/// Get function for property TravelProfileTypePlaceRaise.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		[Obsolete]
        [OperationContract(Name = "get_TravelProfileTypePlaceRaise_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		TravelProfileTypePlacementMoveUp get_TravelProfileTypePlaceRaise_Long(long nOid);

		/// <summary>
		/// Bare [Obsolete] on the enum-typed 64-bit setter. Callers should prefer
		/// set_TravelProfileTypePlaceRaise_Int_Long, which takes the integer value.
		/// </summary>
		[Obsolete]
        [OperationContract(Name = "set_TravelProfileTypePlaceRaise_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePlaceRaise_Long(long nOid,TravelProfileTypePlacementMoveUp value);
		
		/// <summary>Set function for property RequiredPrecisionClass_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_RequiredPrecisionClass_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RequiredPrecisionClass_Int(int nOid,int value);

		/// <summary>
		/// No PrecisionClass-typed setter exists for long ids; pass the enum's integer.
		/// </summary>
		[OperationContract(Name = "set_RequiredPrecisionClass_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RequiredPrecisionClass_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property RequiredPrecisionClass.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_RequiredPrecisionClass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RequiredPrecisionClass(int nOid,PrecisionClass value);

		/// <summary>Set function for property NozzleOrientation_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_NozzleOrientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_NozzleOrientation_Int(int nOid,int value);

		/// <summary>
		/// No Orientation90Degrees-typed setter exists for long ids; pass the enum's integer.
		/// </summary>
		[OperationContract(Name = "set_NozzleOrientation_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_NozzleOrientation_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property NozzleOrientation.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_NozzleOrientation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_NozzleOrientation(int nOid,Orientation90Degrees value);

		/// <summary>Set function for property CompressionDistance.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CompressionDistance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CompressionDistance(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_CompressionDistance.
		/// </summary>
		[OperationContract(Name = "set_CompressionDistance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CompressionDistance_Long(long nOid,double value);
		
		/// <summary>Set function for property RequiresPin1Check.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_RequiresPin1Check")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RequiresPin1Check(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_RequiresPin1Check.
		/// </summary>
		[OperationContract(Name = "set_RequiresPin1Check_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RequiresPin1Check_Long(long nOid,bool value);
		
		/// <summary>Set function for property OffsetBarcodeFiducialX.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_OffsetBarcodeFiducialX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetBarcodeFiducialX(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_OffsetBarcodeFiducialX.
		/// </summary>
		[OperationContract(Name = "set_OffsetBarcodeFiducialX_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetBarcodeFiducialX_Long(long nOid,double value);
		
		/// <summary>Set function for property OffsetBarcodeFiducialY.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_OffsetBarcodeFiducialY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetBarcodeFiducialY(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_OffsetBarcodeFiducialY.
		/// </summary>
		[OperationContract(Name = "set_OffsetBarcodeFiducialY_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetBarcodeFiducialY_Long(long nOid,double value);
		
        /// <summary>
        /// DEPRECATED: Please use the function with nOid as long. Get function of property
        /// PropertyBarcodeFiducialType as 
        /// a reference identity.
        /// Please use nOid as supplied by the system and never try to guess this value.
        /// </summary>
        /// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_BarcodeFiducialTypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialType get_BarcodeFiducialTypeNi(int nOid);

        /// <summary>
        /// DEPRECATED: Please use the function with nOid as long. Get function of property
        /// PropertyBarcodeFiducialType.
        /// Please use nOid as supplied by the system and never try to guess this value.
        /// </summary>
        /// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_BarcodeFiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialType get_BarcodeFiducialType(int nOid);

        /// <summary>
        /// DEPRECATED: Please use the function with nOid as long. Set function for property
        /// PropertyBarcodeFiducialType. Setting this property will remove any references to BarcodeFiducialTypeRef.
        /// </summary>
        /// <param name="nOid">The unique id of the current BO object.</param>
        /// <param name="value">The property value is type of FiducialType.</param>
        [OperationContract(Name = "set_BarcodeFiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BarcodeFiducialType(int nOid,int? value);

        /// <summary>
        /// DEPRECATED: Please use the function with nOid as long. Set function for property
        /// PropertyBarcodeFiducialType by setting a reference value.
        /// This call will also remove any instance specific settings.<para/>
        /// To load already existing value call get_BarcodeFiducialType() first.
        /// </summary>
        /// <param name="nOid">The unique id of the current BO object.</param>
        /// <param name="nCouplerOid">The unique id of the referenced object value.</param>
        [OperationContract(Name = "set_BarcodeFiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BarcodeFiducialTypeRef(int nOid,int? nCouplerOid);

        /// <summary>
        /// DEPRECATED: Please use the function with nOid as long. Get function to retrieve the reference id of property
        /// PropertyBarcodeFiducialTypeRef. 
        /// If there is an instance specific setting then it will return 0.
        /// </summary>
        /// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_BarcodeFiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_BarcodeFiducialTypeRef(int nOid);

		
		/// <summary>
		/// This is the non-intrusive 64-bit getter of BarcodeFiducialType, matching
		/// get_BarcodeFiducialTypeNi.
		/// </summary>
		[OperationContract(Name = "get_BarcodeFiducialTypeNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialType get_BarcodeFiducialTypeNi_Long(long nOid);

		/// <summary>
		/// This is the 64-bit getter of BarcodeFiducialType. Call it before
		/// set_BarcodeFiducialTypeRef_Long if the existing value must be kept.
		/// </summary>
		[OperationContract(Name = "get_BarcodeFiducialType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialType get_BarcodeFiducialType_Long(long nOid);

		/// <summary>
		/// The value widens to long?. Per the int form, setting the property removes any reference
		/// set through BarcodeFiducialTypeRef.
		/// </summary>
		[OperationContract(Name = "set_BarcodeFiducialType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BarcodeFiducialType_Long(long nOid,long? value);

		/// <summary>
		/// nCouplerOid widens to long?. Per the int form, setting a reference removes any
		/// instance-specific setting, so read the current value first if it is needed.
		/// </summary>
		[OperationContract(Name = "set_BarcodeFiducialTypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BarcodeFiducialTypeRef_Long(long nOid,long? nCouplerOid);

		/// <summary>
		/// This returns long to match the 64-bit reference ids. The int form documents 0 when an
		/// instance-specific setting exists instead of a reference.
		/// </summary>
		[OperationContract(Name = "get_BarcodeFiducialTypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_BarcodeFiducialTypeRef_Long(long nOid);
		

        /// <summary>Set function for property BarcodeFiducialAngle.</summary>
        /// <param name="nOid">The unique id of the current BO object.</param>
        /// <param name="value">The property value.</param>
        [OperationContract(Name = "set_BarcodeFiducialAngle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BarcodeFiducialAngle(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_BarcodeFiducialAngle.
		/// </summary>
		[OperationContract(Name = "set_BarcodeFiducialAngle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BarcodeFiducialAngle_Long(long nOid,double value);
		
		/// <summary>Set function for property PlacementAccuracyStandardDeviation_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PlacementAccuracyStandardDeviation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementAccuracyStandardDeviation_Int(int nOid,int value);

		/// <summary>
		/// This is the 64-bit form of set_PlacementAccuracyStandardDeviation_Int.
		/// </summary>
		[OperationContract(Name = "set_PlacementAccuracyStandardDeviation_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementAccuracyStandardDeviation_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property PlacementAccuracy.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PlacementAccuracy")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementAccuracy(int nOid,int value);

		/// <summary>
		/// This is the 64-bit form of set_PlacementAccuracy; the value is an int.
		/// </summary>
		[OperationContract(Name = "set_PlacementAccuracy_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementAccuracy_Long(long nOid,int value);
		
		/// <summary>Set function for property EnableOddShapedHandling.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_EnableOddShapedHandling")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_EnableOddShapedHandling(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_EnableOddShapedHandling.
		/// </summary>
		[OperationContract(Name = "set_EnableOddShapedHandling_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_EnableOddShapedHandling_Long(long nOid,bool value);
		
		/// <summary>Set function for property CheckBoardLockSnapIn.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CheckBoardLockSnapIn")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CheckBoardLockSnapIn(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_CheckBoardLockSnapIn.
		/// </summary>
		[OperationContract(Name = "set_CheckBoardLockSnapIn_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CheckBoardLockSnapIn_Long(long nOid,bool value);
		
		/// <summary>Set function for property SnapInCheckZThreshold.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_SnapInCheckZThreshold")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SnapInCheckZThreshold(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_SnapInCheckZThreshold.
		/// </summary>
		[OperationContract(Name = "set_SnapInCheckZThreshold_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SnapInCheckZThreshold_Long(long nOid,double value);
		
		/// <summary>Set function for property TouchlessPlacementZDistance.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TouchlessPlacementZDistance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TouchlessPlacementZDistance(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_TouchlessPlacementZDistance.
		/// </summary>
		[OperationContract(Name = "set_TouchlessPlacementZDistance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TouchlessPlacementZDistance_Long(long nOid,double value);
		
		/// <summary>Set function for property PlacementForceSetting_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PlacementForceSetting_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementForceSetting_Int(int nOid,int value);

		/// <summary>
		/// The force setting is passed as an integer.
		/// </summary>
		[OperationContract(Name = "set_PlacementForceSetting_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementForceSetting_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property PickupForceSetting_Int.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PickupForceSetting_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PickupForceSetting_Int(int nOid,int value);

		/// <summary>
		/// The pickup force setting is passed as an integer.
		/// </summary>
		[OperationContract(Name = "set_PickupForceSetting_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PickupForceSetting_Int_Long(long nOid,int value);
		
		/// <summary>Set function for property PinInPasteComponentHeightCheckZThreshold.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PinInPasteComponentHeightCheckZThreshold")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PinInPasteComponentHeightCheckZThreshold(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_PinInPasteComponentHeightCheckZThreshold.
		/// </summary>
		[OperationContract(Name = "set_PinInPasteComponentHeightCheckZThreshold_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PinInPasteComponentHeightCheckZThreshold_Long(long nOid,double value);
		
		/// <summary>Set function for property UseChippingDetection.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_UseChippingDetection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseChippingDetection(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_UseChippingDetection.
		/// </summary>
		[OperationContract(Name = "set_UseChippingDetection_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseChippingDetection_Long(long nOid,bool value);
		
		/// <summary>Set function for property UseCustomZHeightMonitoring.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_UseCustomZHeightMonitoring")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseCustomZHeightMonitoring(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_UseCustomZHeightMonitoring.
		/// </summary>
		[OperationContract(Name = "set_UseCustomZHeightMonitoring_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseCustomZHeightMonitoring_Long(long nOid,bool value);
		
		/// <summary>Set function for property CustomZHeightMonitoringThreshold.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CustomZHeightMonitoringThreshold")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CustomZHeightMonitoringThreshold(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_CustomZHeightMonitoringThreshold.
		/// </summary>
		[OperationContract(Name = "set_CustomZHeightMonitoringThreshold_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CustomZHeightMonitoringThreshold_Long(long nOid,double value);
		
		/// <summary>Set function for property CustomDpMomentOfInertia.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_CustomDpMomentOfInertia")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CustomDpMomentOfInertia(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_CustomDpMomentOfInertia. Pair it with
		/// set_UseCustomDpMomentOfInertia_Long.
		/// </summary>
		[OperationContract(Name = "set_CustomDpMomentOfInertia_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CustomDpMomentOfInertia_Long(long nOid,double value);
		
		/// <summary>Set function for property UseCustomDpMomentOfInertia.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_UseCustomDpMomentOfInertia")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseCustomDpMomentOfInertia(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_UseCustomDpMomentOfInertia.
		/// </summary>
		[OperationContract(Name = "set_UseCustomDpMomentOfInertia_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseCustomDpMomentOfInertia_Long(long nOid,bool value);
		
		/// <summary>
		/// This setter has no getter and no 32-bit form in this contract; it exists only as an
		/// _Int_Long operation. The value is the plain integer of the travel profile type.
		/// </summary>
		[OperationContract(Name = "set_TravelProfileTypePlaceHeightMeasurement_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePlaceHeightMeasurement_Int_Long(long nOid,int value);

		/// <summary>
		/// Get function for property PickupWithLowForce.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_PickupWithLowForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_PickupWithLowForce(int nOid);

		/// <summary>
		/// Set function for property PickupWithLowForce.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PickupWithLowForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PickupWithLowForce(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit getter of PickupWithLowForce.
		/// </summary>
		[OperationContract(Name = "get_PickupWithLowForce_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_PickupWithLowForce_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of PickupWithLowForce.
		/// </summary>
		[OperationContract(Name = "set_PickupWithLowForce_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PickupWithLowForce_Long(long nOid,bool value);

		/// <summary>Get function for property IsVacuumCheck.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_IsVacuumCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_IsVacuumCheck(int nOid);

		/// <summary>Set function for property IsVacuumCheck.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_IsVacuumCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsVacuumCheck(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit getter of IsVacuumCheck.
		/// </summary>
		[OperationContract(Name = "get_IsVacuumCheck_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsVacuumCheck_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of IsVacuumCheck.
		/// </summary>
		[OperationContract(Name = "set_IsVacuumCheck_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_IsVacuumCheck_Long(long nOid,bool value);

		/// <summary>Get function for property IsVacuumCheckOverPosition.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_IsVacuumCheckOverPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_IsVacuumCheckOverPosition(int nOid);

		/// <summary>Set function for property IsVacuumCheckOverPosition.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_IsVacuumCheckOverPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsVacuumCheckOverPosition(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit getter of IsVacuumCheckOverPosition.
		/// </summary>
		[OperationContract(Name = "get_IsVacuumCheckOverPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsVacuumCheckOverPosition_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of IsVacuumCheckOverPosition.
		/// </summary>
		[OperationContract(Name = "set_IsVacuumCheckOverPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_IsVacuumCheckOverPosition_Long(long nOid,bool value);

		/// <summary>Get function for property IsAutoCorrection.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_IsAutoCorrection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_IsAutoCorrection(int nOid);

		/// <summary>Set function for property IsAutoCorrection.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_IsAutoCorrection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsAutoCorrection(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit getter of IsAutoCorrection.
		/// </summary>
		[OperationContract(Name = "get_IsAutoCorrection_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsAutoCorrection_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of IsAutoCorrection.
		/// </summary>
		[OperationContract(Name = "set_IsAutoCorrection_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_IsAutoCorrection_Long(long nOid,bool value);

		/// <summary>Get function for property IsEnableCentering.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_IsEnableCentering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_IsEnableCentering(int nOid);

		/// <summary>Set function for property IsEnableCentering.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_IsEnableCentering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsEnableCentering(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit getter of IsEnableCentering.
		/// </summary>
		[OperationContract(Name = "get_IsEnableCentering_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsEnableCentering_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of IsEnableCentering.
		/// </summary>
		[OperationContract(Name = "set_IsEnableCentering_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_IsEnableCentering_Long(long nOid,bool value);

		/// <summary>Get function for property IsReduceOpticalWidth.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_IsReduceOpticalWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_IsReduceOpticalWidth(int nOid);

		/// <summary>Set function for property IsReduceOpticalWidth.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_IsReduceOpticalWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsReduceOpticalWidth(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit getter of IsReduceOpticalWidth.
		/// </summary>
		[OperationContract(Name = "get_IsReduceOpticalWidth_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsReduceOpticalWidth_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of IsReduceOpticalWidth.
		/// </summary>
		[OperationContract(Name = "set_IsReduceOpticalWidth_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_IsReduceOpticalWidth_Long(long nOid,bool value);

		/// <summary>Get function for property IsCoplanarity.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_IsCoplanarity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_IsCoplanarity(int nOid);

		/// <summary>Set function for property IsCoplanarity.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_IsCoplanarity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsCoplanarity(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit getter of IsCoplanarity.
		/// </summary>
		[OperationContract(Name = "get_IsCoplanarity_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsCoplanarity_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of IsCoplanarity.
		/// </summary>
		[OperationContract(Name = "set_IsCoplanarity_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_IsCoplanarity_Long(long nOid,bool value);

		/// <summary>
		/// IsPickupAngleAutoCorrection has only 64-bit operations; no int-id form exists.
		/// </summary>
		[OperationContract(Name = "get_IsPickupAngleAutoCorrection_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsPickupAngleAutoCorrection_Long(long nOid);

		/// <summary>
		/// This setter is available only with a 64-bit id.
		/// </summary>
		[OperationContract(Name = "set_IsPickupAngleAutoCorrection_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_IsPickupAngleAutoCorrection_Long(long nOid,bool value);

		/// <summary>Set function for property LRUNumber.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_LRUNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_LRUNumber(int nOid,int value);

		/// <summary>
		/// This is the 64-bit setter of LRUNumber; get_LRUNumber_Long reads it back.
		/// </summary>
		[OperationContract(Name = "set_LRUNumber_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LRUNumber_Long(long nOid,int value);
		
	    /// <summary>Get function for property TotalNumberOfLeads.</summary>
	    /// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TotalNumberOfLeads")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TotalNumberOfLeads(int nOid);

		/// <summary>Set function for property TotalNumberOfLeads.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TotalNumberOfLeads")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TotalNumberOfLeads(int nOid,int value);

		/// <summary>
		/// This is the 64-bit getter of TotalNumberOfLeads.
		/// </summary>
		[OperationContract(Name = "get_TotalNumberOfLeads_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TotalNumberOfLeads_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of TotalNumberOfLeads.
		/// </summary>
		[OperationContract(Name = "set_TotalNumberOfLeads_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TotalNumberOfLeads_Long(long nOid,int value);

	    /// <summary>Get function for property TotalNumberOfBalls.</summary>
	    /// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TotalNumberOfBalls")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TotalNumberOfBalls(int nOid);

		/// <summary>Set function for property TotalNumberOfBalls.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_TotalNumberOfBalls")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TotalNumberOfBalls(int nOid,int value);

		/// <summary>
		/// This is the 64-bit getter of TotalNumberOfBalls.
		/// </summary>
		[OperationContract(Name = "get_TotalNumberOfBalls_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TotalNumberOfBalls_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of TotalNumberOfBalls.
		/// </summary>
		[OperationContract(Name = "set_TotalNumberOfBalls_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TotalNumberOfBalls_Long(long nOid,int value);

		/// <summary>Get function for property Is01005.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_Is01005")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_Is01005(int nOid);

		/// <summary>
		/// Is01005 is read-only in this contract; there is no setter in either id width.
		/// </summary>
		[OperationContract(Name = "get_Is01005_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Is01005_Long(long nOid);

		/// <summary>Get function for property Is0201.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_Is0201")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_Is0201(int nOid);

		/// <summary>Set function for property Is0201.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_Is0201")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Is0201(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit getter of Is0201.
		/// </summary>
		[OperationContract(Name = "get_Is0201_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Is0201_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of Is0201.
		/// </summary>
		[OperationContract(Name = "set_Is0201_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Is0201_Long(long nOid,bool value);

		/// <summary>Get function for property CalculatedMass.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_CalculatedMass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_CalculatedMass(int nOid);

		/// <summary>
		/// CalculatedMass has only a getter in this contract.
		/// </summary>
		[OperationContract(Name = "get_CalculatedMass_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_CalculatedMass_Long(long nOid);

		/// <summary>Get function for property Mass.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_Mass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_Mass(int nOid);

		/// <summary>
		/// Mass has only a getter in this contract.
		/// </summary>
		[OperationContract(Name = "get_Mass_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_Mass_Long(long nOid);

		/// <summary>Get function for property Volume.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_Volume")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_Volume(int nOid);

		/// <summary>
		/// Volume has only a getter in this contract.
		/// </summary>
		[OperationContract(Name = "get_Volume_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_Volume_Long(long nOid);

		/// <summary>Set function for property PickupForce.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PickupForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PickupForce(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_PickupForce.
		/// </summary>
		[OperationContract(Name = "set_PickupForce_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PickupForce_Long(long nOid,double value);

		/// <summary>Set function for property Force.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_Force")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Force(int nOid,double value);

		/// <summary>
		/// This is the 64-bit form of set_Force.
		/// </summary>
		[OperationContract(Name = "set_Force_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Force_Long(long nOid,double value);
		
		/// <summary>
		/// Get function for property PlacementForceRaw.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_PlacementForceRaw")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_PlacementForceRaw(int nOid);

		/// <summary>
		/// Set function for property PlacementForceRaw. 
		/// The value doesn't support percentages.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_PlacementForceRaw")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementForceRaw(int nOid,double value);

		/// <summary>
		/// This is the 64-bit getter of PlacementForceRaw.
		/// </summary>
		[OperationContract(Name = "get_PlacementForceRaw_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_PlacementForceRaw_Long(long nOid);

		/// <summary>
		/// Per the int form, the raw value does not support percentages.
		/// </summary>
		[OperationContract(Name = "set_PlacementForceRaw_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementForceRaw_Long(long nOid,double value);
		
		/// <summary>
		/// Get function for property PlacementForceInteger.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_PlacementForceInteger")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_PlacementForceInteger(int nOid);

		/// <summary>
		/// Set function for property PlacementForceInteger. This couples the integer values of
		/// force with raw values. If you change the integer translations by using SetReferenceObject for 
		/// PlacementForce, by using {set|gat}PlacementForceConversionObject, or by calling SetReferencedId,
		/// then the value that was set might change, but the integer does not.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_PlacementForceInteger")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementForceInteger(int nOid,int value);

		/// <summary>
		/// This is the 64-bit getter of PlacementForceInteger.
		/// </summary>
		[OperationContract(Name = "get_PlacementForceInteger_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_PlacementForceInteger_Long(long nOid);

		/// <summary>
		/// Per the int form, this couples the integer to a raw force. If the translation changes
		/// later, the raw value may change while the integer stays the same.
		/// </summary>
		[OperationContract(Name = "set_PlacementForceInteger_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementForceInteger_Long(long nOid,int value);

		/// <summary>Get function for property NeedsComponentSensor.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_NeedsComponentSensor")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_NeedsComponentSensor(int nOid);

		/// <summary>
		/// NeedsComponentSensor is read-only in this contract.
		/// </summary>
		[OperationContract(Name = "get_NeedsComponentSensor_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_NeedsComponentSensor_Long(long nOid);

		/// <summary>
		/// Non-intrusive function for retrieving PlacementAccuracyValuesNi.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_PredefindedPlacementAccuracyValuesNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int[] get_PredefindedPlacementAccuracyValuesNi(int nOid);

		/// <summary>
        /// Function for retrieving PlacementAccuracyValues.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_PredefindedPlacementAccuracyValues")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int[] get_PredefindedPlacementAccuracyValues(int nOid);

		/// <summary>
		/// This is the non-intrusive 64-bit form. The operation name keeps the spelling
		/// "Predefinded", which clients must match exactly.
		/// </summary>
		[OperationContract(Name = "get_PredefindedPlacementAccuracyValuesNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int[] get_PredefindedPlacementAccuracyValuesNi_Long(long nOid);

		/// <summary>
		/// This is the 64-bit form. The operation name keeps the "Predefinded" spelling.
		/// </summary>
		[OperationContract(Name = "get_PredefindedPlacementAccuracyValues_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int[] get_PredefindedPlacementAccuracyValues_Long(long nOid);

		/// <summary>
		/// Determines if the force setting is standard (for example by knowing a device)
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_UseStandardForcePlace")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_UseStandardForcePlace(int nOid);

		/// <summary>
		/// Sets the default status of the force setting.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The standard status.</param>
        [OperationContract(Name = "set_UseStandardForcePlace")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseStandardForcePlace(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit getter of UseStandardForcePlace.
		/// </summary>
		[OperationContract(Name = "get_UseStandardForcePlace_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_UseStandardForcePlace_Long(long nOid);

		/// <summary>
		/// This is the 64-bit setter of UseStandardForcePlace.
		/// </summary>
		[OperationContract(Name = "set_UseStandardForcePlace_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseStandardForcePlace_Long(long nOid,bool value);

		/// <summary>
		/// Determines if the special placement process has fixed parameters - like cooperation with Vision 3D
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_HasSpecialPlacementProcessWithFixedParameters")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_HasSpecialPlacementProcessWithFixedParameters(int nOid);

		/// <summary>
		/// This is read-only; it reports whether the special placement process has fixed
		/// parameters.
		/// </summary>
		[OperationContract(Name = "get_HasSpecialPlacementProcessWithFixedParameters_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_HasSpecialPlacementProcessWithFixedParameters_Long(long nOid);

		/// <summary>Set function for property UsePinInPasteComponentHeightCheck.</summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_UsePinInPasteComponentHeightCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UsePinInPasteComponentHeightCheck(int nOid,bool value);

		/// <summary>
		/// This is the 64-bit form of set_UsePinInPasteComponentHeightCheck.
		/// </summary>
		[OperationContract(Name = "set_UsePinInPasteComponentHeightCheck_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UsePinInPasteComponentHeightCheck_Long(long nOid,bool value);
		
		/// <summary>
		/// HasAlternativePlacementParameters exists only with 64-bit ids.
		/// </summary>
		[OperationContract(Name = "get_HasAlternativePlacementParameters_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_HasAlternativePlacementParameters_Long(long nOid);

		/// <summary>
		/// This setter exists only with 64-bit ids.
		/// </summary>
		[OperationContract(Name = "set_HasAlternativePlacementParameters_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_HasAlternativePlacementParameters_Long(long nOid,bool value);

		/// <summary>
		/// Add a key-value pair to the ReserveTypes dictionary
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="key1">key</param>
		/// <param name="value1">element value</param>
        [OperationContract(Name = "ReserveTypesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ReserveTypesAdd(int nOid,int? key1,int? value1);

		/// <summary>
		/// Remove an element with a given key from the ReserveTypes dictionary
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="key1">key</param>
        [OperationContract(Name = "ReserveTypesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ReserveTypesRemove(int nOid,int? key1);

		/// <summary>
		/// Clears all elements in the ReserveTypes dictionary
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "ReserveTypesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ReserveTypesClear(int nOid);
		
		/// <summary>
		/// The key and value widen to long? together with the id.
		/// </summary>
		[OperationContract(Name = "ReserveTypesAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ReserveTypesAdd_Long(long nOid,long? key1,long? value1);

		/// <summary>
		/// The key widens to long?.
		/// </summary>
		[OperationContract(Name = "ReserveTypesRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ReserveTypesRemove_Long(long nOid,long? key1);

		/// <summary>
		/// This removes every entry of the ReserveTypes dictionary.
		/// </summary>
		[OperationContract(Name = "ReserveTypesClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ReserveTypesClear_Long(long nOid);

		/// <summary>
		/// Add a key-value pair to the Comments dictionary
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="key1">key</param>
		/// <param name="value1">element value</param>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int CommentsAdd2(int nOid,int key1,string value1);

		/// <summary>
		/// Unlike CommentsAdd_Long, this returns a value, and the return widens from int to long
		/// with the id. The key stays an int.
		/// </summary>
		[OperationContract(Name = "CommentsAdd2_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long CommentsAdd2_Long(long nOid,int key1,string value1);

		/// <summary>
		/// Add a key-value pair to the Comments dictionary
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="key1">key</param>
		/// <param name="value1">element value</param>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsAdd(int nOid,int key1,string value1);

		/// <summary>
		/// Remove an element with a given key from the Comments dictionary
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="key1">key</param>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsRemove(int nOid,int key1);

		/// <summary>
		/// Clears all elements in the Comments dictionary
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsClear(int nOid);
		
		/// <summary>
		/// This has the same arguments as CommentsAdd2_Long but no return value.
		/// </summary>
		[OperationContract(Name = "CommentsAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsAdd_Long(long nOid,int key1,string value1);

		/// <summary>
		/// The Comments key stays an int even with a 64-bit id.
		/// </summary>
		[OperationContract(Name = "CommentsRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsRemove_Long(long nOid,int key1);

		/// <summary>
		/// This removes every entry of the Comments dictionary.
		/// </summary>
		[OperationContract(Name = "CommentsClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsClear_Long(long nOid);

		/// <summary>
		/// Adds an element such that it will be the last one in the vector
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksAdd(int nOid,int? value);
		/// <summary>
		/// Remove an element with a given key from the vector
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="nIndex">index</param>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksRemove(int nOid,int nIndex);

		/// <summary>
		/// Clears all elements in the vector
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksClear(int nOid);

		/// <summary>
		/// Swaps the positions of two elements
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="nKey1">key1</param>
		/// <param name="nKey2">key2</param>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksSwap(int nOid,int nKey1,int nKey2);

		/// <summary>
		/// Move an element to another position
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="nKeyFrom">from Key</param>
		/// <param name="nKeyTo">to Key</param>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid,int nKeyFrom, int nKeyTo);
		
		/// <summary>
		/// The value widens to long?. It is appended as the last element of the vector.
		/// </summary>
		[OperationContract(Name = "ExternalLinksAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksAdd_Long(long nOid,long? value);

		/// <summary>
		/// nIndex is a position in the vector and stays an int.
		/// </summary>
		[OperationContract(Name = "ExternalLinksRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksRemove_Long(long nOid,int nIndex);

		/// <summary>
		/// This clears the whole ExternalLinks vector.
		/// </summary>
		[OperationContract(Name = "ExternalLinksClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksClear_Long(long nOid);

		/// <summary>
		/// The keys are vector positions and stay int.
		/// </summary>
		[OperationContract(Name = "ExternalLinksSwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksSwap_Long(long nOid,int nKey1,int nKey2);

		/// <summary>
		/// nKeyFrom and nKeyTo are vector positions and stay int.
		/// </summary>
		[OperationContract(Name = "ExternalLinksMove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksMove_Long(long nOid,int nKeyFrom, int nKeyTo);

		/// <summary>
		/// Adds an element such that it will be the last one in the vector
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
		[OperationContract(Name = "AlternativePlacementProcessParametersAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativePlacementProcessParametersAdd_Long(long nOid,long? value);

		/// <summary>
		/// Remove an element with a given key from the vector
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="nIndex">index</param>
		[OperationContract(Name = "AlternativePlacementProcessParametersRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativePlacementProcessParametersRemove_Long(long nOid,int nIndex);

		/// <summary>
		/// This clears the whole AlternativePlacementProcessParameters vector. This vector has only
		/// 64-bit operations.
		/// </summary>
		[OperationContract(Name = "AlternativePlacementProcessParametersClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativePlacementProcessParametersClear_Long(long nOid);

		/// <summary>
		/// Swaps the positions of two elements
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="nKey1">key1</param>
		/// <param name="nKey2">key2</param>
		[OperationContract(Name = "AlternativePlacementProcessParametersSwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativePlacementProcessParametersSwap_Long(long nOid,int nKey1,int nKey2);

		/// <summary>
		/// Move an element to another position.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="nKeyFrom">from Key</param>
		/// <param name="nKeyTo">to Key</param>
		[OperationContract(Name = "AlternativePlacementProcessParametersMove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativePlacementProcessParametersMove_Long(long nOid,int nKeyFrom, int nKeyTo);
		
		/// <summary>
		/// Get the name of the default feeder (in tray packaged feeders)
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_DefaultFeederShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_DefaultFeederShortName(int nOid);

		/// <summary>
		/// This is the 64-bit getter of the default feeder short name, used in tray-packaged
		/// feeders.
		/// </summary>
		[OperationContract(Name = "get_DefaultFeederShortName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_DefaultFeederShortName_Long(long nOid);

		/// <summary>
		/// Get function for property LRUNumber.
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_LRUNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_LRUNumber(int nOid);

		/// <summary>
		/// This is the 64-bit getter of LRUNumber.
		/// </summary>
		[OperationContract(Name = "get_LRUNumber_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_LRUNumber_Long(long nOid);

		/// <summary>
		/// Get function for Integer of Enumerated Property
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfilePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		int get_TravelProfilePickupLower(int nOid);

		/// <summary>
		/// The operation name defaults to the method name, which is already unique because of the
		/// _Long suffix. Unlike most other _Long members, this one carries the same Obsolete
		/// message as its 32-bit twin, so callers have no undeprecated getter for this profile.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		int get_TravelProfilePickupLower_Long(long nOid);

		/// <summary>
        /// DEPRECATED: Only present for backwards compatibility. Use settings available in the device 
        /// package's "required user interface state" instead .
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfilePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		int get_TravelProfilePickupRaise(int nOid);

		/// <summary>
		/// Same as get_TravelProfilePickupLower_Long: the wire name comes from the method name, and
		/// the obsolete message is the same as on the int form. Its int twin points callers to the
		/// device package's "required user interface state" settings instead.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		int get_TravelProfilePickupRaise_Long(long nOid);

		/// <summary>
		/// DEPRECATED: Only present for backwards compatibility. Use settings available in the device 
        /// package's "required user interface state" instead .
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfilePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		int get_TravelProfilePlaceLower(int nOid);

		/// <summary>
		/// Like the other TravelProfile*_Long getters, this operation is marked obsolete and its
		/// operation name comes from the method name. New code should use
		/// get_TravelProfileTypePlaceLower_Int_Long, which is not marked obsolete.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		int get_TravelProfilePlaceLower_Long(long nOid);

		/// <summary>
        /// DEPRECATED: Only present for backwards compatibility. Use settings available in the device 
        /// package's "required user interface state" instead .
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TravelProfilePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		int get_TravelProfilePlaceRaise(int nOid);

		/// <summary>
		/// Obsolete with the same message as get_TravelProfilePlaceRaise. Its replacement without a
		/// deprecation mark is get_TravelProfileTypePlaceRaise_Int_Long.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		int get_TravelProfilePlaceRaise_Long(long nOid);

		/// <summary>
		/// Get the names of the trays: TrayName + SeparatorCharName + StackName + SeparatorCharName + FeederName
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TrayFeederListShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ArrayList get_TrayFeederListShortName(int nOid);

		/// <summary>
		/// This returns a non-generic ArrayList. Per the int form, each entry is TrayName,
		/// separator, StackName, separator, FeederName.
		/// </summary>
		[OperationContract(Name = "get_TrayFeederListShortName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ArrayList get_TrayFeederListShortName_Long(long nOid);

		/// <summary>
		/// Get the shorcut names of all handling equipment that can use this component
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_TrayFeederListShortNameNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ArrayList get_TrayFeederListShortNameNi(int nOid);

		/// <summary>
		/// This is the non-intrusive 64-bit form; it also returns an ArrayList.
		/// </summary>
		[OperationContract(Name = "get_TrayFeederListShortNameNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ArrayList get_TrayFeederListShortNameNi_Long(long nOid);

		/// <summary>
		/// Get function for boolean of Enumerated Property
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
        [OperationContract(Name = "get_VerticalNozzle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		bool get_VerticalNozzle(int nOid);

		/// <summary>
		/// Both the int and the long getter of VerticalNozzle are marked obsolete with the same
		/// removal message.
		/// </summary>
		[OperationContract(Name = "get_VerticalNozzle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		bool get_VerticalNozzle_Long(long nOid);

		/// <summary>
		/// Set the name of the default feeder (in tray packaged feeders)
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The name of the default feeder</param>
        [OperationContract(Name = "set_DefaultFeederShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DefaultFeederShortName(int nOid, string value);

		/// <summary>
		/// This is the 64-bit setter of the default feeder short name.
		/// </summary>
		[OperationContract(Name = "set_DefaultFeederShortName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DefaultFeederShortName_Long(long nOid, string value);

		/// <summary>
		/// Set function for property DefaultFeederType
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The type of the default feeder, an enumerated object reference</param>
        [OperationContract(Name = "set_DefaultFeederType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DefaultFeederType(int nOid,int? value);

		/// <summary>
		/// The reference widens to long? together with the id.
		/// </summary>
		[OperationContract(Name = "set_DefaultFeederType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DefaultFeederType_Long(long nOid,long? value);

		/// <summary>
		/// Set function for property DefaultFeederTypeObject (same as set_DefaultFeederType,
		/// the object array is ignored)
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The type of the default feeder, an enumerated object reference</param>
        [OperationContract(Name = "set_DefaultFeederTypeObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DefaultFeederTypeObject(int nOid,int? value);

		/// <summary>
		/// This is documented as the same as set_DefaultFeederType_Long.
		/// </summary>
		[OperationContract(Name = "set_DefaultFeederTypeObject_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DefaultFeederTypeObject_Long(long nOid,long? value);

		/// <summary>
		/// Set function for property DefaultReserveTypeObject (same as set_DefaultReserveType,
		/// the object array is ignored)
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The type of the reserve, an enumerated object reference</param>
        [OperationContract(Name = "set_DefaultReserveTypeObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DefaultReserveTypeObject(int nOid,int? value);

		/// <summary>
		/// This is documented as the same as set_DefaultReserveType_Long.
		/// </summary>
		[OperationContract(Name = "set_DefaultReserveTypeObject_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DefaultReserveTypeObject_Long(long nOid,long? value);

		/// <summary>
		/// Set function for Integer of Enumerated Property
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The integer value corresponding to the translation given in the
		/// enumerated type.</param>
        [OperationContract(Name = "set_TravelProfilePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_TravelProfilePickupLower(int nOid,int value);

		/// <summary>
		/// The setter counterpart of get_TravelProfilePickupLower_Long is obsolete with the same
		/// message. It takes the plain integer of the enumerated type, not a typed enum.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_TravelProfilePickupLower_Long(long nOid,int value);

		/// <summary>
        /// DEPRECATED: Only present for backwards compatibility. Use settings available in the device 
        /// package's "required user interface state" instead .
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The integer value corresponding to the translation given in the
		/// enumerated type.</param>
        [OperationContract(Name = "set_TravelProfilePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_TravelProfilePickupRaise(int nOid,int value);

		/// <summary>
		/// Obsolete like its int twin. The value is the integer translation of the enumerated type,
		/// so it carries no compile-time check of the range.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_TravelProfilePickupRaise_Long(long nOid,int value);

		/// <summary>
		/// Set function for Integer of Enumerated Property
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The integer value corresponding to the translation given in the
		/// enumerated type.</param>
        [OperationContract(Name = "set_TravelProfilePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_TravelProfilePlaceLower(int nOid,int value);

		/// <summary>
		/// Obsolete with the same message as set_TravelProfilePlaceLower. The wire name comes from
		/// the method name because no Name is given.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_TravelProfilePlaceLower_Long(long nOid,int value);

		/// <summary>
        /// DEPRECATED: Only present for backwards compatibility. Use settings available in the device 
        /// package's "required user interface state" instead .
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The integer value corresponding to the translation given in the
		/// enumerated type.</param>
        [OperationContract(Name = "set_TravelProfilePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_TravelProfilePlaceRaise(int nOid,int value);

		/// <summary>
		/// Obsolete like the other TravelProfile setters. set_TravelProfileTypePlaceRaise_Int_Long
		/// is the counterpart that is not marked obsolete.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_TravelProfilePlaceRaise_Long(long nOid,int value);

		/// <summary>
		/// DEPRECATED: Only present for backwards compatibility. Use settings available in the device 
        /// package's "required user interface state" instead .
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The property value.</param>
        [OperationContract(Name = "set_UseStandardForcePickUp")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_UseStandardForcePickUp(int nOid,bool value);

		/// <summary>
		/// Set function for boolean of Enumerated Property
		/// </summary>
		/// <param name="nOid">The unique id of the current BO object.</param>
		/// <param name="value">The integer value corresponding to the translation given in the
		/// enumerated type.</param>
        [OperationContract(Name = "set_VerticalNozzle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_VerticalNozzle(int nOid,bool value);


		/// <summary>
		/// Even the 64-bit form is obsolete, so the VerticalNozzle property has no undeprecated
		/// setter at all. It stays in the contract so that existing clients keep a matching
		/// operation name.
		/// </summary>
		[OperationContract(Name = "set_VerticalNozzle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
		void set_VerticalNozzle_Long(long nOid, bool value);

        #endregion
	}
}
