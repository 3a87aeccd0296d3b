/*
 * Declares the WCF service contract through which clients fetch, create, change and delete nozzle
 * type objects, most operations addressing one object by the integer id passed as nOid. Objects
 * are fetched with Load or LoadFromId and their Ni twins. New ones are made in a folder through
 * the CreateFromFolder family, the CreateIdentityFromFolder family or CreateCustomNozzleType. The
 * set_ operations write one value to the object with a given id. Because the contract requires a
 * session, all calls made through one client channel belong to the same session. Every operation
 * declares SiplaceProInterfaceFault, so service-side errors reach the client as a typed
 * FaultException rather than a generic one.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System.ServiceModel;
	using System.Collections;
	using System.Xml.Serialization;
	using System;
	using System.Drawing;
	using Cyretix.As.Oib.Common.Transfer;
	using Cyretix.As.Oib.Common.ServiceModel.Attributes;
	
	/// <summary>
	/// The Namespace is the prefix of the SOAP action and message namespace of every operation
	/// below, so changing it, or any operation Name, breaks clients built against the current
	/// values. SessionMode.Required makes hosting fail on a binding that cannot carry a session.
	/// </summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleType", SessionMode = SessionMode.Required)]
    public interface INozzleType
    {
		/// <summary>
		/// Marked obsolete with a message, yet still exposed. The Obsolete attribute only gives
		/// callers compiled against this interface a warning; it does not take the operation out of
		/// the contract.
		/// </summary>
		[OperationContract(Name="set_EarlyAirKiss")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V9.2 and will be removed in future versions of OIB")]
        void set_EarlyAirKiss(int nOid, bool value);
    		
		/// <summary>
		/// Each set_ operation takes the object id first and the new value second, and returns
		/// nothing. The explicit Name pins the wire name, so renaming the C# method alone does not
		/// change what clients call.
		/// </summary>
		[OperationContract(Name="set_DisplayedInReducedView")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DisplayedInReducedView(int nOid, bool value);
    		
		[OperationContract(Name="set_MaxSetupCount")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaxSetupCount(int nOid, int value);
    		
		[OperationContract(Name="set_CanBeUsedWithComponentSensor")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CanBeUsedWithComponentSensor(int nOid, bool value);
    		
		/// <summary>
		/// The value is Nullable&lt;int&gt;, so a client can send null as well as a number.
		/// </summary>
		[OperationContract(Name="set_AdvancedSettings")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AdvancedSettings(int nOid, Nullable<int> value);
    			
		/// <summary>
		/// Load and LoadFromId are C# overloads of one method, so each needs its own Name. WCF does
		/// not allow two operations with the same name in one contract and fails when the service
		/// host or channel is built. This one looks the object up by a path name string.
		/// </summary>
		[OperationContract(Name="Load")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType Load(string strPathName);
		
		/// <summary>
		/// Matches Load in parameter and result, and differs only by carrying the
		/// ReferencePreservingDataContractFormat attribute. The same pairing holds for LoadFromIdNi
		/// and get_MCNumberListNi.
		/// </summary>
		[OperationContract(Name="LoadNi")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[ReferencePreservingDataContractFormat]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType LoadNi(string strPathName);
    			
		/// <summary>
		/// Looks the object up by its integer id instead of a path; on the wire it is called
		/// LoadFromId, not Load.
		/// </summary>
		[OperationContract(Name="LoadFromId")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType Load(int nOid);
		
		[OperationContract(Name="LoadFromIdNi")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[ReferencePreservingDataContractFormat]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType LoadNi(int nOid);
    			
		/// <summary>
		/// The three CreateFromFolder operations take the target folder id, optionally with a name,
		/// or with a name and a user text. All three return the full NozzleType data object.
		/// </summary>
		[OperationContract(Name="CreateFromFolder")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType CreateFromFolder(int nFolderId);
		
		[OperationContract(Name="CreateFromFolderWithNameUserText")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
		
		[OperationContract(Name="CreateFromFolderWithName")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType CreateFromFolderWithName(int nFolderId, string strName);
    			
		/// <summary>
		/// Takes the same parameters as the CreateFromFolder family, but this family returns only
		/// an Identity instead of the full NozzleType.
		/// </summary>
		[OperationContract(Name="CreateIdentityFromFolder")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
		
		[OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
		
		[OperationContract(Name="CreateIdentityFromFolderWithName")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
    			
		/// <summary>
		/// Deletes by Identity rather than by nOid, and is named DeleteFromIdentity on the wire. It
		/// stays callable even though it is marked obsolete.
		/// </summary>
		[OperationContract(Name="DeleteFromIdentity")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
		void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
		
        /// <summary>
        /// No Name is given, so WCF uses the method name as the operation name. Both the folder and
        /// the source nozzle type may be null. The identity out parameter travels back in the reply
        /// message with the returned NozzleType, so one call yields both.
        /// </summary>
        [OperationContract]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType CreateCustomNozzleType(Nullable<int> folder, Nullable<int> sourceNozzleType, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
    		
        /// <summary>
        /// Takes the target object id and a nullable nozzle type id, so null can be sent in place
        /// of a second object.
        /// </summary>
        [OperationContract]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CopyDefaults(int nOid, Nullable<int> nozzleType);
		
        [OperationContract]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsCustom(int nOid);
		
        [OperationContract]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string AlternateToString(int nOid);
		
		/// <summary>
		/// The int twin of the obsolete set_Sort, which takes the NozzleSort enum instead. The same
		/// pairing recurs for Material, BaseTypeID, RotationSymetryAxisAngle, BaseResourceObjectId
		/// and both NozzleMeasureMode setters; each obsolete enum form stays on the wire under its
		/// own Name.
		/// </summary>
		[OperationContract(Name="set_Sort_Int")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Sort_Int(int nOid, int value);
    		
		[OperationContract(Name="set_Sort")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_Sort(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.NozzleSort value);
    		
		/// <summary>
		/// Both ring color setters take System.Drawing.Color, which is why the file imports
		/// System.Drawing.
		/// </summary>
		[OperationContract(Name="set_TypeRingColor")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TypeRingColor(int nOid, System.Drawing.Color value);
    		
		[OperationContract(Name="set_SortRingColor")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SortRingColor(int nOid, System.Drawing.Color value);
    		
		[OperationContract(Name="set_Material_Int")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Material_Int(int nOid, int value);
    		
		[OperationContract(Name="set_Material")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_Material(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.NozzleMaterial value);
    		
		[OperationContract(Name="set_Concave")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Concave(int nOid, bool value);
    		
		/// <summary>
		/// The concave, flat, cross-section, diameter, height, mass, coefficient, inertia and force
		/// setters all take double. The contract declares no unit or range for any of them.
		/// </summary>
		[OperationContract(Name="set_ConcaveDiameter")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConcaveDiameter(int nOid, double value);
    		
		[OperationContract(Name="set_ConcaveWidth")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConcaveWidth(int nOid, double value);
    		
		[OperationContract(Name="set_FlatDiameter")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FlatDiameter(int nOid, double value);
    		
		[OperationContract(Name="set_VacuumCrossSection")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VacuumCrossSection(int nOid, double value);
    		
		/// <summary>
		/// Writes a single int. The numbers already held are read back through get_MCNumberList,
		/// get_MCNumberListNi and get_DefaultMCNumber further down.
		/// </summary>
		[OperationContract(Name="set_MCNumber")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MCNumber(int nOid, int value);
    		
		/// <summary>
		/// The vacuum setters from here through set_VacTolDirty each take a plain int. The contract
		/// places no range on these values, so an out-of-range value can only surface as a
		/// SiplaceProInterfaceFault at call time.
		/// </summary>
		[OperationContract(Name="set_MaxVacOpen")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaxVacOpen(int nOid, int value);
    		
		[OperationContract(Name="set_MinVacDiff")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MinVacDiff(int nOid, int value);
    		
		[OperationContract(Name="set_CubicVac")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CubicVac(int nOid, int value);
    		
		[OperationContract(Name="set_NonCubicVac")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NonCubicVac(int nOid, int value);
    		
		[OperationContract(Name="set_VacTolLeaky")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VacTolLeaky(int nOid, int value);
    		
		[OperationContract(Name="set_VacTolDirty")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VacTolDirty(int nOid, int value);
    		
		/// <summary>
		/// Supports0201, Supports01005 and Supports03015 are separate bool operations, so setting
		/// all three takes three calls.
		/// </summary>
		[OperationContract(Name="set_Supports0201")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Supports0201(int nOid, bool value);
    		
		[OperationContract(Name="set_BaseTypeID_Int")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BaseTypeID_Int(int nOid, int value);
    		
		/// <summary>
		/// Obsolete enum form of set_BaseTypeID_Int; it takes ResourceIDs instead of int.
		/// </summary>
		[OperationContract(Name="set_BaseTypeID")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_BaseTypeID(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs value);
    		
		[OperationContract(Name="set_MaxDiameter")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaxDiameter(int nOid, double value);
    		
		[OperationContract(Name="set_RealHeight")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RealHeight(int nOid, double value);
    		
		[OperationContract(Name="set_CanHandleSmallForces")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CanHandleSmallForces(int nOid, bool value);
    		
		[OperationContract(Name="set_IsLowForce")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsLowForce(int nOid, bool value);
    		
		[OperationContract(Name="set_ForceContactlessPickup")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ForceContactlessPickup(int nOid, bool value);
    		
		[OperationContract(Name="set_Supports01005")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Supports01005(int nOid, bool value);
    		
		[OperationContract(Name="set_Mass")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Mass(int nOid, double value);
    		
		[OperationContract(Name="set_ComponentAdhesionCoefficient")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentAdhesionCoefficient(int nOid, double value);
    		
		[OperationContract(Name="set_DpMomentOfInertia")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DpMomentOfInertia(int nOid, double value);
    		
		[OperationContract(Name="set_RotationSymetryAxisAngle_Int")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RotationSymetryAxisAngle_Int(int nOid, int value);
    		
		/// <summary>
		/// Obsolete enum form of set_RotationSymetryAxisAngle_Int; it takes the
		/// RotationSymetryAxisAngle type instead of int.
		/// </summary>
		[OperationContract(Name="set_RotationSymetryAxisAngle")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_RotationSymetryAxisAngle(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.RotationSymetryAxisAngle value);
    		
		/// <summary>
		/// set_IdScan takes a bool, while set_ScanId takes an int; these are two separate
		/// operations with different value types.
		/// </summary>
		[OperationContract(Name="set_IdScan")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IdScan(int nOid, bool value);
    		
		[OperationContract(Name="set_ScanId")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ScanId(int nOid, int value);
    		
		[OperationContract(Name="set_Supports03015")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Supports03015(int nOid, bool value);
    		
		[OperationContract(Name="set_HasAdvancedSettings")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HasAdvancedSettings(int nOid, bool value);
    		
		[OperationContract(Name="set_IsMechanicalGripper")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsMechanicalGripper(int nOid, bool value);
    		
		[OperationContract(Name="set_SoftTouch")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SoftTouch(int nOid, bool value);
    		
		[OperationContract(Name="set_AllowedMaximumForce")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AllowedMaximumForce(int nOid, double value);
    		
		/// <summary>
		/// One of the few getters in the contract. Most values here have only a set_ operation.
		/// </summary>
		[OperationContract(Name="get_IsCustomObject")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsCustomObject(int nOid);
    			
		[OperationContract(Name="get_BaseResourceObjectId_Int")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_BaseResourceObjectId_Int(int nOid);
		
		/// <summary>
		/// Obsolete enum form of get_BaseResourceObjectId_Int; it returns ResourceIDs instead of
		/// int.
		/// </summary>
		[OperationContract(Name="get_BaseResourceObjectId")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs get_BaseResourceObjectId(int nOid);
    			
		/// <summary>
		/// Returns a non-generic ArrayList, so the contract does not fix the element type.
		/// </summary>
		[OperationContract(Name="get_MCNumberListNi")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[ReferencePreservingDataContractFormat]
		ArrayList get_MCNumberListNi(int nOid);
		
		[OperationContract(Name="get_MCNumberList")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		ArrayList get_MCNumberList(int nOid);
    			
		[OperationContract(Name="get_DefaultMCNumber")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_DefaultMCNumber(int nOid);
    			
		[OperationContract(Name="set_NominalHeight")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NominalHeight(int nOid, double value);
    		
		/// <summary>
		/// Read-only in this contract, since there is no set_IsHeavyGripper operation.
		/// </summary>
		[OperationContract(Name="get_IsHeavyGripper")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsHeavyGripper(int nOid);
    			
		/// <summary>
		/// The vacuum and height measure mode setters each come as an int form and an obsolete form
		/// taking NozzleMeasureMode. The two forms are distinct operations on the wire.
		/// </summary>
		[OperationContract(Name="set_NozzleMeasureModeVacuum_Int")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzleMeasureModeVacuum_Int(int nOid, int value);
    		
		[OperationContract(Name="set_NozzleMeasureModeVacuum")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_NozzleMeasureModeVacuum(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.NozzleMeasureMode value);
    		
		[OperationContract(Name="set_NozzleMeasureModeHeight_Int")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzleMeasureModeHeight_Int(int nOid, int value);
    		
		[OperationContract(Name="set_NozzleMeasureModeHeight")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_NozzleMeasureModeHeight(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.NozzleMeasureMode value);
    		
		/// <summary>
		/// Takes a bool. It is the last plain setter before the operations that manage the comment
		/// and external link collections of an object.
		/// </summary>
		[OperationContract(Name="set_RejectPossible")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RejectPossible(int nOid, bool value);
    			
		/// <summary>
		/// CommentsAdd and CommentsAdd2 take the same object id, int key and string value. Only
		/// CommentsAdd2 returns an int to the caller.
		/// </summary>
		[OperationContract(Name="CommentsAdd")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentsAdd(int nOid, int key1, string value1);
		
		/// <summary>
		/// Removes by the int key that was passed to CommentsAdd or CommentsAdd2.
		/// </summary>
		[OperationContract(Name="CommentsRemove")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentsRemove(int nOid, int key1);
		
		/// <summary>
		/// Takes only the object id, with no key, so it acts on all comments of that object at
		/// once.
		/// </summary>
		[OperationContract(Name="CommentsClear")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentsClear(int nOid);
		
		[OperationContract(Name="CommentsAdd2")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int CommentsAdd2(int nOid, int key1, string value1);
    			
		/// <summary>
		/// Takes a nullable int, so null can be sent as the link value.
		/// </summary>
		[OperationContract(Name="ExternalLinksAdd")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksAdd(int nOid, Nullable<int> value);
		
		/// <summary>
		/// Removal here goes by nIndex, unlike the comment operations, which go by key.
		/// </summary>
		[OperationContract(Name="ExternalLinksRemove")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksRemove(int nOid, int nIndex);
		
		[OperationContract(Name="ExternalLinksClear")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksClear(int nOid);
		
		/// <summary>
		/// Takes two keys of the same object's external links in one call.
		/// </summary>
		[OperationContract(Name="ExternalLinksSwap")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
		
		/// <summary>
		/// Takes a source key and a target key. Unlike swap, the two parameters have distinct
		/// roles, so their order matters.
		/// </summary>
		[OperationContract(Name="ExternalLinksMove")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
	}
}
